namespace ZapDreamBox
{
    partial class frmAllEPG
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAllEPG));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addThisProgramForRECORDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchOnAllocinéToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchOnIMDBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGetMoreDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenXmlTvFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuListXmlTvDownloadFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showTimersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuHighlightCategories = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMatchEnigma2Channels = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxTimer = new System.Windows.Forms.GroupBox();
            this.combAfter = new System.Windows.Forms.ComboBox();
            this.lblAddMinutesAfter = new System.Windows.Forms.Label();
            this.combBefore = new System.Windows.Forms.ComboBox();
            this.lblAddMinutesBefore = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.combChannels = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listEPG = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.picProgram = new System.Windows.Forms.PictureBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblPleaseWait = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.groupBoxTimer.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgram)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addThisProgramForRECORDToolStripMenuItem,
            this.searchOnAllocinéToolStripMenuItem,
            this.searchOnIMDBToolStripMenuItem,
            this.toolStripSeparator1,
            this.mnuGetMoreDetails});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(250, 138);
            // 
            // addThisProgramForRECORDToolStripMenuItem
            // 
            this.addThisProgramForRECORDToolStripMenuItem.Image = global::ZapEnigma2.Properties.Resources.ball_red;
            this.addThisProgramForRECORDToolStripMenuItem.Name = "addThisProgramForRECORDToolStripMenuItem";
            this.addThisProgramForRECORDToolStripMenuItem.Size = new System.Drawing.Size(249, 32);
            this.addThisProgramForRECORDToolStripMenuItem.Text = "Add for RECORD";
            this.addThisProgramForRECORDToolStripMenuItem.Click += new System.EventHandler(this.btnAddTimer_Click);
            // 
            // searchOnAllocinéToolStripMenuItem
            // 
            this.searchOnAllocinéToolStripMenuItem.Name = "searchOnAllocinéToolStripMenuItem";
            this.searchOnAllocinéToolStripMenuItem.Size = new System.Drawing.Size(249, 32);
            this.searchOnAllocinéToolStripMenuItem.Text = "Search on Allociné...";
            this.searchOnAllocinéToolStripMenuItem.Click += new System.EventHandler(this.searchOnAllocinéToolStripMenuItem_Click);
            // 
            // searchOnIMDBToolStripMenuItem
            // 
            this.searchOnIMDBToolStripMenuItem.Name = "searchOnIMDBToolStripMenuItem";
            this.searchOnIMDBToolStripMenuItem.Size = new System.Drawing.Size(249, 32);
            this.searchOnIMDBToolStripMenuItem.Text = "Search on IMDB...";
            this.searchOnIMDBToolStripMenuItem.Click += new System.EventHandler(this.searchOnIMDBToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(246, 6);
            // 
            // mnuGetMoreDetails
            // 
            this.mnuGetMoreDetails.Name = "mnuGetMoreDetails";
            this.mnuGetMoreDetails.Size = new System.Drawing.Size(249, 32);
            this.mnuGetMoreDetails.Text = "Get More Details...";
            this.mnuGetMoreDetails.Click += new System.EventHandler(this.mnuGetMoreDetails_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "time_24_hot.png");
            // 
            // menuStrip1
            // 
            this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.timerToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(6, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(974, 33);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenXmlTvFile,
            this.MnuListXmlTvDownloadFiles,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(54, 29);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // mnuOpenXmlTvFile
            // 
            this.mnuOpenXmlTvFile.Name = "mnuOpenXmlTvFile";
            this.mnuOpenXmlTvFile.Size = new System.Drawing.Size(260, 34);
            this.mnuOpenXmlTvFile.Text = "Open XMLTV File...";
            this.mnuOpenXmlTvFile.Click += new System.EventHandler(this.mnuOpenXmlTvFile_Click);
            // 
            // MnuListXmlTvDownloadFiles
            // 
            this.MnuListXmlTvDownloadFiles.Name = "MnuListXmlTvDownloadFiles";
            this.MnuListXmlTvDownloadFiles.Size = new System.Drawing.Size(260, 34);
            this.MnuListXmlTvDownloadFiles.Text = "Preferences";
            this.MnuListXmlTvDownloadFiles.Click += new System.EventHandler(this.MnuListXmlTvDownloadFiles_Click);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(260, 34);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // timerToolStripMenuItem
            // 
            this.timerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showTimersToolStripMenuItem});
            this.timerToolStripMenuItem.Name = "timerToolStripMenuItem";
            this.timerToolStripMenuItem.Size = new System.Drawing.Size(72, 29);
            this.timerToolStripMenuItem.Text = "Timer";
            // 
            // showTimersToolStripMenuItem
            // 
            this.showTimersToolStripMenuItem.Name = "showTimersToolStripMenuItem";
            this.showTimersToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control)));
            this.showTimersToolStripMenuItem.Size = new System.Drawing.Size(275, 34);
            this.showTimersToolStripMenuItem.Text = "Show Timers";
            this.showTimersToolStripMenuItem.Click += new System.EventHandler(this.showTimersToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuHighlightCategories,
            this.mnuMatchEnigma2Channels});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(92, 29);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // MnuHighlightCategories
            // 
            this.MnuHighlightCategories.Name = "MnuHighlightCategories";
            this.MnuHighlightCategories.Size = new System.Drawing.Size(383, 34);
            this.MnuHighlightCategories.Text = "Highlight Categories...";
            this.MnuHighlightCategories.Click += new System.EventHandler(this.MnuHighlightCategories_Click);
            // 
            // mnuMatchEnigma2Channels
            // 
            this.mnuMatchEnigma2Channels.Name = "mnuMatchEnigma2Channels";
            this.mnuMatchEnigma2Channels.Size = new System.Drawing.Size(383, 34);
            this.mnuMatchEnigma2Channels.Text = "Match XmlTv & Enigma2 Channels...";
            this.mnuMatchEnigma2Channels.Click += new System.EventHandler(this.mnuMatchEnigma2Channels_Click);
            // 
            // groupBoxTimer
            // 
            this.groupBoxTimer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTimer.Controls.Add(this.combAfter);
            this.groupBoxTimer.Controls.Add(this.lblAddMinutesAfter);
            this.groupBoxTimer.Controls.Add(this.combBefore);
            this.groupBoxTimer.Controls.Add(this.lblAddMinutesBefore);
            this.groupBoxTimer.Location = new System.Drawing.Point(18, 42);
            this.groupBoxTimer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxTimer.Name = "groupBoxTimer";
            this.groupBoxTimer.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxTimer.Size = new System.Drawing.Size(1218, 77);
            this.groupBoxTimer.TabIndex = 10;
            this.groupBoxTimer.TabStop = false;
            this.groupBoxTimer.Text = "Timer";
            // 
            // combAfter
            // 
            this.combAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combAfter.FormattingEnabled = true;
            this.combAfter.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "55",
            "60",
            "65",
            "70",
            "75",
            "80",
            "85",
            "90",
            "95",
            "100",
            "105",
            "110",
            "115",
            "120"});
            this.combAfter.Location = new System.Drawing.Point(492, 29);
            this.combAfter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.combAfter.Name = "combAfter";
            this.combAfter.Size = new System.Drawing.Size(70, 28);
            this.combAfter.TabIndex = 12;
            // 
            // lblAddMinutesAfter
            // 
            this.lblAddMinutesAfter.AutoSize = true;
            this.lblAddMinutesAfter.Location = new System.Drawing.Point(302, 34);
            this.lblAddMinutesAfter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAddMinutesAfter.Name = "lblAddMinutesAfter";
            this.lblAddMinutesAfter.Size = new System.Drawing.Size(192, 20);
            this.lblAddMinutesAfter.TabIndex = 11;
            this.lblAddMinutesAfter.Text = "Add minutes after record: ";
            // 
            // combBefore
            // 
            this.combBefore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combBefore.FormattingEnabled = true;
            this.combBefore.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "55",
            "60"});
            this.combBefore.Location = new System.Drawing.Point(214, 29);
            this.combBefore.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.combBefore.Name = "combBefore";
            this.combBefore.Size = new System.Drawing.Size(70, 28);
            this.combBefore.TabIndex = 10;
            // 
            // lblAddMinutesBefore
            // 
            this.lblAddMinutesBefore.AutoSize = true;
            this.lblAddMinutesBefore.Location = new System.Drawing.Point(14, 34);
            this.lblAddMinutesBefore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAddMinutesBefore.Name = "lblAddMinutesBefore";
            this.lblAddMinutesBefore.Size = new System.Drawing.Size(205, 20);
            this.lblAddMinutesBefore.TabIndex = 9;
            this.lblAddMinutesBefore.Text = "Add minutes before record: ";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(18, 172);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(945, 12);
            this.progressBar1.TabIndex = 11;
            this.progressBar1.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 450);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 21, 0);
            this.statusStrip1.Size = new System.Drawing.Size(974, 22);
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(951, 15);
            this.statusLabel.Spring = true;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Location = new System.Drawing.Point(920, 135);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(44, 25);
            this.btnSearch.TabIndex = 18;
            this.btnSearch.Text = "GO";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.Location = new System.Drawing.Point(764, 134);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(152, 26);
            this.txtSearch.TabIndex = 17;
            this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
            // 
            // lblSearch
            // 
            this.lblSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(687, 134);
            this.lblSearch.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(64, 20);
            this.lblSearch.TabIndex = 16;
            this.lblSearch.Text = "Search:";
            // 
            // combChannels
            // 
            this.combChannels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combChannels.FormattingEnabled = true;
            this.combChannels.Location = new System.Drawing.Point(87, 131);
            this.combChannels.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.combChannels.Name = "combChannels";
            this.combChannels.Size = new System.Drawing.Size(268, 28);
            this.combChannels.TabIndex = 20;
            this.combChannels.SelectedIndexChanged += new System.EventHandler(this.combChannels_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 134);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 20);
            this.label2.TabIndex = 23;
            this.label2.Text = "Filter:";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(778, 71);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(176, 32);
            this.btnUpdate.TabIndex = 25;
            this.btnUpdate.Text = "Guide Tv Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Location = new System.Drawing.Point(18, 192);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listEPG);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(945, 257);
            this.splitContainer1.SplitterDistance = 156;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 26;
            // 
            // listEPG
            // 
            this.listEPG.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader7,
            this.columnHeader5,
            this.columnHeader6});
            this.listEPG.ContextMenuStrip = this.contextMenuStrip1;
            this.listEPG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listEPG.FullRowSelect = true;
            this.listEPG.GridLines = true;
            this.listEPG.HideSelection = false;
            this.listEPG.Location = new System.Drawing.Point(0, 0);
            this.listEPG.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listEPG.MultiSelect = false;
            this.listEPG.Name = "listEPG";
            this.listEPG.Size = new System.Drawing.Size(943, 154);
            this.listEPG.SmallImageList = this.imageList1;
            this.listEPG.TabIndex = 20;
            this.listEPG.UseCompatibleStateImageBehavior = false;
            this.listEPG.View = System.Windows.Forms.View.Details;
            this.listEPG.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listEPG_ColumnClick);
            this.listEPG.Click += new System.EventHandler(this.listEPG_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Date";
            this.columnHeader1.Width = 216;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Channel";
            this.columnHeader4.Width = 130;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            this.columnHeader2.Width = 350;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Genre";
            this.columnHeader3.Width = 111;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Year";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Rate";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Star";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.picProgram);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.txtDescription);
            this.splitContainer2.Size = new System.Drawing.Size(943, 93);
            this.splitContainer2.SplitterDistance = 153;
            this.splitContainer2.TabIndex = 4;
            // 
            // picProgram
            // 
            this.picProgram.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picProgram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picProgram.Location = new System.Drawing.Point(0, 0);
            this.picProgram.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picProgram.Name = "picProgram";
            this.picProgram.Size = new System.Drawing.Size(153, 93);
            this.picProgram.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picProgram.TabIndex = 4;
            this.picProgram.TabStop = false;
            this.picProgram.Visible = false;
            // 
            // txtDescription
            // 
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescription.Location = new System.Drawing.Point(0, 0);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(4, 5, 10, 5);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDescription.Size = new System.Drawing.Size(786, 93);
            this.txtDescription.TabIndex = 3;
            // 
            // lblPleaseWait
            // 
            this.lblPleaseWait.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblPleaseWait.AutoSize = true;
            this.lblPleaseWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPleaseWait.Location = new System.Drawing.Point(392, 128);
            this.lblPleaseWait.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPleaseWait.Name = "lblPleaseWait";
            this.lblPleaseWait.Size = new System.Drawing.Size(295, 29);
            this.lblPleaseWait.TabIndex = 27;
            this.lblPleaseWait.Text = "Please Wait... Loading...";
            this.lblPleaseWait.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frmAllEPG
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(974, 472);
            this.Controls.Add(this.lblPleaseWait);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.combChannels);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.groupBoxTimer);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(878, 442);
            this.Name = "frmAllEPG";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Guide TV";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAllEPG_FormClosing);
            this.Load += new System.EventHandler(this.frmAllEPG_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBoxTimer.ResumeLayout(false);
            this.groupBoxTimer.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picProgram)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addThisProgramForRECORDToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showTimersToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBoxTimer;
        private System.Windows.Forms.ComboBox combAfter;
        private System.Windows.Forms.Label lblAddMinutesAfter;
        private System.Windows.Forms.ComboBox combBefore;
        private System.Windows.Forms.Label lblAddMinutesBefore;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ComboBox combChannels;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView listEPG;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ToolStripMenuItem searchOnAllocinéToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchOnIMDBToolStripMenuItem;
        private System.Windows.Forms.Label lblPleaseWait;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenXmlTvFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem MnuListXmlTvDownloadFiles;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MnuHighlightCategories;
        private System.Windows.Forms.ToolStripMenuItem mnuMatchEnigma2Channels;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.PictureBox picProgram;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuGetMoreDetails;
    }
}
