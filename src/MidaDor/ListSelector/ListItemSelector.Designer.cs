namespace MidaDor.ListSelector
{
    partial class ListItemSelector
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListItemSelector));
            this.Source = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.navigateToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToTagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.addAllWordsToTagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Selection = new System.Windows.Forms.ListBox();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.searchBox = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnCreateNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.cbPackName = new System.Windows.Forms.ToolStripComboBox();
            this.btnSavePack = new System.Windows.Forms.ToolStripButton();
            this.btnDeletePack = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRemoveSelected = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnUnsubscribeSelected = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Source
            // 
            this.Source.ContextMenuStrip = this.contextMenuStrip1;
            this.Source.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Source.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Source.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.Source.Location = new System.Drawing.Point(0, 13);
            this.Source.Name = "Source";
            this.Source.Size = new System.Drawing.Size(299, 251);
            this.Source.TabIndex = 2;
            this.Source.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Source_MouseUp_1);
            this.Source.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.Source_DrawItem);
            this.Source.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Source_MouseClick);
            this.Source.Click += new System.EventHandler(this.Source_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.navigateToToolStripMenuItem,
            this.addToTagsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.addAllWordsToTagsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(199, 76);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // navigateToToolStripMenuItem
            // 
            this.navigateToToolStripMenuItem.Name = "navigateToToolStripMenuItem";
            this.navigateToToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.navigateToToolStripMenuItem.Text = "Navigate to...";
            this.navigateToToolStripMenuItem.Click += new System.EventHandler(this.navigateToToolStripMenuItem_Click);
            // 
            // addToTagsToolStripMenuItem
            // 
            this.addToTagsToolStripMenuItem.Name = "addToTagsToolStripMenuItem";
            this.addToTagsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.addToTagsToolStripMenuItem.Text = "Add Words to Tags";
            this.addToTagsToolStripMenuItem.Click += new System.EventHandler(this.addToTagsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(195, 6);
            // 
            // addAllWordsToTagsToolStripMenuItem
            // 
            this.addAllWordsToTagsToolStripMenuItem.Name = "addAllWordsToTagsToolStripMenuItem";
            this.addAllWordsToTagsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.addAllWordsToTagsToolStripMenuItem.Text = "Add ALL Words to Tags";
            this.addAllWordsToTagsToolStripMenuItem.Click += new System.EventHandler(this.addAllWordsToTagsToolStripMenuItem_Click);
            // 
            // Selection
            // 
            this.Selection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Selection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Selection.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.Selection.FormattingEnabled = true;
            this.Selection.Location = new System.Drawing.Point(0, 13);
            this.Selection.Name = "Selection";
            this.Selection.Size = new System.Drawing.Size(293, 277);
            this.Selection.TabIndex = 1;
            this.Selection.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Selection_MouseUp);
            this.Selection.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.Selection_DrawItem);
            this.Selection.Click += new System.EventHandler(this.Selection_Click);
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Fuchsia;
            this.images.Images.SetKeyName(0, "plus.bmp");
            this.images.Images.SetKeyName(1, "del.bmp");
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(299, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Add to :";
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(293, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "This will be added to :";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.SystemColors.Window;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label3.Location = new System.Drawing.Point(6, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(284, 21);
            this.label3.TabIndex = 5;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.Source);
            this.splitContainer1.Panel1.Controls.Add(this.searchBox);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.Selection);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Size = new System.Drawing.Size(596, 319);
            this.splitContainer1.SplitterDistance = 299;
            this.splitContainer1.TabIndex = 6;
            // 
            // searchBox
            // 
            this.searchBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.searchBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.searchBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.searchBox.Location = new System.Drawing.Point(0, 270);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(299, 20);
            this.searchBox.TabIndex = 5;
            this.toolTip1.SetToolTip(this.searchBox, "Select all containing the text you enter here");
            this.searchBox.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.searchBox.MouseLeave += new System.EventHandler(this.searchBox_MouseLeave);
            this.searchBox.Validated += new System.EventHandler(this.searchBox_Validated);
            this.searchBox.Leave += new System.EventHandler(this.searchBox_Leave);
            this.searchBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.searchBox_KeyPress);
            this.searchBox.Validating += new System.ComponentModel.CancelEventHandler(this.searchBox_Validating);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCreateNew,
            this.toolStripSeparator2,
            this.btnUpdate});
            this.toolStrip1.Location = new System.Drawing.Point(0, 290);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(299, 29);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnCreateNew
            // 
            this.btnCreateNew.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateNew.Image")));
            this.btnCreateNew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCreateNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCreateNew.Name = "btnCreateNew";
            this.btnCreateNew.Size = new System.Drawing.Size(117, 26);
            this.btnCreateNew.Text = "CREATE A SET...";
            this.btnCreateNew.ToolTipText = "CREATE A {0}...";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 29);
            // 
            // btnUpdate
            // 
            this.btnUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(26, 26);
            this.btnUpdate.Text = "btnUpdate";
            this.btnUpdate.ToolTipText = "Update";
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbPackName,
            this.btnSavePack,
            this.btnDeletePack,
            this.toolStripSeparator1,
            this.btnRemoveSelected,
            this.toolStripSeparator3,
            this.btnUnsubscribeSelected});
            this.toolStrip2.Location = new System.Drawing.Point(0, 290);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(293, 29);
            this.toolStrip2.TabIndex = 6;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // cbPackName
            // 
            this.cbPackName.ForeColor = System.Drawing.Color.Black;
            this.cbPackName.Items.AddRange(new object[] {
            "Test1",
            "Test2"});
            this.cbPackName.Name = "cbPackName";
            this.cbPackName.Size = new System.Drawing.Size(132, 29);
            this.cbPackName.ToolTipText = "Drop Down to Append Groups\r\nUse <CTRL> to Set";
            this.cbPackName.SelectedIndexChanged += new System.EventHandler(this.cbPackName_SelectedIndexChanged);
            this.cbPackName.Click += new System.EventHandler(this.cbPackName_Click);
            // 
            // btnSavePack
            // 
            this.btnSavePack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSavePack.Image = ((System.Drawing.Image)(resources.GetObject("btnSavePack.Image")));
            this.btnSavePack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSavePack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSavePack.Name = "btnSavePack";
            this.btnSavePack.Size = new System.Drawing.Size(26, 26);
            this.btnSavePack.Text = "SAVE";
            this.btnSavePack.ToolTipText = "Save Group Set";
            this.btnSavePack.Click += new System.EventHandler(this.btnSavePack_Click);
            // 
            // btnDeletePack
            // 
            this.btnDeletePack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeletePack.Image = ((System.Drawing.Image)(resources.GetObject("btnDeletePack.Image")));
            this.btnDeletePack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDeletePack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeletePack.Name = "btnDeletePack";
            this.btnDeletePack.Size = new System.Drawing.Size(26, 26);
            this.btnDeletePack.Text = "toolStripButton3";
            this.btnDeletePack.ToolTipText = "Delete Group Set";
            this.btnDeletePack.Click += new System.EventHandler(this.btnDeletePack_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
            // 
            // btnRemoveSelected
            // 
            this.btnRemoveSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRemoveSelected.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveSelected.Image")));
            this.btnRemoveSelected.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRemoveSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemoveSelected.Name = "btnRemoveSelected";
            this.btnRemoveSelected.Size = new System.Drawing.Size(26, 26);
            this.btnRemoveSelected.Text = "toolStripButton1";
            this.btnRemoveSelected.ToolTipText = "Unselect All";
            this.btnRemoveSelected.Click += new System.EventHandler(this.btnRemoveSelected_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 29);
            // 
            // btnUnsubscribeSelected
            // 
            this.btnUnsubscribeSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUnsubscribeSelected.Image = ((System.Drawing.Image)(resources.GetObject("btnUnsubscribeSelected.Image")));
            this.btnUnsubscribeSelected.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUnsubscribeSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUnsubscribeSelected.Name = "btnUnsubscribeSelected";
            this.btnUnsubscribeSelected.Size = new System.Drawing.Size(26, 26);
            this.btnUnsubscribeSelected.Text = "toolStripButton1";
            this.btnUnsubscribeSelected.ToolTipText = "Unsubsribe these Groups";
            // 
            // ListItemSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ListItemSelector";
            this.Size = new System.Drawing.Size(596, 319);
            this.Load += new System.EventHandler(this.ListItemSelector_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public System.Windows.Forms.ListBox Source;
        public System.Windows.Forms.ListBox Selection;
        private System.Windows.Forms.ImageList images;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStrip toolStrip2;        
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.ToolStripButton btnCreateNew;
        public System.Windows.Forms.ToolStripComboBox cbPackName;
        public System.Windows.Forms.ToolStripButton btnSavePack;
        public System.Windows.Forms.ToolStripButton btnDeletePack;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripButton btnUpdate;
        private System.Windows.Forms.ToolStripButton btnRemoveSelected;
        public System.Windows.Forms.ToolStripButton btnUnsubscribeSelected;
        private System.Windows.Forms.TextBox searchBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem navigateToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToTagsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem addAllWordsToTagsToolStripMenuItem;





    }
}
