/*
 * A small window with a progress bar and a Cancel button, for long work that runs on the UI
 * thread. The caller calls Start, then calls Update and checks CancelCurrentOperation between
 * steps, and finally calls Stop. The window is shown without blocking, and Start and Stop call
 * Application.DoEvents so it can paint and handle clicks. Clicking Cancel or trying to close the
 * window sets the flag for the caller to see.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace gupr
{
    public class ModalProgressForm : Form
    {
        public delegate void UpdateProgressDelegate(Object o, int progress);
        public bool CancelCurrentOperation = false;
        public Control crtOwner = null;
        private System.ComponentModel.IContainer components;
        private Button button1;
        public ProgressBar progressBar1;
        public ModalProgressForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears any cancel flag left from an earlier run. Centers on the owner only when the
        /// owner is a Form; StartPosition is Manual, so these coordinates are kept.
        /// </summary>
        public void Start(Control owner, string aCaption)
        {
            CancelCurrentOperation = false;
            crtOwner = owner;
            if (owner is Form)
            {
                Form f = owner as Form;
                this.Left = f.Left + f.Width / 2 - this.Width / 2;
                this.Top = f.Top + f.Height / 2 - this.Height / 2;
            }
            this.Text = aCaption;
            if (!this.Visible)
            {
                Show();
            }
            Application.DoEvents();
        }

        public void Stop()
        {
            CancelCurrentOperation = false;
            Application.DoEvents();
            this.Hide();
            Application.DoEvents();
        }

        public void Update(string aCaption, int crtItemIndex, int count)
        {
            // The literal text "null" leaves the caption unchanged.
            if (aCaption != "null")
            {
                this.Text = aCaption;
            }
            if (count > 0)
            {
                // Percent of the bar's default 0..100 range: item 3 of 4 gives 75. A crtItemIndex
                // above count would go past 100.
                progressBar1.Value = (int)((float)crtItemIndex * 100 / (float)count);
            }
        }

        #region Windows Form Designer generated code

        private void ModalProgressForm_Load(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Also re-enables the owner control and brings it to the front.
            this.CancelCurrentOperation = true;
            if (crtOwner != null)
            {
                crtOwner.Enabled = true;
                crtOwner.BringToFront();
            }
        }

        /// <summary>
        /// Closing the window counts as a cancel request. A user's close is refused, so the form is
        /// not disposed and the next Start can show it again; Stop hides it.
        /// </summary>
        private void ModalProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
           this.CancelCurrentOperation = true;
           e.Cancel = (e.CloseReason == CloseReason.UserClosing);
            if (crtOwner != null)
            {
              crtOwner.BringToFront();
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(358, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(150, 41);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(82, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "&Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ModalProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(383, 70);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.progressBar1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ModalProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.ModalProgressForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModalProgressForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
