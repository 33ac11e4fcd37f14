namespace ZapDreamBox
{
    partial class FrmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.btnGo = new System.Windows.Forms.Button();
            this.txtMsg = new System.Windows.Forms.TextBox();
            this.listChannels = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxMnuJustZap = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenuEPG = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddForRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteMovie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDownloadMovie = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxtMnuFontSize = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxtMenuFontSmaller = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxtMnuFontBigger = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuForceConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPower = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStandby = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeepStandby = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReboot = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRestartEnigma = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWebRemote = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFontSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFontSmaller = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFontBigger = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreferences = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChannels = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuJustZap = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEPG = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowTimer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGuideTv = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btnWatchChannel = new System.Windows.Forms.Button();
            this.picChannel = new System.Windows.Forms.PictureBox();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.stripSnrDb = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripSnr = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripBer = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripAcg = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnGuideTv = new System.Windows.Forms.Button();
            this.picRecording = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timerRecordingDisplayInfo = new System.Windows.Forms.Timer(this.components);
            this.timerRecordingCheck = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picChannel)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRecording)).BeginInit();
            this.SuspendLayout();
            // 
            // btnGo
            // 
            this.btnGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGo.Location = new System.Drawing.Point(790, 71);
            this.btnGo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(112, 35);
            this.btnGo.TabIndex = 7;
            this.btnGo.Text = "Connect";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // txtMsg
            // 
            this.txtMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsg.Location = new System.Drawing.Point(18, 409);
            this.txtMsg.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.ReadOnly = true;
            this.txtMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsg.Size = new System.Drawing.Size(884, 116);
            this.txtMsg.TabIndex = 10;
            // 
            // listChannels
            // 
            this.listChannels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listChannels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader4});
            this.listChannels.ContextMenuStrip = this.contextMenuStrip1;
            this.listChannels.FullRowSelect = true;
            this.listChannels.GridLines = true;
            this.listChannels.HideSelection = false;
            this.listChannels.Location = new System.Drawing.Point(18, 115);
            this.listChannels.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listChannels.MultiSelect = false;
            this.listChannels.Name = "listChannels";
            this.listChannels.Size = new System.Drawing.Size(884, 282);
            this.listChannels.TabIndex = 11;
            this.listChannels.UseCompatibleStateImageBehavior = false;
            this.listChannels.View = System.Windows.Forms.View.Details;
            this.listChannels.DoubleClick += new System.EventHandler(this.listChannels_DoubleClick);
            this.listChannels.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listChannels_MouseClick);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Bouquet";
            this.columnHeader2.Width = 148;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Channel";
            this.columnHeader1.Width = 186;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Current Program";
            this.columnHeader3.Width = 209;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxMnuJustZap,
            this.ctxMenuEPG,
            this.mnuAddForRecord,
            this.mnuDeleteMovie,
            this.mnuDownloadMovie,
            this.ctxtMnuFontSize});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(237, 196);
            // 
            // ctxMnuJustZap
            // 
            this.ctxMnuJustZap.Name = "ctxMnuJustZap";
            this.ctxMnuJustZap.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.ctxMnuJustZap.Size = new System.Drawing.Size(236, 32);
            this.ctxMnuJustZap.Text = "Just Zap";
            this.ctxMnuJustZap.Click += new System.EventHandler(this.justZapToolStripMenuItem_Click);
            // 
            // ctxMenuEPG
            // 
            this.ctxMenuEPG.Name = "ctxMenuEPG";
            this.ctxMenuEPG.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.ctxMenuEPG.Size = new System.Drawing.Size(236, 32);
            this.ctxMenuEPG.Text = "EPG";
            this.ctxMenuEPG.Click += new System.EventHandler(this.ctxMenuEPG_Click);
            // 
            // mnuAddForRecord
            // 
            this.mnuAddForRecord.Image = global::ZapEnigma2.Properties.Resources.ball_red;
            this.mnuAddForRecord.Name = "mnuAddForRecord";
            this.mnuAddForRecord.Size = new System.Drawing.Size(236, 32);
            this.mnuAddForRecord.Text = "Add For Record";
            this.mnuAddForRecord.Click += new System.EventHandler(this.mnuAddForRecord_Click);
            // 
            // mnuDeleteMovie
            // 
            this.mnuDeleteMovie.Enabled = false;
            this.mnuDeleteMovie.Name = "mnuDeleteMovie";
            this.mnuDeleteMovie.Size = new System.Drawing.Size(236, 32);
            this.mnuDeleteMovie.Text = "Delete Movie";
            this.mnuDeleteMovie.Click += new System.EventHandler(this.mnuDeleteMovie_Click);
            // 
            // mnuDownloadMovie
            // 
            this.mnuDownloadMovie.Enabled = false;
            this.mnuDownloadMovie.Name = "mnuDownloadMovie";
            this.mnuDownloadMovie.Size = new System.Drawing.Size(236, 32);
            this.mnuDownloadMovie.Text = "Download Movie...";
            this.mnuDownloadMovie.Click += new System.EventHandler(this.mnuDownloadMovie_Click);
            // 
            // ctxtMnuFontSize
            // 
            this.ctxtMnuFontSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxtMenuFontSmaller,
            this.ctxtMnuFontBigger});
            this.ctxtMnuFontSize.Name = "ctxtMnuFontSize";
            this.ctxtMnuFontSize.Size = new System.Drawing.Size(236, 32);
            this.ctxtMnuFontSize.Text = "Font Size";
            // 
            // ctxtMenuFontSmaller
            // 
            this.ctxtMenuFontSmaller.Name = "ctxtMenuFontSmaller";
            this.ctxtMenuFontSmaller.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this.ctxtMenuFontSmaller.Size = new System.Drawing.Size(270, 34);
            this.ctxtMenuFontSmaller.Text = "Smaller";
            this.ctxtMenuFontSmaller.Click += new System.EventHandler(this.smallerToolStripMenuItem_Click);
            // 
            // ctxtMnuFontBigger
            // 
            this.ctxtMnuFontBigger.Name = "ctxtMnuFontBigger";
            this.ctxtMnuFontBigger.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this.ctxtMnuFontBigger.Size = new System.Drawing.Size(270, 34);
            this.ctxtMnuFontBigger.Text = "Bigger";
            this.ctxtMnuFontBigger.Click += new System.EventHandler(this.biggerToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuChannels,
            this.mnuHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(918, 35);
            this.menuStrip1.TabIndex = 12;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuForceConnect,
            this.mnuQuit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(54, 29);
            this.mnuFile.Text = "File";
            // 
            // mnuForceConnect
            // 
            this.mnuForceConnect.Name = "mnuForceConnect";
            this.mnuForceConnect.Size = new System.Drawing.Size(252, 34);
            this.mnuForceConnect.Text = "Connect (Refresh)";
            this.mnuForceConnect.Click += new System.EventHandler(this.loadChannelsToolStripMenuItem_Click);
            // 
            // mnuQuit
            // 
            this.mnuQuit.Name = "mnuQuit";
            this.mnuQuit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.mnuQuit.Size = new System.Drawing.Size(252, 34);
            this.mnuQuit.Text = "Quit";
            this.mnuQuit.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPower,
            this.mnuWebRemote,
            this.toolStripSeparator1,
            this.mnuFontSize,
            this.mnuPreferences});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(58, 29);
            this.mnuEdit.Text = "Edit";
            // 
            // mnuPower
            // 
            this.mnuPower.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStandby,
            this.mnuDeepStandby,
            this.mnuReboot,
            this.mnuRestartEnigma});
            this.mnuPower.Name = "mnuPower";
            this.mnuPower.Size = new System.Drawing.Size(277, 34);
            this.mnuPower.Text = "Power";
            // 
            // mnuStandby
            // 
            this.mnuStandby.Name = "mnuStandby";
            this.mnuStandby.Size = new System.Drawing.Size(232, 34);
            this.mnuStandby.Tag = "0";
            this.mnuStandby.Text = "Standby";
            this.mnuStandby.Click += new System.EventHandler(this.ChangePowerState);
            // 
            // mnuDeepStandby
            // 
            this.mnuDeepStandby.Name = "mnuDeepStandby";
            this.mnuDeepStandby.Size = new System.Drawing.Size(232, 34);
            this.mnuDeepStandby.Tag = "1";
            this.mnuDeepStandby.Text = "Deep Standby";
            this.mnuDeepStandby.Click += new System.EventHandler(this.ChangePowerState);
            // 
            // mnuReboot
            // 
            this.mnuReboot.Name = "mnuReboot";
            this.mnuReboot.Size = new System.Drawing.Size(232, 34);
            this.mnuReboot.Tag = "2";
            this.mnuReboot.Text = "Reboot";
            this.mnuReboot.Click += new System.EventHandler(this.ChangePowerState);
            // 
            // mnuRestartEnigma
            // 
            this.mnuRestartEnigma.Name = "mnuRestartEnigma";
            this.mnuRestartEnigma.Size = new System.Drawing.Size(232, 34);
            this.mnuRestartEnigma.Tag = "3";
            this.mnuRestartEnigma.Text = "Restart Enigma";
            this.mnuRestartEnigma.Click += new System.EventHandler(this.ChangePowerState);
            // 
            // mnuWebRemote
            // 
            this.mnuWebRemote.Enabled = false;
            this.mnuWebRemote.Name = "mnuWebRemote";
            this.mnuWebRemote.Size = new System.Drawing.Size(277, 34);
            this.mnuWebRemote.Text = "Web Remote...";
            this.mnuWebRemote.Click += new System.EventHandler(this.mnuWebRemote_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(274, 6);
            // 
            // mnuFontSize
            // 
            this.mnuFontSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFontSmaller,
            this.mnuFontBigger});
            this.mnuFontSize.Name = "mnuFontSize";
            this.mnuFontSize.Size = new System.Drawing.Size(277, 34);
            this.mnuFontSize.Text = "Font Size";
            // 
            // mnuFontSmaller
            // 
            this.mnuFontSmaller.Name = "mnuFontSmaller";
            this.mnuFontSmaller.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this.mnuFontSmaller.Size = new System.Drawing.Size(270, 34);
            this.mnuFontSmaller.Text = "Smaller";
            this.mnuFontSmaller.Click += new System.EventHandler(this.smallerToolStripMenuItem_Click);
            // 
            // mnuFontBigger
            // 
            this.mnuFontBigger.Name = "mnuFontBigger";
            this.mnuFontBigger.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this.mnuFontBigger.Size = new System.Drawing.Size(270, 34);
            this.mnuFontBigger.Text = "Bigger";
            this.mnuFontBigger.Click += new System.EventHandler(this.biggerToolStripMenuItem_Click);
            // 
            // mnuPreferences
            // 
            this.mnuPreferences.Name = "mnuPreferences";
            this.mnuPreferences.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnuPreferences.Size = new System.Drawing.Size(277, 34);
            this.mnuPreferences.Text = "Preferences...";
            this.mnuPreferences.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
            // 
            // mnuChannels
            // 
            this.mnuChannels.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuJustZap,
            this.mnuEPG,
            this.mnuShowTimer,
            this.toolStripSeparator2,
            this.mnuGuideTv});
            this.mnuChannels.Name = "mnuChannels";
            this.mnuChannels.Size = new System.Drawing.Size(99, 29);
            this.mnuChannels.Text = "Channels";
            // 
            // mnuJustZap
            // 
            this.mnuJustZap.Name = "mnuJustZap";
            this.mnuJustZap.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mnuJustZap.Size = new System.Drawing.Size(267, 34);
            this.mnuJustZap.Text = "Just Zap";
            this.mnuJustZap.Click += new System.EventHandler(this.justZapToolStripMenuItem_Click);
            // 
            // mnuEPG
            // 
            this.mnuEPG.Name = "mnuEPG";
            this.mnuEPG.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.mnuEPG.Size = new System.Drawing.Size(267, 34);
            this.mnuEPG.Text = "EPG";
            this.mnuEPG.Click += new System.EventHandler(this.mnuGetEpgForThisChannel_Click);
            // 
            // mnuShowTimer
            // 
            this.mnuShowTimer.Name = "mnuShowTimer";
            this.mnuShowTimer.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.mnuShowTimer.Size = new System.Drawing.Size(267, 34);
            this.mnuShowTimer.Text = "Show Timer";
            this.mnuShowTimer.Click += new System.EventHandler(this.showTimerToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(264, 6);
            // 
            // mnuGuideTv
            // 
            this.mnuGuideTv.Enabled = false;
            this.mnuGuideTv.Name = "mnuGuideTv";
            this.mnuGuideTv.Size = new System.Drawing.Size(267, 34);
            this.mnuGuideTv.Text = "Guide TV";
            this.mnuGuideTv.Click += new System.EventHandler(this.guideToolStripMenuItem_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(36, 29);
            this.mnuHelp.Text = "?";
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(270, 34);
            this.mnuAbout.Text = "About...";
            this.mnuAbout.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 300000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnWatchChannel
            // 
            this.btnWatchChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWatchChannel.AutoSize = true;
            this.btnWatchChannel.Location = new System.Drawing.Point(669, 71);
            this.btnWatchChannel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnWatchChannel.Name = "btnWatchChannel";
            this.btnWatchChannel.Size = new System.Drawing.Size(112, 35);
            this.btnWatchChannel.TabIndex = 14;
            this.btnWatchChannel.Text = "Watch";
            this.btnWatchChannel.UseVisualStyleBackColor = true;
            this.btnWatchChannel.Visible = false;
            this.btnWatchChannel.Click += new System.EventHandler(this.btnWatchChannel_Click);
            // 
            // picChannel
            // 
            this.picChannel.Location = new System.Drawing.Point(20, 42);
            this.picChannel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picChannel.Name = "picChannel";
            this.picChannel.Size = new System.Drawing.Size(84, 65);
            this.picChannel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picChannel.TabIndex = 15;
            this.picChannel.TabStop = false;
            // 
            // timer2
            // 
            this.timer2.Interval = 60000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stripSnrDb,
            this.stripSnr,
            this.stripBer,
            this.stripAcg});
            this.statusStrip1.Location = new System.Drawing.Point(0, 532);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 15, 0);
            this.statusStrip1.Size = new System.Drawing.Size(918, 36);
            this.statusStrip1.TabIndex = 16;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // stripSnrDb
            // 
            this.stripSnrDb.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.stripSnrDb.Name = "stripSnrDb";
            this.stripSnrDb.Size = new System.Drawing.Size(125, 29);
            this.stripSnrDb.Text = "SNR DB: 0 DB";
            // 
            // stripSnr
            // 
            this.stripSnr.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.stripSnr.Name = "stripSnr";
            this.stripSnr.Size = new System.Drawing.Size(89, 29);
            this.stripSnr.Text = "SNR: 0 %";
            // 
            // stripBer
            // 
            this.stripBer.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.stripBer.Name = "stripBer";
            this.stripBer.Size = new System.Drawing.Size(65, 29);
            this.stripBer.Text = "BER: 0";
            // 
            // stripAcg
            // 
            this.stripAcg.Name = "stripAcg";
            this.stripAcg.Size = new System.Drawing.Size(66, 29);
            this.stripAcg.Text = "ACG: 0";
            // 
            // btnGuideTv
            // 
            this.btnGuideTv.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnGuideTv.Enabled = false;
            this.btnGuideTv.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuideTv.Image = global::ZapEnigma2.Properties.Resources.star;
            this.btnGuideTv.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuideTv.Location = new System.Drawing.Point(352, 42);
            this.btnGuideTv.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnGuideTv.Name = "btnGuideTv";
            this.btnGuideTv.Size = new System.Drawing.Size(180, 65);
            this.btnGuideTv.TabIndex = 17;
            this.btnGuideTv.Text = "GUIDE TV";
            this.btnGuideTv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuideTv.UseVisualStyleBackColor = true;
            this.btnGuideTv.Click += new System.EventHandler(this.btnGuideTv_Click);
            // 
            // picRecording
            // 
            this.picRecording.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picRecording.Image = global::ZapEnigma2.Properties.Resources.ball_red;
            this.picRecording.Location = new System.Drawing.Point(876, 42);
            this.picRecording.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picRecording.Name = "picRecording";
            this.picRecording.Size = new System.Drawing.Size(24, 25);
            this.picRecording.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picRecording.TabIndex = 18;
            this.picRecording.TabStop = false;
            this.picRecording.Visible = false;
            // 
            // timerRecordingDisplayInfo
            // 
            this.timerRecordingDisplayInfo.Interval = 1000;
            this.timerRecordingDisplayInfo.Tick += new System.EventHandler(this.timerRecording_Tick);
            // 
            // timerRecordingCheck
            // 
            this.timerRecordingCheck.Enabled = true;
            this.timerRecordingCheck.Interval = 30000;
            this.timerRecordingCheck.Tick += new System.EventHandler(this.timerRecordingCheck_Tick);
            // 
            // FrmMain
            // 
            this.AcceptButton = this.btnGo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 568);
            this.Controls.Add(this.picRecording);
            this.Controls.Add(this.btnGuideTv);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.picChannel);
            this.Controls.Add(this.listChannels);
            this.Controls.Add(this.btnWatchChannel);
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(889, 581);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZapDreamBox 1.0";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picChannel)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRecording)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.TextBox txtMsg;
        private System.Windows.Forms.ListView listChannels;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuQuit;
        private System.Windows.Forms.ToolStripMenuItem mnuChannels;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuPreferences;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuPower;
        private System.Windows.Forms.ToolStripMenuItem mnuStandby;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuDeepStandby;
        private System.Windows.Forms.ToolStripMenuItem mnuReboot;
        private System.Windows.Forms.ToolStripMenuItem mnuRestartEnigma;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ctxMnuJustZap;
        private System.Windows.Forms.ToolStripMenuItem mnuForceConnect;
        private System.Windows.Forms.ToolStripMenuItem mnuJustZap;
        private System.Windows.Forms.ToolStripMenuItem ctxMenuEPG;
        private System.Windows.Forms.ToolStripMenuItem mnuEPG;
        private System.Windows.Forms.ToolStripMenuItem mnuShowTimer;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteMovie;
        private System.Windows.Forms.ToolStripMenuItem mnuDownloadMovie;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem ctxtMnuFontSize;
        private System.Windows.Forms.ToolStripMenuItem ctxtMenuFontSmaller;
        private System.Windows.Forms.ToolStripMenuItem ctxtMnuFontBigger;
        private System.Windows.Forms.ToolStripMenuItem mnuFontSize;
        private System.Windows.Forms.ToolStripMenuItem mnuFontSmaller;
        private System.Windows.Forms.ToolStripMenuItem mnuFontBigger;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button btnWatchChannel;
        private System.Windows.Forms.ToolStripMenuItem mnuWebRemote;
        private System.Windows.Forms.PictureBox picChannel;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripMenuItem mnuAddForRecord;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel stripSnrDb;
        private System.Windows.Forms.ToolStripStatusLabel stripSnr;
        private System.Windows.Forms.ToolStripStatusLabel stripBer;
        private System.Windows.Forms.ToolStripStatusLabel stripAcg;
        private System.Windows.Forms.ToolStripMenuItem mnuGuideTv;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Button btnGuideTv;
        private System.Windows.Forms.PictureBox picRecording;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timerRecordingDisplayInfo;
        private System.Windows.Forms.Timer timerRecordingCheck;
    }
}
