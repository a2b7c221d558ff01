namespace gupr
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.groupIcons = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnUpload = new System.Windows.Forms.Button();
            this.photoThumbs = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tree = new System.Windows.Forms.TreeView();
            this.preview = new System.Windows.Forms.PictureBox();
            this.groupsListView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.fileList = new System.Windows.Forms.ListView();
            this.itemContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.packsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lblUserName = new System.Windows.Forms.Label();
            this.pnlAuth = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnHereWeGo = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.LinkLabel();
            this.sbar = new System.Windows.Forms.StatusStrip();
            this.statusBarLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.updateGroupIcons = new System.ComponentModel.BackgroundWorker();
            this.dragLabel1 = new System.Windows.Forms.Label();
            this.dragGroupsLabel = new System.Windows.Forms.Label();
            this.TopSplitContainer = new System.Windows.Forms.SplitContainer();
            this.descriptionContainer = new System.Windows.Forms.SplitContainer();
            this.fileListContainer = new System.Windows.Forms.SplitContainer();
            this.selectedViewContainer = new System.Windows.Forms.SplitContainer();
            this.lblSelCount = new System.Windows.Forms.Label();
            this.fileListShadow = new System.Windows.Forms.PictureBox();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton15 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.fileProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.logList = new System.Windows.Forms.ListBox();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.edtDescr = new gupr.SelfTitledTextBox();
            this.edtTags = new gupr.TagEditor();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.edtTitle = new gupr.SelfTitledTextBox();
            this.edt1stComment = new gupr.SelfTitledTextBox();
            this.edtWatermark = new gupr.SelfTitledTextBox();
            this.PreviewSplitContainer = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnRotateRight = new System.Windows.Forms.ToolStripButton();
            this.btnRotateLeft = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.cbSafety = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lsSets = new MidaDor.ListSelector.ListItemSelector();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lsGroups = new MidaDor.ListSelector.ListItemSelector();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.exifViewer1 = new gupr.ExifViewer();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbContentType = new System.Windows.Forms.ComboBox();
            this.cbHide = new System.Windows.Forms.ComboBox();
            this.cbSee = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.setIcons = new System.Windows.Forms.ImageList(this.components);
            this.addedIcons = new System.Windows.Forms.ImageList(this.components);
            this.imgLoader = new System.ComponentModel.BackgroundWorker();
            this.timerStartUp = new System.Windows.Forms.Timer(this.components);
            this.toolIcons = new System.Windows.Forms.ImageList(this.components);
            this.GroupIcon = new System.Windows.Forms.PictureBox();
            this.offlineBuddy = new System.Windows.Forms.PictureBox();
            this.buddyIcon = new System.Windows.Forms.PictureBox();
            this.od = new System.Windows.Forms.OpenFileDialog();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.preview)).BeginInit();
            this.itemContextMenu.SuspendLayout();
            this.groupsMenu.SuspendLayout();
            this.pnlAuth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.sbar.SuspendLayout();
            this.TopSplitContainer.Panel1.SuspendLayout();
            this.TopSplitContainer.Panel2.SuspendLayout();
            this.TopSplitContainer.SuspendLayout();
            this.descriptionContainer.Panel1.SuspendLayout();
            this.descriptionContainer.Panel2.SuspendLayout();
            this.descriptionContainer.SuspendLayout();
            this.fileListContainer.Panel1.SuspendLayout();
            this.fileListContainer.Panel2.SuspendLayout();
            this.fileListContainer.SuspendLayout();
            this.selectedViewContainer.Panel1.SuspendLayout();
            this.selectedViewContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileListShadow)).BeginInit();
            this.toolStrip3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.PreviewSplitContainer.Panel1.SuspendLayout();
            this.PreviewSplitContainer.Panel2.SuspendLayout();
            this.PreviewSplitContainer.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offlineBuddy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buddyIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // groupIcons
            // 
            this.groupIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("groupIcons.ImageStream")));
            this.groupIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.groupIcons.Images.SetKeyName(0, "offline.png");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "software-update-available.png");
            this.imageList1.Images.SetKeyName(1, "dialog-error.png");
            // 
            // btnUpload
            // 
            this.btnUpload.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnUpload.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnUpload.Enabled = false;
            this.btnUpload.FlatAppearance.BorderColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnUpload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.MediumSpringGreen;
            this.btnUpload.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.MenuBar;
            this.btnUpload.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUpload.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpload.ForeColor = System.Drawing.Color.Red;
            this.btnUpload.Location = new System.Drawing.Point(138, 10);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(87, 29);
            this.btnUpload.TabIndex = 4;
            this.btnUpload.Text = "Upload";
            this.toolTip1.SetToolTip(this.btnUpload, "Upload photo(s)");
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Click += new System.EventHandler(this.button5_Click_1);
            // 
            // photoThumbs
            // 
            this.photoThumbs.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.photoThumbs.ImageSize = new System.Drawing.Size(128, 128);
            this.photoThumbs.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolTip1
            // 
            this.toolTip1.Active = false;
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Quick Info";
            // 
            // tree
            // 
            this.tree.AllowDrop = true;
            this.tree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tree.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tree.CheckBoxes = true;
            this.tree.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tree.FullRowSelect = true;
            this.tree.HideSelection = false;
            this.tree.LabelEdit = true;
            this.tree.Location = new System.Drawing.Point(559, 12);
            this.tree.Name = "tree";
            this.tree.Size = new System.Drawing.Size(34, 29);
            this.tree.TabIndex = 12;
            this.toolTip1.SetToolTip(this.tree, "- Use Del key to delete\r\n- To send a photo to a group make sure that group is checked\r\n- If a parent node is unchecked no child groups will be considered");
            this.tree.Visible = false;
            this.tree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterCheck);
            this.tree.DragLeave += new System.EventHandler(this.tree_DragLeave);
            this.tree.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tree_DrawNode);
            this.tree.DragDrop += new System.Windows.Forms.DragEventHandler(this.tree_DragDrop);
            this.tree.Leave += new System.EventHandler(this.tree_Leave);
            this.tree.DragEnter += new System.Windows.Forms.DragEventHandler(this.tree_DragEnter);
            this.tree.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tree_KeyPress);
            this.tree.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tree_BeforeLabelEdit);
            this.tree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tree_KeyDown);
            this.tree.DragOver += new System.Windows.Forms.DragEventHandler(this.tree_DragOver);
            this.tree.Click += new System.EventHandler(this.tree_Click);
            // 
            // preview
            // 
            this.preview.BackColor = System.Drawing.Color.Black;
            this.preview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.preview.Cursor = System.Windows.Forms.Cursors.Default;
            this.preview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preview.Location = new System.Drawing.Point(0, 0);
            this.preview.Name = "preview";
            this.preview.Size = new System.Drawing.Size(358, 272);
            this.preview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.preview.TabIndex = 45;
            this.preview.TabStop = false;
            this.toolTip1.SetToolTip(this.preview, "Preview (click for full-screen)");
            this.preview.MouseLeave += new System.EventHandler(this.preview_MouseLeave);
            this.preview.Click += new System.EventHandler(this.preview_Click);
            this.preview.MouseEnter += new System.EventHandler(this.preview_MouseEnter);
            // 
            // groupsListView1
            // 
            this.groupsListView1.AllowDrop = true;
            this.groupsListView1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupsListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader11});
            this.groupsListView1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupsListView1.HideSelection = false;
            this.groupsListView1.LargeImageList = this.groupIcons;
            this.groupsListView1.Location = new System.Drawing.Point(520, 12);
            this.groupsListView1.Name = "groupsListView1";
            this.groupsListView1.ShowGroups = false;
            this.groupsListView1.Size = new System.Drawing.Size(33, 29);
            this.groupsListView1.TabIndex = 43;
            this.groupsListView1.TileSize = new System.Drawing.Size(256, 256);
            this.toolTip1.SetToolTip(this.groupsListView1, "- Here are presented the groups on wich you are subscribed\r\n- The group names and icons are cached locally\r\n- If you want to update press F5");
            this.groupsListView1.UseCompatibleStateImageBehavior = false;
            this.groupsListView1.Visible = false;
            this.groupsListView1.SelectedIndexChanged += new System.EventHandler(this.groupsListView1_SelectedIndexChanged);
            this.groupsListView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.groupsListView1_DragDrop);
            this.groupsListView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.groupsListView1_MouseDown);
            this.groupsListView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.groupsListView1_ItemSelectionChanged);
            this.groupsListView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.groupsListView1_KeyDown);
            this.groupsListView1.DragOver += new System.Windows.Forms.DragEventHandler(this.groupsListView1_DragOver);
            // 
            // fileList
            // 
            this.fileList.AllowDrop = true;
            this.fileList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.fileList.CausesValidation = false;
            this.fileList.CheckBoxes = true;
            this.fileList.ContextMenuStrip = this.itemContextMenu;
            this.fileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileList.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.fileList.HideSelection = false;
            this.fileList.LargeImageList = this.photoThumbs;
            this.fileList.Location = new System.Drawing.Point(0, 31);
            this.fileList.Name = "fileList";
            this.fileList.Size = new System.Drawing.Size(604, 368);
            this.fileList.TabIndex = 0;
            this.toolTip1.SetToolTip(this.fileList, "- Drag and Drop files here (e.g. from Windows Explorer)\r\n- Use Del Key to delete\r\n- Unckeck photos that you don't want to upload\r\n- After a photo was uploaded that photo will be deleted from the list");
            this.fileList.UseCompatibleStateImageBehavior = false;
            this.fileList.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.fileList_ControlAdded);
            this.fileList.SelectedIndexChanged += new System.EventHandler(this.fileList_SelectedIndexChanged);
            this.fileList.DragDrop += new System.Windows.Forms.DragEventHandler(this.fileList_DragDrop);
            this.fileList.DragEnter += new System.Windows.Forms.DragEventHandler(this.fileList_DragEnter);
            this.fileList.DragLeave += new System.EventHandler(this.fileList_DragLeave);
            this.fileList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fileList_KeyDown);
            this.fileList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.fileList_ItemDrag);
            this.fileList.DragOver += new System.Windows.Forms.DragEventHandler(this.fileList_DragOver);
            // 
            // itemContextMenu
            // 
            this.itemContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewFileToolStripMenuItem,
            this.openFolderToolStripMenuItem});
            this.itemContextMenu.Name = "contextMenuStrip1";
            this.itemContextMenu.Size = new System.Drawing.Size(202, 48);
            this.itemContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.itemContextMenu_Opening);
            // 
            // viewFileToolStripMenuItem
            // 
            this.viewFileToolStripMenuItem.Name = "viewFileToolStripMenuItem";
            this.viewFileToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.viewFileToolStripMenuItem.Text = "View";
            this.viewFileToolStripMenuItem.Click += new System.EventHandler(this.viewFileToolStripMenuItem_Click);
            // 
            // openFolderToolStripMenuItem
            // 
            this.openFolderToolStripMenuItem.Name = "openFolderToolStripMenuItem";
            this.openFolderToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.openFolderToolStripMenuItem.Text = "Open Containing Folder";
            this.openFolderToolStripMenuItem.Click += new System.EventHandler(this.openFolderToolStripMenuItem_Click);
            // 
            // groupsMenu
            // 
            this.groupsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.packsMenuItem,
            this.toolStripMenuItem2,
            this.toolStripMenuItem1});
            this.groupsMenu.Name = "groupsMenu";
            this.groupsMenu.ShowCheckMargin = true;
            this.groupsMenu.ShowImageMargin = false;
            this.groupsMenu.Size = new System.Drawing.Size(181, 70);
            this.groupsMenu.Opening += new System.ComponentModel.CancelEventHandler(this.groupsMenu_Opening);
            // 
            // packsMenuItem
            // 
            this.packsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3});
            this.packsMenuItem.Name = "packsMenuItem";
            this.packsMenuItem.Size = new System.Drawing.Size(180, 22);
            this.packsMenuItem.Text = "Member of";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.CheckOnClick = true;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem3.Text = "toolStripMenuItem3";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem2.Text = "toolStripMenuItem2";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.Location = new System.Drawing.Point(67, 14);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(98, 21);
            this.lblUserName.TabIndex = 29;
            this.lblUserName.Text = "Hello There";
            // 
            // pnlAuth
            // 
            this.pnlAuth.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAuth.BackColor = System.Drawing.SystemColors.Window;
            this.pnlAuth.Controls.Add(this.pictureBox1);
            this.pnlAuth.Controls.Add(this.btnHereWeGo);
            this.pnlAuth.Controls.Add(this.label5);
            this.pnlAuth.Location = new System.Drawing.Point(984, 3);
            this.pnlAuth.Name = "pnlAuth";
            this.pnlAuth.Size = new System.Drawing.Size(963, 660);
            this.pnlAuth.TabIndex = 32;
            this.pnlAuth.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(475, 245);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 33);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // btnHereWeGo
            // 
            this.btnHereWeGo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnHereWeGo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHereWeGo.Location = new System.Drawing.Point(439, 376);
            this.btnHereWeGo.Name = "btnHereWeGo";
            this.btnHereWeGo.Size = new System.Drawing.Size(96, 32);
            this.btnHereWeGo.TabIndex = 1;
            this.btnHereWeGo.Text = "Here We Go";
            this.btnHereWeGo.UseVisualStyleBackColor = true;
            this.btnHereWeGo.Click += new System.EventHandler(this.button7_Click);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(231, 283);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(535, 85);
            this.label5.TabIndex = 0;
            this.label5.Text = resources.GetString("label5.Text");
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblStatus.Location = new System.Drawing.Point(68, 40);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(230, 16);
            this.lblStatus.TabIndex = 35;
            this.lblStatus.TabStop = true;
            this.lblStatus.Text = "You are currently working off-line";
            this.lblStatus.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Photos_LinkClicked);
            // 
            // sbar
            // 
            this.sbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBarLabel});
            this.sbar.Location = new System.Drawing.Point(0, 738);
            this.sbar.Name = "sbar";
            this.sbar.Size = new System.Drawing.Size(990, 22);
            this.sbar.TabIndex = 36;
            this.sbar.Text = "statusStrip1";
            // 
            // statusBarLabel
            // 
            this.statusBarLabel.BackColor = System.Drawing.Color.Transparent;
            this.statusBarLabel.Name = "statusBarLabel";
            this.statusBarLabel.Size = new System.Drawing.Size(51, 17);
            this.statusBarLabel.Text = "Off-Line";
            // 
            // updateGroupIcons
            // 
            this.updateGroupIcons.WorkerReportsProgress = true;
            this.updateGroupIcons.DoWork += new System.ComponentModel.DoWorkEventHandler(this.updateGroupIcons_DoWork);
            this.updateGroupIcons.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.updateGroupIcons_RunWorkerCompleted);
            this.updateGroupIcons.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.updateGroupIcons_ProgressChanged);
            // 
            // dragLabel1
            // 
            this.dragLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dragLabel1.AutoSize = true;
            this.dragLabel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dragLabel1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dragLabel1.ForeColor = System.Drawing.Color.Silver;
            this.dragLabel1.Location = new System.Drawing.Point(202, 180);
            this.dragLabel1.Name = "dragLabel1";
            this.dragLabel1.Size = new System.Drawing.Size(200, 42);
            this.dragLabel1.TabIndex = 45;
            this.dragLabel1.Text = "Drag and Drop Files Here\r\nor Double-Click to Add...";
            this.dragLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dragLabel1.DoubleClick += new System.EventHandler(this.dragLabel1_DoubleClick);
            // 
            // dragGroupsLabel
            // 
            this.dragGroupsLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dragGroupsLabel.AutoSize = true;
            this.dragGroupsLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dragGroupsLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dragGroupsLabel.ForeColor = System.Drawing.Color.Silver;
            this.dragGroupsLabel.Location = new System.Drawing.Point(666, 14);
            this.dragGroupsLabel.Name = "dragGroupsLabel";
            this.dragGroupsLabel.Size = new System.Drawing.Size(220, 21);
            this.dragGroupsLabel.TabIndex = 54;
            this.dragGroupsLabel.Text = "Drag and Drop Groups Here";
            this.dragGroupsLabel.Visible = false;
            // 
            // TopSplitContainer
            // 
            this.TopSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TopSplitContainer.Location = new System.Drawing.Point(12, 68);
            this.TopSplitContainer.Name = "TopSplitContainer";
            // 
            // TopSplitContainer.Panel1
            // 
            this.TopSplitContainer.Panel1.Controls.Add(this.descriptionContainer);
            // 
            // TopSplitContainer.Panel2
            // 
            this.TopSplitContainer.Panel2.Controls.Add(this.PreviewSplitContainer);
            this.TopSplitContainer.Size = new System.Drawing.Size(966, 667);
            this.TopSplitContainer.SplitterDistance = 604;
            this.TopSplitContainer.TabIndex = 55;
            // 
            // descriptionContainer
            // 
            this.descriptionContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionContainer.Location = new System.Drawing.Point(0, 0);
            this.descriptionContainer.Name = "descriptionContainer";
            this.descriptionContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // descriptionContainer.Panel1
            // 
            this.descriptionContainer.Panel1.Controls.Add(this.fileListContainer);
            // 
            // descriptionContainer.Panel2
            // 
            this.descriptionContainer.Panel2.Controls.Add(this.splitContainer5);
            this.descriptionContainer.Size = new System.Drawing.Size(604, 667);
            this.descriptionContainer.SplitterDistance = 500;
            this.descriptionContainer.TabIndex = 0;
            // 
            // fileListContainer
            // 
            this.fileListContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileListContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.fileListContainer.Location = new System.Drawing.Point(0, 0);
            this.fileListContainer.Name = "fileListContainer";
            this.fileListContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // fileListContainer.Panel1
            // 
            this.fileListContainer.Panel1.Controls.Add(this.selectedViewContainer);
            // 
            // fileListContainer.Panel2
            // 
            this.fileListContainer.Panel2.Controls.Add(this.toolStrip1);
            this.fileListContainer.Panel2.Controls.Add(this.logList);
            this.fileListContainer.Size = new System.Drawing.Size(604, 500);
            this.fileListContainer.SplitterDistance = 399;
            this.fileListContainer.TabIndex = 47;
            // 
            // selectedViewContainer
            // 
            this.selectedViewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectedViewContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.selectedViewContainer.Location = new System.Drawing.Point(0, 0);
            this.selectedViewContainer.Name = "selectedViewContainer";
            this.selectedViewContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // selectedViewContainer.Panel1
            // 
            this.selectedViewContainer.Panel1.Controls.Add(this.lblSelCount);
            this.selectedViewContainer.Panel1.Controls.Add(this.dragLabel1);
            this.selectedViewContainer.Panel1.Controls.Add(this.fileList);
            this.selectedViewContainer.Panel1.Controls.Add(this.fileListShadow);
            this.selectedViewContainer.Panel1.Controls.Add(this.toolStrip3);
            this.selectedViewContainer.Panel2Collapsed = true;
            this.selectedViewContainer.Size = new System.Drawing.Size(604, 399);
            this.selectedViewContainer.SplitterDistance = 374;
            this.selectedViewContainer.TabIndex = 46;
            // 
            // lblSelCount
            // 
            this.lblSelCount.AutoSize = true;
            this.lblSelCount.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblSelCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSelCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSelCount.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelCount.ForeColor = System.Drawing.Color.White;
            this.lblSelCount.Location = new System.Drawing.Point(13, 40);
            this.lblSelCount.Name = "lblSelCount";
            this.lblSelCount.Size = new System.Drawing.Size(15, 15);
            this.lblSelCount.TabIndex = 48;
            this.lblSelCount.Text = "2";
            this.lblSelCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSelCount.Visible = false;
            // 
            // fileListShadow
            // 
            this.fileListShadow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileListShadow.Location = new System.Drawing.Point(0, 31);
            this.fileListShadow.Name = "fileListShadow";
            this.fileListShadow.Size = new System.Drawing.Size(604, 368);
            this.fileListShadow.TabIndex = 47;
            this.fileListShadow.TabStop = false;
            // 
            // toolStrip3
            // 
            this.toolStrip3.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton8,
            this.toolStripButton7,
            this.toolStripButton9,
            this.toolStripSeparator4,
            this.toolStripButton12,
            this.toolStripButton11,
            this.toolStripButton10,
            this.toolStripButton13,
            this.toolStripSeparator3,
            this.toolStripButton14,
            this.toolStripButton15});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip3.Size = new System.Drawing.Size(604, 31);
            this.toolStrip3.TabIndex = 46;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(87, 28);
            this.toolStripButton8.Text = "Add";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(87, 28);
            this.toolStripButton7.Text = "Remove";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
            this.toolStripButton9.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(87, 28);
            this.toolStripButton9.Text = "Remove All";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton12.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton12.Image")));
            this.toolStripButton12.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new System.Drawing.Size(34, 28);
            this.toolStripButton12.Text = "toolStripButton5";
            this.toolStripButton12.ToolTipText = "Rotate Right";
            this.toolStripButton12.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton11.Image")));
            this.toolStripButton11.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(34, 28);
            this.toolStripButton11.Text = "toolStripButton6";
            this.toolStripButton11.ToolTipText = "Rotate Left";
            this.toolStripButton11.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton10.Image")));
            this.toolStripButton10.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(34, 28);
            this.toolStripButton10.Text = "toolStripButton5";
            this.toolStripButton10.ToolTipText = "Flip horizontal";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton5_Click_1);
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton13.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton13.Image")));
            this.toolStripButton13.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new System.Drawing.Size(34, 28);
            this.toolStripButton13.Text = "toolStripButton6";
            this.toolStripButton13.ToolTipText = "Flip Vertical";
            this.toolStripButton13.Click += new System.EventHandler(this.toolStripButton6_Click_1);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton14.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton14.Image")));
            this.toolStripButton14.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Size = new System.Drawing.Size(26, 28);
            this.toolStripButton14.Text = "toolStripButton4";
            this.toolStripButton14.ToolTipText = "Settings";
            this.toolStripButton14.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton15
            // 
            this.toolStripButton15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton15.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton15.Image")));
            this.toolStripButton15.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton15.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton15.Name = "toolStripButton15";
            this.toolStripButton15.Size = new System.Drawing.Size(26, 28);
            this.toolStripButton15.Text = "toolStripButton3";
            this.toolStripButton15.Visible = false;
            this.toolStripButton15.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.fileProgress});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(604, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Clear log";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.ToolTipText = "Close log";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // fileProgress
            // 
            this.fileProgress.Name = "fileProgress";
            this.fileProgress.Size = new System.Drawing.Size(100, 22);
            // 
            // logList
            // 
            this.logList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.logList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.logList.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.logList.FormattingEnabled = true;
            this.logList.ItemHeight = 22;
            this.logList.Location = new System.Drawing.Point(4, 30);
            this.logList.Name = "logList";
            this.logList.Size = new System.Drawing.Size(597, 48);
            this.logList.TabIndex = 13;
            this.logList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.logList_DrawItem);
            this.logList.DoubleClick += new System.EventHandler(this.logList_DoubleClick);
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.edtDescr);
            this.splitContainer5.Panel1.Controls.Add(this.edtTags);
            this.splitContainer5.Panel1.Controls.Add(this.button2);
            this.splitContainer5.Panel1.Controls.Add(this.button1);
            this.splitContainer5.Panel1.Controls.Add(this.edtTitle);
            this.splitContainer5.Panel1.Controls.Add(this.edt1stComment);
            this.splitContainer5.Panel1.Controls.Add(this.edtWatermark);
            this.splitContainer5.Panel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitContainer5.Panel2Collapsed = true;
            this.splitContainer5.Size = new System.Drawing.Size(604, 163);
            this.splitContainer5.SplitterDistance = 305;
            this.splitContainer5.TabIndex = 0;
            // 
            // edtDescr
            // 
            this.edtDescr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtDescr.HintText = "Enter Photo Description Here";
            this.edtDescr.Location = new System.Drawing.Point(0, 18);
            this.edtDescr.MultiLine = false;
            this.edtDescr.Name = "edtDescr";
            this.edtDescr.Size = new System.Drawing.Size(604, 76);
            this.edtDescr.TabIndex = 2;
            this.edtDescr.Validated += new System.EventHandler(this.edtDescr_Validated);
            // 
            // edtTags
            // 
            this.edtTags.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.edtTags.HintText = "Enter Tags Here";
            this.edtTags.Location = new System.Drawing.Point(0, 94);
            this.edtTags.MultiLine = false;
            this.edtTags.Name = "edtTags";
            this.edtTags.Size = new System.Drawing.Size(604, 18);
            this.edtTags.TabIndex = 45;
            this.edtTags.Validated += new System.EventHandler(this.edtTags_Validated);
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button2.Location = new System.Drawing.Point(304, 285);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(150, 23);
            this.button2.TabIndex = 56;
            this.button2.Text = "Don't Send to Any Groups";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button1.Location = new System.Drawing.Point(148, 285);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(150, 23);
            this.button1.TabIndex = 55;
            this.button1.Text = "Apply to Selected Photos";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // edtTitle
            // 
            this.edtTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.edtTitle.HintText = "Enter Photo Title Here";
            this.edtTitle.Location = new System.Drawing.Point(0, 0);
            this.edtTitle.MultiLine = false;
            this.edtTitle.Name = "edtTitle";
            this.edtTitle.Size = new System.Drawing.Size(604, 18);
            this.edtTitle.TabIndex = 1;
            this.edtTitle.Validated += new System.EventHandler(this.edtTitle_Validated);
            // 
            // edt1stComment
            // 
            this.edt1stComment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.edt1stComment.HintText = "Enter First Comment";
            this.edt1stComment.Location = new System.Drawing.Point(0, 112);
            this.edt1stComment.MultiLine = false;
            this.edt1stComment.Name = "edt1stComment";
            this.edt1stComment.Size = new System.Drawing.Size(604, 31);
            this.edt1stComment.TabIndex = 4;
            this.edt1stComment.Validated += new System.EventHandler(this.edt1stComment_Validated);
            // 
            // edtWatermark
            // 
            this.edtWatermark.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.edtWatermark.HintText = "Enter Watermark Here";
            this.edtWatermark.Location = new System.Drawing.Point(0, 143);
            this.edtWatermark.MultiLine = false;
            this.edtWatermark.Name = "edtWatermark";
            this.edtWatermark.Size = new System.Drawing.Size(604, 20);
            this.edtWatermark.TabIndex = 5;
            this.edtWatermark.Validated += new System.EventHandler(this.edtWatermark_Validated);
            // 
            // PreviewSplitContainer
            // 
            this.PreviewSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PreviewSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.PreviewSplitContainer.Name = "PreviewSplitContainer";
            this.PreviewSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // PreviewSplitContainer.Panel1
            // 
            this.PreviewSplitContainer.Panel1.Controls.Add(this.splitContainer1);
            // 
            // PreviewSplitContainer.Panel2
            // 
            this.PreviewSplitContainer.Panel2.Controls.Add(this.cbSafety);
            this.PreviewSplitContainer.Panel2.Controls.Add(this.tabControl1);
            this.PreviewSplitContainer.Panel2.Controls.Add(this.splitContainer7);
            this.PreviewSplitContainer.Panel2.Controls.Add(this.label1);
            this.PreviewSplitContainer.Panel2.Controls.Add(this.label3);
            this.PreviewSplitContainer.Panel2.Controls.Add(this.label2);
            this.PreviewSplitContainer.Panel2.Controls.Add(this.cbContentType);
            this.PreviewSplitContainer.Panel2.Controls.Add(this.cbHide);
            this.PreviewSplitContainer.Panel2.Controls.Add(this.cbSee);
            this.PreviewSplitContainer.Panel2.Controls.Add(this.label4);
            this.PreviewSplitContainer.Size = new System.Drawing.Size(358, 667);
            this.PreviewSplitContainer.SplitterDistance = 272;
            this.PreviewSplitContainer.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.preview);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip2);
            this.splitContainer1.Panel2Collapsed = true;
            this.splitContainer1.Size = new System.Drawing.Size(358, 272);
            this.splitContainer1.SplitterDistance = 155;
            this.splitContainer1.TabIndex = 47;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRotateRight,
            this.btnRotateLeft,
            this.toolStripSeparator1,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripSeparator2,
            this.toolStripButton4,
            this.toolStripButton3});
            this.toolStrip2.Location = new System.Drawing.Point(0, 241);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(358, 31);
            this.toolStrip2.Stretch = true;
            this.toolStrip2.TabIndex = 56;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStrip2.Visible = false;
            // 
            // btnRotateRight
            // 
            this.btnRotateRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRotateRight.Image = ((System.Drawing.Image)(resources.GetObject("btnRotateRight.Image")));
            this.btnRotateRight.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRotateRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRotateRight.Name = "btnRotateRight";
            this.btnRotateRight.Size = new System.Drawing.Size(34, 28);
            this.btnRotateRight.Text = "toolStripButton5";
            this.btnRotateRight.ToolTipText = "Rotate Right";
            this.btnRotateRight.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // btnRotateLeft
            // 
            this.btnRotateLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRotateLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnRotateLeft.Image")));
            this.btnRotateLeft.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRotateLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRotateLeft.Name = "btnRotateLeft";
            this.btnRotateLeft.Size = new System.Drawing.Size(34, 28);
            this.btnRotateLeft.Text = "toolStripButton6";
            this.btnRotateLeft.ToolTipText = "Rotate Left";
            this.btnRotateLeft.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(34, 28);
            this.toolStripButton5.Text = "toolStripButton5";
            this.toolStripButton5.ToolTipText = "Flip horizontal";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click_1);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(34, 28);
            this.toolStripButton6.Text = "toolStripButton6";
            this.toolStripButton6.ToolTipText = "Flip Vertical";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click_1);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(26, 28);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "Settings";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(26, 28);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.Visible = false;
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // cbSafety
            // 
            this.cbSafety.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSafety.FormattingEnabled = true;
            this.cbSafety.Items.AddRange(new object[] {
            " Safe (default)",
            " Moderate",
            " Restricted"});
            this.cbSafety.Location = new System.Drawing.Point(154, 60);
            this.cbSafety.Name = "cbSafety";
            this.cbSafety.Size = new System.Drawing.Size(140, 21);
            this.cbSafety.TabIndex = 9;
            this.cbSafety.Validated += new System.EventHandler(this.cbSafety_Validated);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(3, 87);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(352, 253);
            this.tabControl1.TabIndex = 23;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lsSets);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(344, 227);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Sets";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lsSets
            // 
            this.lsSets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsSets.ItemName = "";
            this.lsSets.Location = new System.Drawing.Point(3, 3);
            this.lsSets.Name = "lsSets";
            this.lsSets.Size = new System.Drawing.Size(338, 221);
            this.lsSets.TabIndex = 0;
            this.lsSets.Load += new System.EventHandler(this.lsSets_Load);
            this.lsSets.Leave += new System.EventHandler(this.lsSets_Leave_1);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lsGroups);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(344, 227);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Groups";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lsGroups
            // 
            this.lsGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsGroups.ItemName = "";
            this.lsGroups.Location = new System.Drawing.Point(3, 3);
            this.lsGroups.Name = "lsGroups";
            this.lsGroups.Size = new System.Drawing.Size(338, 221);
            this.lsGroups.TabIndex = 0;
            this.lsGroups.Leave += new System.EventHandler(this.lsGroups_Leave_1);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.exifViewer1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(344, 227);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "EXIF";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // exifViewer1
            // 
            this.exifViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exifViewer1.exif = null;
            this.exifViewer1.IsEditable = false;
            this.exifViewer1.Location = new System.Drawing.Point(3, 3);
            this.exifViewer1.Name = "exifViewer1";
            this.exifViewer1.Size = new System.Drawing.Size(338, 221);
            this.exifViewer1.TabIndex = 46;
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitContainer7.Location = new System.Drawing.Point(0, 341);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer7.Panel1Collapsed = true;
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.btnUpload);
            this.splitContainer7.Size = new System.Drawing.Size(358, 50);
            this.splitContainer7.SplitterDistance = 25;
            this.splitContainer7.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Hide from public site areas?";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(151, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "Safety Level:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(151, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Content Type:";
            // 
            // cbContentType
            // 
            this.cbContentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbContentType.FormattingEnabled = true;
            this.cbContentType.Items.AddRange(new object[] {
            " Photo/Video (default)",
            " Screenshot/Screencast",
            " Other- art, illustration..."});
            this.cbContentType.Location = new System.Drawing.Point(154, 20);
            this.cbContentType.Name = "cbContentType";
            this.cbContentType.Size = new System.Drawing.Size(140, 21);
            this.cbContentType.TabIndex = 7;
            this.cbContentType.Validated += new System.EventHandler(this.cbContentType_Validated);
            // 
            // cbHide
            // 
            this.cbHide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHide.FormattingEnabled = true;
            this.cbHide.Items.AddRange(new object[] {
            " No, don't hide (default)",
            " Yes, hide"});
            this.cbHide.Location = new System.Drawing.Point(4, 20);
            this.cbHide.Name = "cbHide";
            this.cbHide.Size = new System.Drawing.Size(142, 21);
            this.cbHide.TabIndex = 6;
            this.cbHide.Validated += new System.EventHandler(this.cbHide_Validated);
            // 
            // cbSee
            // 
            this.cbSee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSee.FormattingEnabled = true;
            this.cbSee.Items.AddRange(new object[] {
            " Anyone (default)",
            " Only you",
            " Only you and your friend",
            " Only you and your family",
            " Only you, friends and family"});
            this.cbSee.Location = new System.Drawing.Point(4, 60);
            this.cbSee.Name = "cbSee";
            this.cbSee.Size = new System.Drawing.Size(142, 21);
            this.cbSee.TabIndex = 8;
            this.cbSee.Validated += new System.EventHandler(this.cbSee_Validated);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(126, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Who can see this photo?";
            // 
            // setIcons
            // 
            this.setIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("setIcons.ImageStream")));
            this.setIcons.TransparentColor = System.Drawing.Color.Fuchsia;
            this.setIcons.Images.SetKeyName(0, "plus.bmp");
            // 
            // addedIcons
            // 
            this.addedIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("addedIcons.ImageStream")));
            this.addedIcons.TransparentColor = System.Drawing.Color.Fuchsia;
            this.addedIcons.Images.SetKeyName(0, "del.bmp");
            // 
            // imgLoader
            // 
            this.imgLoader.WorkerSupportsCancellation = true;
            this.imgLoader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.imgLoader_DoWork);
            // 
            // timerStartUp
            // 
            this.timerStartUp.Interval = 200;
            this.timerStartUp.Tick += new System.EventHandler(this.timerStartUp_Tick);
            // 
            // toolIcons
            // 
            this.toolIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolIcons.ImageStream")));
            this.toolIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.toolIcons.Images.SetKeyName(0, "edit-clear.png");
            this.toolIcons.Images.SetKeyName(1, "preferences-system-windowsx.bmp");
            // 
            // GroupIcon
            // 
            this.GroupIcon.Location = new System.Drawing.Point(359, 12);
            this.GroupIcon.Name = "GroupIcon";
            this.GroupIcon.Size = new System.Drawing.Size(100, 50);
            this.GroupIcon.TabIndex = 37;
            this.GroupIcon.TabStop = false;
            this.GroupIcon.Visible = false;
            // 
            // offlineBuddy
            // 
            this.offlineBuddy.BackColor = System.Drawing.SystemColors.Window;
            this.offlineBuddy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.offlineBuddy.Image = global::gupr.Properties.Resources.offline;
            this.offlineBuddy.Location = new System.Drawing.Point(465, 12);
            this.offlineBuddy.Name = "offlineBuddy";
            this.offlineBuddy.Size = new System.Drawing.Size(49, 50);
            this.offlineBuddy.TabIndex = 34;
            this.offlineBuddy.TabStop = false;
            this.offlineBuddy.Visible = false;
            // 
            // buddyIcon
            // 
            this.buddyIcon.BackColor = System.Drawing.SystemColors.Window;
            this.buddyIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buddyIcon.Image = global::gupr.Properties.Resources.offline;
            this.buddyIcon.Location = new System.Drawing.Point(12, 12);
            this.buddyIcon.Name = "buddyIcon";
            this.buddyIcon.Size = new System.Drawing.Size(49, 50);
            this.buddyIcon.TabIndex = 28;
            this.buddyIcon.TabStop = false;
            // 
            // od
            // 
            this.od.Filter = "Photo Files|*.jpg;*.jpeg;*.gif;*.tiff;*.bmp;*.png";
            this.od.Multiselect = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(858, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(120, 54);
            this.pictureBox2.TabIndex = 56;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(990, 760);
            this.Controls.Add(this.tree);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.dragGroupsLabel);
            this.Controls.Add(this.groupsListView1);
            this.Controls.Add(this.TopSplitContainer);
            this.Controls.Add(this.sbar);
            this.Controls.Add(this.GroupIcon);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.pnlAuth);
            this.Controls.Add(this.offlineBuddy);
            this.Controls.Add(this.buddyIcon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Flickr Gupr v1.1 [Beta 3]";
            this.StyleChanged += new System.EventHandler(this.MainForm_StyleChanged);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.preview)).EndInit();
            this.itemContextMenu.ResumeLayout(false);
            this.groupsMenu.ResumeLayout(false);
            this.pnlAuth.ResumeLayout(false);
            this.pnlAuth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.sbar.ResumeLayout(false);
            this.sbar.PerformLayout();
            this.TopSplitContainer.Panel1.ResumeLayout(false);
            this.TopSplitContainer.Panel2.ResumeLayout(false);
            this.TopSplitContainer.ResumeLayout(false);
            this.descriptionContainer.Panel1.ResumeLayout(false);
            this.descriptionContainer.Panel2.ResumeLayout(false);
            this.descriptionContainer.ResumeLayout(false);
            this.fileListContainer.Panel1.ResumeLayout(false);
            this.fileListContainer.Panel2.ResumeLayout(false);
            this.fileListContainer.Panel2.PerformLayout();
            this.fileListContainer.ResumeLayout(false);
            this.selectedViewContainer.Panel1.ResumeLayout(false);
            this.selectedViewContainer.Panel1.PerformLayout();
            this.selectedViewContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileListShadow)).EndInit();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.PreviewSplitContainer.Panel1.ResumeLayout(false);
            this.PreviewSplitContainer.Panel2.ResumeLayout(false);
            this.PreviewSplitContainer.Panel2.PerformLayout();
            this.PreviewSplitContainer.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            this.splitContainer7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GroupIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offlineBuddy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buddyIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.ImageList photoThumbs;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox buddyIcon;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Panel pnlAuth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnHereWeGo;
        private System.Windows.Forms.PictureBox offlineBuddy;
        private System.Windows.Forms.LinkLabel lblStatus;
        private System.Windows.Forms.StatusStrip sbar;
        private System.Windows.Forms.ImageList groupIcons;
        private System.Windows.Forms.PictureBox GroupIcon;
        private System.ComponentModel.BackgroundWorker updateGroupIcons;
        private System.Windows.Forms.PictureBox preview;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ContextMenuStrip groupsMenu;
        private System.Windows.Forms.ToolStripMenuItem packsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.TreeView tree;
        private System.Windows.Forms.Label dragLabel1;
        private System.Windows.Forms.Label dragGroupsLabel;
        private SelfTitledTextBox edtTitle;
        private SelfTitledTextBox edtDescr;
        private System.Windows.Forms.SplitContainer TopSplitContainer;
        private System.Windows.Forms.SplitContainer descriptionContainer;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.SplitContainer PreviewSplitContainer;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbHide;
        private System.Windows.Forms.ComboBox cbContentType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbSafety;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbSee;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ImageList setIcons;
        private System.Windows.Forms.ImageList addedIcons;
        private System.ComponentModel.BackgroundWorker imgLoader;
        private SelfTitledTextBox edtWatermark;
        private SelfTitledTextBox edt1stComment;
        private System.Windows.Forms.ToolStripStatusLabel statusBarLabel;
        private System.Windows.Forms.Timer timerStartUp;
        private System.Windows.Forms.SplitContainer fileListContainer;
        private System.Windows.Forms.ListBox logList;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ImageList toolIcons;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripProgressBar fileProgress;
        private System.Windows.Forms.SplitContainer selectedViewContainer;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private TagEditor edtTags;
        private ExifViewer exifViewer1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private MidaDor.ListSelector.ListItemSelector lsSets;
        private MidaDor.ListSelector.ListItemSelector lsGroups;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton btnRotateLeft;
        private System.Windows.Forms.ToolStripButton btnRotateRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.OpenFileDialog od;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton14;
        private System.Windows.Forms.ToolStripButton toolStripButton15;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ListView groupsListView1;
        private System.Windows.Forms.ListView fileList;
        private System.Windows.Forms.PictureBox fileListShadow;
        private System.Windows.Forms.Label lblSelCount;
        private System.Windows.Forms.ContextMenuStrip itemContextMenu;
        private System.Windows.Forms.ToolStripMenuItem viewFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFolderToolStripMenuItem;
    }
}
