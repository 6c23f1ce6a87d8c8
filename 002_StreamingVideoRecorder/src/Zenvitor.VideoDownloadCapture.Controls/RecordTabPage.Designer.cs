namespace Zenvitor.VideoDownloadCapture.Controls
{
    partial class RecordTabPage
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnAudioInput = new RoundDropDownButton();
            this.meuAudioInput = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAudioNone = new ToolStripMenuItemEx();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAudioSysSound = new ToolStripMenuItemEx();
            this.tsmiAudioMicrophone = new ToolStripMenuItemEx();
            this.tsmiAudioSysAndMic = new ToolStripMenuItemEx();
            this.btnRecord = new RoundSplitButton();
            this.meuRecord = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiRecRegion = new ToolStripMenuItemEx();
            this.tsmiRecFullscreen = new ToolStripMenuItemEx();
            this.tsmiRecAroundMouse = new ToolStripMenuItemEx();
            this.tsmiRecWebcam = new ToolStripMenuItemEx();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRecAudio = new ToolStripMenuItemEx();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnRemove = new RoundButton();
            this.btnOpenFolder = new RoundButton();
            this.btnPlay = new RoundButton();
            this.btnConvert = new RoundButton();
            this.pnlList = new System.Windows.Forms.Panel();
            this.dgvFileList = new DataGridViewMain();
            this.colSel = new DataGridViewSelectStatusColumn();
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.meuList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiListPlay = new ToolStripMenuItemEx();
            this.tsmiListConvert = new ToolStripMenuItemEx();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiListRemove = new ToolStripMenuItemEx();
            this.tsmiListClear = new ToolStripMenuItemEx();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiListRename = new ToolStripMenuItemEx();
            this.tsmiListOpenFolder = new ToolStripMenuItemEx();
            this.pnlTop.SuspendLayout();
            this.meuAudioInput.SuspendLayout();
            this.meuRecord.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFileList)).BeginInit();
            this.meuList.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnAudioInput);
            this.pnlTop.Controls.Add(this.btnRecord);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1200, 80);
            this.pnlTop.TabIndex = 0;
            this.pnlTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTop_Paint);
            // 
            // btnAudioInput
            // 
            this.btnAudioInput.AutoWidth = false;
            this.btnAudioInput.BackColor = System.Drawing.Color.Transparent;
            this.btnAudioInput.DownImage = null;
            this.btnAudioInput.DropDownMenu = this.meuAudioInput;
            this.btnAudioInput.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnAudioInput.HoverImage = null;
            this.btnAudioInput.HPadding = 28;
            this.btnAudioInput.ImageSize = new System.Drawing.Size(18, 18);
            this.btnAudioInput.Location = new System.Drawing.Point(188, 23);
            this.btnAudioInput.Name = "btnAudioInput";
            this.btnAudioInput.NormalImage = null;
            this.btnAudioInput.Size = new System.Drawing.Size(150, 34);
            this.btnAudioInput.TabIndex = 1;
            this.btnAudioInput.TextStr = "Audio Input";
            // 
            // meuAudioInput
            // 
            this.meuAudioInput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAudioNone,
            this.toolStripSeparator1,
            this.tsmiAudioSysSound,
            this.tsmiAudioMicrophone,
            this.tsmiAudioSysAndMic});
            this.meuAudioInput.Name = "meuAudioInput";
            this.meuAudioInput.Size = new System.Drawing.Size(240, 154);
            // 
            // tsmiAudioNone
            // 
            this.tsmiAudioNone.BackColor = System.Drawing.Color.White;
            this.tsmiAudioNone.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiAudioNone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAudioNone.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiAudioNone.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiAudioNone.HoverImage = null;
            this.tsmiAudioNone.Name = "tsmiAudioNone";
            this.tsmiAudioNone.NormalBackColor = System.Drawing.Color.White;
            this.tsmiAudioNone.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAudioNone.NormalImage = null;
            this.tsmiAudioNone.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiAudioNone.Size = new System.Drawing.Size(241, 36);
            this.tsmiAudioNone.Text = "None";
            this.tsmiAudioNone.Click += new System.EventHandler(this.tsmiAudioNone_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(236, 6);
            // 
            // tsmiAudioSysSound
            // 
            this.tsmiAudioSysSound.BackColor = System.Drawing.Color.White;
            this.tsmiAudioSysSound.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiAudioSysSound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAudioSysSound.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiAudioSysSound.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiAudioSysSound.HoverImage = null;
            this.tsmiAudioSysSound.Name = "tsmiAudioSysSound";
            this.tsmiAudioSysSound.NormalBackColor = System.Drawing.Color.White;
            this.tsmiAudioSysSound.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAudioSysSound.NormalImage = null;
            this.tsmiAudioSysSound.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiAudioSysSound.Size = new System.Drawing.Size(241, 36);
            this.tsmiAudioSysSound.Text = "System sound";
            this.tsmiAudioSysSound.Click += new System.EventHandler(this.tsmiAudioSystemSound_Click);
            // 
            // tsmiAudioMicrophone
            // 
            this.tsmiAudioMicrophone.BackColor = System.Drawing.Color.White;
            this.tsmiAudioMicrophone.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiAudioMicrophone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAudioMicrophone.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiAudioMicrophone.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiAudioMicrophone.HoverImage = null;
            this.tsmiAudioMicrophone.Name = "tsmiAudioMicrophone";
            this.tsmiAudioMicrophone.NormalBackColor = System.Drawing.Color.White;
            this.tsmiAudioMicrophone.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAudioMicrophone.NormalImage = null;
            this.tsmiAudioMicrophone.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiAudioMicrophone.Size = new System.Drawing.Size(241, 36);
            this.tsmiAudioMicrophone.Text = "Microphone";
            this.tsmiAudioMicrophone.Click += new System.EventHandler(this.tsmiAudioMicrophone_Click);
            // 
            // tsmiAudioSysAndMic
            // 
            this.tsmiAudioSysAndMic.BackColor = System.Drawing.Color.White;
            this.tsmiAudioSysAndMic.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiAudioSysAndMic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAudioSysAndMic.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiAudioSysAndMic.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiAudioSysAndMic.HoverImage = null;
            this.tsmiAudioSysAndMic.Name = "tsmiAudioSysAndMic";
            this.tsmiAudioSysAndMic.NormalBackColor = System.Drawing.Color.White;
            this.tsmiAudioSysAndMic.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAudioSysAndMic.NormalImage = null;
            this.tsmiAudioSysAndMic.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiAudioSysAndMic.Size = new System.Drawing.Size(241, 36);
            this.tsmiAudioSysAndMic.Text = "System sound and microphone";
            this.tsmiAudioSysAndMic.Click += new System.EventHandler(this.tsmiAudioSysAndMike_Click);
            // 
            // btnRecord
            // 
            this.btnRecord.AutoWidth = false;
            this.btnRecord.BackColor = System.Drawing.Color.Transparent;
            this.btnRecord.DownImage = null;
            this.btnRecord.DropDownMenu = this.meuRecord;
            this.btnRecord.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRecord.HoverImage = null;
            this.btnRecord.HPadding = 28;
            this.btnRecord.ImageSize = new System.Drawing.Size(18, 18);
            this.btnRecord.Location = new System.Drawing.Point(14, 23);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.NormalImage = null;
            this.btnRecord.Size = new System.Drawing.Size(138, 34);
            this.btnRecord.TabIndex = 0;
            this.btnRecord.TextStr = "Record";
            this.btnRecord.ButtonClick += new System.EventHandler(this.btnRecord_ButtonClick);
            // 
            // meuRecord
            // 
            this.meuRecord.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRecRegion,
            this.tsmiRecFullscreen,
            this.tsmiRecAroundMouse,
            this.tsmiRecWebcam,
            this.toolStripSeparator2,
            this.tsmiRecAudio});
            this.meuRecord.Name = "meuRecord";
            this.meuRecord.Size = new System.Drawing.Size(154, 190);
            this.meuRecord.Opening += new System.ComponentModel.CancelEventHandler(this.meuRecord_Opening);
            // 
            // tsmiRecRegion
            // 
            this.tsmiRecRegion.BackColor = System.Drawing.Color.White;
            this.tsmiRecRegion.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiRecRegion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiRecRegion.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiRecRegion.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiRecRegion.HoverForeColorAsChecked = true;
            this.tsmiRecRegion.HoverImage = null;
            this.tsmiRecRegion.HoverImageAsChecked = true;
            this.tsmiRecRegion.Name = "tsmiRecRegion";
            this.tsmiRecRegion.NormalBackColor = System.Drawing.Color.White;
            this.tsmiRecRegion.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiRecRegion.NormalImage = null;
            this.tsmiRecRegion.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiRecRegion.Size = new System.Drawing.Size(155, 36);
            this.tsmiRecRegion.Text = "Region";
            this.tsmiRecRegion.Click += new System.EventHandler(this.tsmiRecRegion_Click);
            // 
            // tsmiRecFullscreen
            // 
            this.tsmiRecFullscreen.BackColor = System.Drawing.Color.White;
            this.tsmiRecFullscreen.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiRecFullscreen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiRecFullscreen.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiRecFullscreen.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiRecFullscreen.HoverForeColorAsChecked = true;
            this.tsmiRecFullscreen.HoverImage = null;
            this.tsmiRecFullscreen.HoverImageAsChecked = true;
            this.tsmiRecFullscreen.Name = "tsmiRecFullscreen";
            this.tsmiRecFullscreen.NormalBackColor = System.Drawing.Color.White;
            this.tsmiRecFullscreen.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiRecFullscreen.NormalImage = null;
            this.tsmiRecFullscreen.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiRecFullscreen.Size = new System.Drawing.Size(155, 36);
            this.tsmiRecFullscreen.Text = "Full screen";
            this.tsmiRecFullscreen.Click += new System.EventHandler(this.tsmiRecFullscreen_Click);
            // 
            // tsmiRecAroundMouse
            // 
            this.tsmiRecAroundMouse.BackColor = System.Drawing.Color.White;
            this.tsmiRecAroundMouse.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiRecAroundMouse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiRecAroundMouse.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiRecAroundMouse.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiRecAroundMouse.HoverForeColorAsChecked = true;
            this.tsmiRecAroundMouse.HoverImage = null;
            this.tsmiRecAroundMouse.HoverImageAsChecked = true;
            this.tsmiRecAroundMouse.Name = "tsmiRecAroundMouse";
            this.tsmiRecAroundMouse.NormalBackColor = System.Drawing.Color.White;
            this.tsmiRecAroundMouse.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiRecAroundMouse.NormalImage = null;
            this.tsmiRecAroundMouse.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiRecAroundMouse.Size = new System.Drawing.Size(155, 36);
            this.tsmiRecAroundMouse.Text = "Around mouse";
            // 
            // tsmiRecWebcam
            // 
            this.tsmiRecWebcam.BackColor = System.Drawing.Color.White;
            this.tsmiRecWebcam.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiRecWebcam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiRecWebcam.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiRecWebcam.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiRecWebcam.HoverForeColorAsChecked = true;
            this.tsmiRecWebcam.HoverImage = null;
            this.tsmiRecWebcam.HoverImageAsChecked = true;
            this.tsmiRecWebcam.Name = "tsmiRecWebcam";
            this.tsmiRecWebcam.NormalBackColor = System.Drawing.Color.White;
            this.tsmiRecWebcam.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiRecWebcam.NormalImage = null;
            this.tsmiRecWebcam.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiRecWebcam.Size = new System.Drawing.Size(155, 36);
            this.tsmiRecWebcam.Text = "Webcam";
            this.tsmiRecWebcam.Click += new System.EventHandler(this.tsmiRecWebcam_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(150, 6);
            // 
            // tsmiRecAudio
            // 
            this.tsmiRecAudio.BackColor = System.Drawing.Color.White;
            this.tsmiRecAudio.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiRecAudio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiRecAudio.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiRecAudio.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiRecAudio.HoverForeColorAsChecked = true;
            this.tsmiRecAudio.HoverImage = null;
            this.tsmiRecAudio.HoverImageAsChecked = true;
            this.tsmiRecAudio.Name = "tsmiRecAudio";
            this.tsmiRecAudio.NormalBackColor = System.Drawing.Color.White;
            this.tsmiRecAudio.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiRecAudio.NormalImage = null;
            this.tsmiRecAudio.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiRecAudio.Size = new System.Drawing.Size(155, 36);
            this.tsmiRecAudio.Text = "Audio";
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.pnlBottom.Controls.Add(this.btnRemove);
            this.pnlBottom.Controls.Add(this.btnOpenFolder);
            this.pnlBottom.Controls.Add(this.btnPlay);
            this.pnlBottom.Controls.Add(this.btnConvert);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 527);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1200, 84);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.AutoWidth = false;
            this.btnRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnRemove.DownImage = null;
            this.btnRemove.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRemove.HoverImage = null;
            this.btnRemove.HPadding = 32;
            this.btnRemove.ImageSize = new System.Drawing.Size(0, 0);
            this.btnRemove.Location = new System.Drawing.Point(627, 25);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.NormalImage = null;
            this.btnRemove.Size = new System.Drawing.Size(124, 34);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.TextStr = "Remove";
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenFolder.AutoWidth = false;
            this.btnOpenFolder.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenFolder.DownImage = null;
            this.btnOpenFolder.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnOpenFolder.HoverImage = null;
            this.btnOpenFolder.HPadding = 32;
            this.btnOpenFolder.ImageSize = new System.Drawing.Size(0, 0);
            this.btnOpenFolder.Location = new System.Drawing.Point(768, 25);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.NormalImage = null;
            this.btnOpenFolder.Size = new System.Drawing.Size(124, 34);
            this.btnOpenFolder.TabIndex = 2;
            this.btnOpenFolder.TextStr = "Open folder";
            // 
            // btnPlay
            // 
            this.btnPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPlay.AutoWidth = false;
            this.btnPlay.BackColor = System.Drawing.Color.Transparent;
            this.btnPlay.DownImage = null;
            this.btnPlay.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnPlay.HoverImage = null;
            this.btnPlay.HPadding = 32;
            this.btnPlay.ImageSize = new System.Drawing.Size(0, 0);
            this.btnPlay.Location = new System.Drawing.Point(914, 25);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.NormalImage = null;
            this.btnPlay.Size = new System.Drawing.Size(124, 34);
            this.btnPlay.TabIndex = 1;
            this.btnPlay.TextStr = "Play";
            // 
            // btnConvert
            // 
            this.btnConvert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConvert.AutoWidth = false;
            this.btnConvert.BackColor = System.Drawing.Color.Transparent;
            this.btnConvert.DownImage = null;
            this.btnConvert.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnConvert.HoverImage = null;
            this.btnConvert.HPadding = 32;
            this.btnConvert.ImageSize = new System.Drawing.Size(0, 0);
            this.btnConvert.Location = new System.Drawing.Point(1054, 25);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.NormalImage = null;
            this.btnConvert.Size = new System.Drawing.Size(124, 34);
            this.btnConvert.TabIndex = 0;
            this.btnConvert.TextStr = "Convert";
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.dgvFileList);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlList.Location = new System.Drawing.Point(0, 80);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(1200, 447);
            this.pnlList.TabIndex = 2;
            // 
            // dgvFileList
            // 
            this.dgvFileList.AllowUserToAddRows = false;
            this.dgvFileList.AllowUserToDeleteRows = false;
            this.dgvFileList.AllowUserToResizeRows = false;
            this.dgvFileList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvFileList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFileList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvFileList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFileList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFileList.ColumnHeadersHeight = 37;
            this.dgvFileList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFileList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSel,
            this.colFileName,
            this.colSize,
            this.colDuration});
            this.dgvFileList.ContextMenuStrip = this.meuList;
            this.dgvFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFileList.EnableHeadersVisualStyles = false;
            this.dgvFileList.Location = new System.Drawing.Point(0, 0);
            this.dgvFileList.Name = "dgvFileList";
            this.dgvFileList.RowHeadersVisible = false;
            this.dgvFileList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvFileList.RowTemplate.Height = 62;
            this.dgvFileList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFileList.SelectRowOnRightClick = true;
            this.dgvFileList.ShowCellToolTips = false;
            this.dgvFileList.Size = new System.Drawing.Size(1200, 447);
            this.dgvFileList.TabIndex = 0;
            this.dgvFileList.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvFileList_CellBeginEdit);
            this.dgvFileList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRecList_CellDoubleClick);
            this.dgvFileList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRecList_CellEndEdit);
            this.dgvFileList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvRecList_EditingControlShowing);
            this.dgvFileList.SelectionChanged += new System.EventHandler(this.dgvRecList_SelectionChanged);
            this.dgvFileList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvFileList_MouseDown);
            // 
            // colSel
            // 
            this.colSel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSel.HeaderText = "";
            this.colSel.Name = "colSel";
            this.colSel.ReadOnly = true;
            this.colSel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSel.Width = 20;
            // 
            // colFileName
            // 
            this.colFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFileName.FillWeight = 60F;
            this.colFileName.HeaderText = "File name";
            this.colFileName.Name = "colFileName";
            this.colFileName.ReadOnly = true;
            this.colFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSize
            // 
            this.colSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSize.FillWeight = 40F;
            this.colSize.HeaderText = "Size";
            this.colSize.Name = "colSize";
            this.colSize.ReadOnly = true;
            this.colSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDuration
            // 
            this.colDuration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDuration.FillWeight = 20F;
            this.colDuration.HeaderText = "Duration";
            this.colDuration.Name = "colDuration";
            this.colDuration.ReadOnly = true;
            this.colDuration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // meuList
            // 
            this.meuList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiListPlay,
            this.tsmiListConvert,
            this.toolStripSeparator3,
            this.tsmiListRemove,
            this.tsmiListClear,
            this.toolStripSeparator4,
            this.tsmiListRename,
            this.tsmiListOpenFolder});
            this.meuList.Name = "meuList";
            this.meuList.Size = new System.Drawing.Size(137, 232);
            this.meuList.Opening += new System.ComponentModel.CancelEventHandler(this.meuList_Opening);
            // 
            // tsmiListPlay
            // 
            this.tsmiListPlay.BackColor = System.Drawing.Color.White;
            this.tsmiListPlay.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiListPlay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiListPlay.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiListPlay.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiListPlay.HoverImage = null;
            this.tsmiListPlay.Name = "tsmiListPlay";
            this.tsmiListPlay.NormalBackColor = System.Drawing.Color.White;
            this.tsmiListPlay.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiListPlay.NormalImage = null;
            this.tsmiListPlay.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiListPlay.Size = new System.Drawing.Size(138, 36);
            this.tsmiListPlay.Text = "Play";
            // 
            // tsmiListConvert
            // 
            this.tsmiListConvert.BackColor = System.Drawing.Color.White;
            this.tsmiListConvert.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiListConvert.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiListConvert.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiListConvert.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiListConvert.HoverImage = null;
            this.tsmiListConvert.Name = "tsmiListConvert";
            this.tsmiListConvert.NormalBackColor = System.Drawing.Color.White;
            this.tsmiListConvert.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiListConvert.NormalImage = null;
            this.tsmiListConvert.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiListConvert.Size = new System.Drawing.Size(138, 36);
            this.tsmiListConvert.Text = "Convert";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(133, 6);
            // 
            // tsmiListRemove
            // 
            this.tsmiListRemove.BackColor = System.Drawing.Color.White;
            this.tsmiListRemove.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiListRemove.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiListRemove.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiListRemove.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiListRemove.HoverImage = null;
            this.tsmiListRemove.Name = "tsmiListRemove";
            this.tsmiListRemove.NormalBackColor = System.Drawing.Color.White;
            this.tsmiListRemove.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiListRemove.NormalImage = null;
            this.tsmiListRemove.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiListRemove.Size = new System.Drawing.Size(138, 36);
            this.tsmiListRemove.Text = "Remove";
            // 
            // tsmiListClear
            // 
            this.tsmiListClear.BackColor = System.Drawing.Color.White;
            this.tsmiListClear.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiListClear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiListClear.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiListClear.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiListClear.HoverImage = null;
            this.tsmiListClear.Name = "tsmiListClear";
            this.tsmiListClear.NormalBackColor = System.Drawing.Color.White;
            this.tsmiListClear.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiListClear.NormalImage = null;
            this.tsmiListClear.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiListClear.Size = new System.Drawing.Size(138, 36);
            this.tsmiListClear.Text = "Clear";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(133, 6);
            // 
            // tsmiListRename
            // 
            this.tsmiListRename.BackColor = System.Drawing.Color.White;
            this.tsmiListRename.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiListRename.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiListRename.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiListRename.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiListRename.HoverImage = null;
            this.tsmiListRename.Name = "tsmiListRename";
            this.tsmiListRename.NormalBackColor = System.Drawing.Color.White;
            this.tsmiListRename.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiListRename.NormalImage = null;
            this.tsmiListRename.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiListRename.Size = new System.Drawing.Size(138, 36);
            this.tsmiListRename.Text = "Rename";
            // 
            // tsmiListOpenFolder
            // 
            this.tsmiListOpenFolder.BackColor = System.Drawing.Color.White;
            this.tsmiListOpenFolder.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiListOpenFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiListOpenFolder.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiListOpenFolder.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiListOpenFolder.HoverImage = null;
            this.tsmiListOpenFolder.Name = "tsmiListOpenFolder";
            this.tsmiListOpenFolder.NormalBackColor = System.Drawing.Color.White;
            this.tsmiListOpenFolder.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiListOpenFolder.NormalImage = null;
            this.tsmiListOpenFolder.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiListOpenFolder.Size = new System.Drawing.Size(138, 36);
            this.tsmiListOpenFolder.Text = "OpenFolder";
            // 
            // RecordTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Name = "RecordTabPage";
            this.Size = new System.Drawing.Size(1200, 611);
            this.pnlTop.ResumeLayout(false);
            this.meuAudioInput.ResumeLayout(false);
            this.meuRecord.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFileList)).EndInit();
            this.meuList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlList;
        private RoundButton btnRemove;
        private RoundButton btnOpenFolder;
        private RoundButton btnPlay;
        private RoundButton btnConvert;
        private RoundDropDownButton btnAudioInput;
        private RoundSplitButton btnRecord;
        private DataGridViewMain dgvFileList;
        private System.Windows.Forms.ContextMenuStrip meuRecord;
        private ToolStripMenuItemEx tsmiRecRegion;
        private ToolStripMenuItemEx tsmiRecFullscreen;
        private ToolStripMenuItemEx tsmiRecAroundMouse;
        private ToolStripMenuItemEx tsmiRecWebcam;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItemEx tsmiRecAudio;
        private System.Windows.Forms.ContextMenuStrip meuAudioInput;
        private ToolStripMenuItemEx tsmiAudioNone;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItemEx tsmiAudioSysSound;
        private ToolStripMenuItemEx tsmiAudioMicrophone;
        private ToolStripMenuItemEx tsmiAudioSysAndMic;
        private System.Windows.Forms.ContextMenuStrip meuList;
        private ToolStripMenuItemEx tsmiListPlay;
        private ToolStripMenuItemEx tsmiListConvert;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItemEx tsmiListRemove;
        private ToolStripMenuItemEx tsmiListClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItemEx tsmiListRename;
        private ToolStripMenuItemEx tsmiListOpenFolder;
        private DataGridViewSelectStatusColumn colSel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDuration;
    }
}
