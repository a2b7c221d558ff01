namespace gupr {
    partial class SelfTitledTextBox {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.hintLabel = new System.Windows.Forms.Label();
            this.edit = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // hintLabel
            // 
            this.hintLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hintLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hintLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hintLabel.ForeColor = System.Drawing.Color.Silver;
            this.hintLabel.Location = new System.Drawing.Point(0, 0);
            this.hintLabel.Name = "hintLabel";
            this.hintLabel.Size = new System.Drawing.Size(317, 20);
            this.hintLabel.TabIndex = 55;
            this.hintLabel.Text = "Enter Title Here";
            this.hintLabel.Click += new System.EventHandler(this.hintLabel_Click);
            // 
            // edit
            // 
            this.edit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edit.Location = new System.Drawing.Point(0, 0);
            this.edit.Name = "edit";
            this.edit.Size = new System.Drawing.Size(317, 20);
            this.edit.TabIndex = 56;
            // 
            // SelfTitledTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hintLabel);
            this.Controls.Add(this.edit);
            this.Name = "SelfTitledTextBox";
            this.Size = new System.Drawing.Size(317, 20);
            this.Leave += new System.EventHandler(this.SelfTitledTextBox_Leave);
            this.Enter += new System.EventHandler(this.SelfTitledTextBox_Enter);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.Label hintLabel;
        public System.Windows.Forms.TextBox edit;
    }
}
