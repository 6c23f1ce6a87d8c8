using Zenvitor.VideoDownloadCapture.Controls;

namespace Zenvitor.VideoDownloadCapture {
    partial class AudioEditorForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new Zenvitor.VideoDownloadCapture.Controls.PanelEx();
            this.btnFile = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnEdit = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnTools = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnZoom = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnLoadFile = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.pnlBottom = new Zenvitor.VideoDownloadCapture.Controls.PanelEx();
            this.picPlayTime = new System.Windows.Forms.PictureBox();
            this.picExported = new System.Windows.Forms.PictureBox();
            this.lnkFileExported = new System.Windows.Forms.LinkLabel();
            this.lblStatusProcess = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnExport = new Zenvitor.VideoDownloadCapture.Controls.ImageButton();
            this.lblPlayerPosition = new System.Windows.Forms.Label();
            this.btnPlayAll = new Zenvitor.VideoDownloadCapture.Controls.ImageButton();
            this.btnPlaySelection = new Zenvitor.VideoDownloadCapture.Controls.ImageButton();
            this.btnStop = new Zenvitor.VideoDownloadCapture.Controls.ImageButton();
            this.pnlMiddle = new Zenvitor.VideoDownloadCapture.Controls.PanelEx();
            this.lblExport = new System.Windows.Forms.Label();
            this.chkExportDetail = new Zenvitor.VideoDownloadCapture.Controls.CustomCheckBox();
            this.lblPosition = new System.Windows.Forms.Label();
            this.lblExportSelDuration = new Zenvitor.VideoDownloadCapture.Controls.RoundLabel();
            this.lblEnd = new System.Windows.Forms.Label();
            this.lblExportAllDuration = new Zenvitor.VideoDownloadCapture.Controls.RoundLabel();
            this.lblVSeperator = new System.Windows.Forms.Label();
            this.lblRange = new System.Windows.Forms.Label();
            this.rbtnExportFull = new System.Windows.Forms.RadioButton();
            this.btnZoomOut = new Zenvitor.VideoDownloadCapture.Controls.ImageButton();
            this.rbtnExportSelection = new System.Windows.Forms.RadioButton();
            this.lblFileDuration = new System.Windows.Forms.Label();
            this.btnZoomIn = new Zenvitor.VideoDownloadCapture.Controls.ImageButton();
            this.lblDuration = new System.Windows.Forms.Label();
            this.lblBegin = new System.Windows.Forms.Label();
            this.lblTotalDuration = new Zenvitor.VideoDownloadCapture.Controls.RoundLabel();
            this.lblRangeDuration = new Zenvitor.VideoDownloadCapture.Controls.RoundLabel();
            this.lblRangeEnd = new Zenvitor.VideoDownloadCapture.Controls.RoundLabel();
            this.lblRangeBegin = new Zenvitor.VideoDownloadCapture.Controls.RoundLabel();
            this.lblSelectionDuration = new Zenvitor.VideoDownloadCapture.Controls.RoundLabel();
            this.lblSelectionEnd = new Zenvitor.VideoDownloadCapture.Controls.RoundLabel();
            this.lblSelectionBegin = new Zenvitor.VideoDownloadCapture.Controls.RoundLabel();
            this.lblVisibleRange = new System.Windows.Forms.Label();
            this.lblSelections = new System.Windows.Forms.Label();
            this.picWave = new System.Windows.Forms.PictureBox();
            this.timerNotify = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlWave = new Zenvitor.VideoDownloadCapture.Controls.PanelEx();
            this.menuFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiFileLoad = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiFileSaveAs = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiFileClose = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.menuEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEditCut = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiEditCopy = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiEditInsert = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiEditAppend = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiEditMix = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEditDelSel = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiEditReduceSel = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEditSelAll = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiEditInvert = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.menuTools = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiToolsSilence = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiToolsAppend = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiToolsInsert = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiToolsMix = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiToolsOverwrite = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.menuZoom = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiZoomToSel = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiZoomToFull = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiZoomIn = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiZoomOut = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPlayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExported)).BeginInit();
            this.pnlMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWave)).BeginInit();
            this.pnlWave.SuspendLayout();
            this.menuFile.SuspendLayout();
            this.menuEdit.SuspendLayout();
            this.menuTools.SuspendLayout();
            this.menuZoom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.White;
            this.pnlTop.Controls.Add(this.btnFile);
            this.pnlTop.Controls.Add(this.btnEdit);
            this.pnlTop.Controls.Add(this.btnTools);
            this.pnlTop.Controls.Add(this.btnZoom);
            this.pnlTop.Controls.Add(this.btnLoadFile);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 42);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1020, 40);
            this.pnlTop.TabIndex = 0;
            // 
            // btnFile
            // 
            this.btnFile.AutoWidth = false;
            this.btnFile.BackColor = System.Drawing.Color.Transparent;
            this.btnFile.DownImage = null;
            this.btnFile.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnFile.HoverImage = null;
            this.btnFile.HPadding = 12;
            this.btnFile.ImageSize = new System.Drawing.Size(0, 0);
            this.btnFile.Location = new System.Drawing.Point(612, 7);
            this.btnFile.Name = "btnFile";
            this.btnFile.NormalImage = null;
            this.btnFile.Size = new System.Drawing.Size(89, 26);
            this.btnFile.TabIndex = 5;
            this.btnFile.TextStr = "File";
            this.btnFile.RegionClick += new System.EventHandler(this.btnFile_RegionClick);
            // 
            // btnEdit
            // 
            this.btnEdit.AutoWidth = false;
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.DownImage = null;
            this.btnEdit.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit.HoverImage = null;
            this.btnEdit.HPadding = 12;
            this.btnEdit.ImageSize = new System.Drawing.Size(0, 0);
            this.btnEdit.Location = new System.Drawing.Point(709, 7);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.NormalImage = null;
            this.btnEdit.Size = new System.Drawing.Size(89, 26);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.TextStr = "Edit";
            this.btnEdit.RegionClick += new System.EventHandler(this.btnEdit_RegionClick);
            // 
            // btnTools
            // 
            this.btnTools.AutoWidth = false;
            this.btnTools.BackColor = System.Drawing.Color.Transparent;
            this.btnTools.DownImage = null;
            this.btnTools.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnTools.HoverImage = null;
            this.btnTools.HPadding = 12;
            this.btnTools.ImageSize = new System.Drawing.Size(0, 0);
            this.btnTools.Location = new System.Drawing.Point(806, 7);
            this.btnTools.Name = "btnTools";
            this.btnTools.NormalImage = null;
            this.btnTools.Size = new System.Drawing.Size(89, 26);
            this.btnTools.TabIndex = 3;
            this.btnTools.TextStr = "Tools";
            this.btnTools.RegionClick += new System.EventHandler(this.btnTools_RegionClick);
            // 
            // btnZoom
            // 
            this.btnZoom.AutoWidth = false;
            this.btnZoom.BackColor = System.Drawing.Color.Transparent;
            this.btnZoom.DownImage = null;
            this.btnZoom.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnZoom.HoverImage = null;
            this.btnZoom.HPadding = 12;
            this.btnZoom.ImageSize = new System.Drawing.Size(0, 0);
            this.btnZoom.Location = new System.Drawing.Point(903, 7);
            this.btnZoom.Name = "btnZoom";
            this.btnZoom.NormalImage = null;
            this.btnZoom.Size = new System.Drawing.Size(89, 26);
            this.btnZoom.TabIndex = 1;
            this.btnZoom.TextStr = "Zoom";
            this.btnZoom.RegionClick += new System.EventHandler(this.btnZoom_RegionClick);
            // 
            // btnLoadFile
            // 
            this.btnLoadFile.AutoWidth = false;
            this.btnLoadFile.BackColor = System.Drawing.Color.Transparent;
            this.btnLoadFile.DownImage = null;
            this.btnLoadFile.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnLoadFile.HoverImage = null;
            this.btnLoadFile.HPadding = 20;
            this.btnLoadFile.ImageSize = new System.Drawing.Size(0, 0);
            this.btnLoadFile.Location = new System.Drawing.Point(12, 7);
            this.btnLoadFile.Name = "btnLoadFile";
            this.btnLoadFile.NormalImage = null;
            this.btnLoadFile.Size = new System.Drawing.Size(120, 26);
            this.btnLoadFile.TabIndex = 0;
            this.btnLoadFile.TextStr = "Load file";
            this.btnLoadFile.RegionClick += new System.EventHandler(this.btnLoadFile_RegionClick);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.picPlayTime);
            this.pnlBottom.Controls.Add(this.picExported);
            this.pnlBottom.Controls.Add(this.lnkFileExported);
            this.pnlBottom.Controls.Add(this.lblStatusProcess);
            this.pnlBottom.Controls.Add(this.lblStatus);
            this.pnlBottom.Controls.Add(this.btnExport);
            this.pnlBottom.Controls.Add(this.lblPlayerPosition);
            this.pnlBottom.Controls.Add(this.btnPlayAll);
            this.pnlBottom.Controls.Add(this.btnPlaySelection);
            this.pnlBottom.Controls.Add(this.btnStop);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 632);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1020, 96);
            this.pnlBottom.TabIndex = 1;
            this.pnlBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBottom_Paint);
            // 
            // picPlayTime
            // 
            this.picPlayTime.Location = new System.Drawing.Point(308, 41);
            this.picPlayTime.Name = "picPlayTime";
            this.picPlayTime.Size = new System.Drawing.Size(16, 16);
            this.picPlayTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPlayTime.TabIndex = 149;
            this.picPlayTime.TabStop = false;
            // 
            // picExported
            // 
            this.picExported.Location = new System.Drawing.Point(911, 74);
            this.picExported.Name = "picExported";
            this.picExported.Size = new System.Drawing.Size(16, 16);
            this.picExported.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picExported.TabIndex = 4;
            this.picExported.TabStop = false;
            this.picExported.Visible = false;
            // 
            // lnkFileExported
            // 
            this.lnkFileExported.AutoEllipsis = true;
            this.lnkFileExported.AutoSize = true;
            this.lnkFileExported.Location = new System.Drawing.Point(933, 73);
            this.lnkFileExported.Name = "lnkFileExported";
            this.lnkFileExported.Size = new System.Drawing.Size(74, 15);
            this.lnkFileExported.TabIndex = 3;
            this.lnkFileExported.TabStop = true;
            this.lnkFileExported.Text = "File exported";
            this.lnkFileExported.Visible = false;
            this.lnkFileExported.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkFileExported_LinkClicked);
            this.lnkFileExported.MouseEnter += new System.EventHandler(this.lnkFileExported_MouseEnter);
            this.lnkFileExported.MouseLeave += new System.EventHandler(this.lnkFileExported_MouseLeave);
            // 
            // lblStatusProcess
            // 
            this.lblStatusProcess.AutoSize = true;
            this.lblStatusProcess.Location = new System.Drawing.Point(53, 73);
            this.lblStatusProcess.Name = "lblStatusProcess";
            this.lblStatusProcess.Size = new System.Drawing.Size(23, 15);
            this.lblStatusProcess.TabIndex = 2;
            this.lblStatusProcess.Text = "0%";
            this.lblStatusProcess.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(3, 73);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(39, 15);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Ready";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.SizeChanged += new System.EventHandler(this.lblStatus_SizeChanged);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.Transparent;
            this.btnExport.Enabled = false;
            this.btnExport.ImageDown = null;
            this.btnExport.ImageHover = null;
            this.btnExport.ImageNormal = null;
            this.btnExport.ImageSize = new System.Drawing.Size(46, 46);
            this.btnExport.Location = new System.Drawing.Point(614, 24);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(46, 46);
            this.btnExport.TabIndex = 146;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblPlayerPosition
            // 
            this.lblPlayerPosition.Location = new System.Drawing.Point(324, 36);
            this.lblPlayerPosition.Name = "lblPlayerPosition";
            this.lblPlayerPosition.Size = new System.Drawing.Size(92, 24);
            this.lblPlayerPosition.TabIndex = 7;
            this.lblPlayerPosition.Text = "00:00.000";
            this.lblPlayerPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPlayAll
            // 
            this.btnPlayAll.BackColor = System.Drawing.Color.Transparent;
            this.btnPlayAll.Enabled = false;
            this.btnPlayAll.ImageDown = null;
            this.btnPlayAll.ImageHover = null;
            this.btnPlayAll.ImageNormal = null;
            this.btnPlayAll.ImageSize = new System.Drawing.Size(58, 58);
            this.btnPlayAll.Location = new System.Drawing.Point(480, 18);
            this.btnPlayAll.Name = "btnPlayAll";
            this.btnPlayAll.Size = new System.Drawing.Size(58, 58);
            this.btnPlayAll.TabIndex = 4;
            this.btnPlayAll.Click += new System.EventHandler(this.btnPlayAll_Click);
            // 
            // btnPlaySelection
            // 
            this.btnPlaySelection.BackColor = System.Drawing.Color.Transparent;
            this.btnPlaySelection.Enabled = false;
            this.btnPlaySelection.ImageDown = null;
            this.btnPlaySelection.ImageHover = null;
            this.btnPlaySelection.ImageNormal = null;
            this.btnPlaySelection.ImageSize = new System.Drawing.Size(46, 46);
            this.btnPlaySelection.Location = new System.Drawing.Point(419, 24);
            this.btnPlaySelection.Name = "btnPlaySelection";
            this.btnPlaySelection.Size = new System.Drawing.Size(46, 46);
            this.btnPlaySelection.TabIndex = 7;
            this.btnPlaySelection.Click += new System.EventHandler(this.btnPlaySelection_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.Transparent;
            this.btnStop.Enabled = false;
            this.btnStop.ImageDown = null;
            this.btnStop.ImageHover = null;
            this.btnStop.ImageNormal = null;
            this.btnStop.ImageSize = new System.Drawing.Size(46, 46);
            this.btnStop.Location = new System.Drawing.Point(553, 24);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(46, 46);
            this.btnStop.TabIndex = 6;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.Controls.Add(this.lblExport);
            this.pnlMiddle.Controls.Add(this.chkExportDetail);
            this.pnlMiddle.Controls.Add(this.lblPosition);
            this.pnlMiddle.Controls.Add(this.lblExportSelDuration);
            this.pnlMiddle.Controls.Add(this.lblEnd);
            this.pnlMiddle.Controls.Add(this.lblExportAllDuration);
            this.pnlMiddle.Controls.Add(this.lblVSeperator);
            this.pnlMiddle.Controls.Add(this.lblRange);
            this.pnlMiddle.Controls.Add(this.rbtnExportFull);
            this.pnlMiddle.Controls.Add(this.btnZoomOut);
            this.pnlMiddle.Controls.Add(this.rbtnExportSelection);
            this.pnlMiddle.Controls.Add(this.lblFileDuration);
            this.pnlMiddle.Controls.Add(this.btnZoomIn);
            this.pnlMiddle.Controls.Add(this.lblDuration);
            this.pnlMiddle.Controls.Add(this.lblBegin);
            this.pnlMiddle.Controls.Add(this.lblTotalDuration);
            this.pnlMiddle.Controls.Add(this.lblRangeDuration);
            this.pnlMiddle.Controls.Add(this.lblRangeEnd);
            this.pnlMiddle.Controls.Add(this.lblRangeBegin);
            this.pnlMiddle.Controls.Add(this.lblSelectionDuration);
            this.pnlMiddle.Controls.Add(this.lblSelectionEnd);
            this.pnlMiddle.Controls.Add(this.lblSelectionBegin);
            this.pnlMiddle.Controls.Add(this.lblVisibleRange);
            this.pnlMiddle.Controls.Add(this.lblSelections);
            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMiddle.Enabled = false;
            this.pnlMiddle.Location = new System.Drawing.Point(0, 432);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(1020, 200);
            this.pnlMiddle.TabIndex = 2;
            // 
            // lblExport
            // 
            this.lblExport.AutoSize = true;
            this.lblExport.Location = new System.Drawing.Point(608, 20);
            this.lblExport.Name = "lblExport";
            this.lblExport.Size = new System.Drawing.Size(43, 15);
            this.lblExport.TabIndex = 153;
            this.lblExport.Text = "Export:";
            // 
            // chkExportDetail
            // 
            this.chkExportDetail.BackColor = System.Drawing.Color.Transparent;
            this.chkExportDetail.Checked = true;
            this.chkExportDetail.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkExportDetail.Location = new System.Drawing.Point(708, 142);
            this.chkExportDetail.Name = "chkExportDetail";
            this.chkExportDetail.Size = new System.Drawing.Size(284, 24);
            this.chkExportDetail.TabIndex = 152;
            this.chkExportDetail.TextStr = "Show details";
            this.chkExportDetail.TooltipText = "";
            this.chkExportDetail.UseVisualStyleBackColor = true;
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(22, 20);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(53, 15);
            this.lblPosition.TabIndex = 150;
            this.lblPosition.Text = "Position:";
            // 
            // lblExportSelDuration
            // 
            this.lblExportSelDuration.BackColor = System.Drawing.Color.Transparent;
            this.lblExportSelDuration.Enabled = false;
            this.lblExportSelDuration.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lblExportSelDuration.Location = new System.Drawing.Point(827, 100);
            this.lblExportSelDuration.Name = "lblExportSelDuration";
            this.lblExportSelDuration.Size = new System.Drawing.Size(108, 22);
            this.lblExportSelDuration.TabIndex = 151;
            // 
            // lblEnd
            // 
            this.lblEnd.Location = new System.Drawing.Point(260, 92);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(108, 24);
            this.lblEnd.TabIndex = 26;
            this.lblEnd.Text = "End";
            this.lblEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExportAllDuration
            // 
            this.lblExportAllDuration.BackColor = System.Drawing.Color.Transparent;
            this.lblExportAllDuration.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lblExportAllDuration.Location = new System.Drawing.Point(827, 58);
            this.lblExportAllDuration.Name = "lblExportAllDuration";
            this.lblExportAllDuration.Size = new System.Drawing.Size(108, 22);
            this.lblExportAllDuration.TabIndex = 150;
            // 
            // lblVSeperator
            // 
            this.lblVSeperator.BackColor = System.Drawing.SystemColors.Control;
            this.lblVSeperator.Location = new System.Drawing.Point(572, 26);
            this.lblVSeperator.Name = "lblVSeperator";
            this.lblVSeperator.Size = new System.Drawing.Size(1, 152);
            this.lblVSeperator.TabIndex = 149;
            // 
            // lblRange
            // 
            this.lblRange.Location = new System.Drawing.Point(608, 58);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(92, 24);
            this.lblRange.TabIndex = 149;
            this.lblRange.Text = "Range:";
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbtnExportFull
            // 
            this.rbtnExportFull.AutoSize = true;
            this.rbtnExportFull.BackColor = System.Drawing.Color.Transparent;
            this.rbtnExportFull.Checked = true;
            this.rbtnExportFull.Cursor = System.Windows.Forms.Cursors.Default;
            this.rbtnExportFull.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtnExportFull.Location = new System.Drawing.Point(708, 58);
            this.rbtnExportFull.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rbtnExportFull.Name = "rbtnExportFull";
            this.rbtnExportFull.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rbtnExportFull.Size = new System.Drawing.Size(39, 19);
            this.rbtnExportFull.TabIndex = 9;
            this.rbtnExportFull.TabStop = true;
            this.rbtnExportFull.Text = "All";
            this.rbtnExportFull.UseVisualStyleBackColor = false;
            this.rbtnExportFull.CheckedChanged += new System.EventHandler(this.rbtnExportFull_CheckedChanged);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.btnZoomOut.ImageDown = null;
            this.btnZoomOut.ImageHover = null;
            this.btnZoomOut.ImageNormal = null;
            this.btnZoomOut.ImageSize = new System.Drawing.Size(18, 18);
            this.btnZoomOut.Location = new System.Drawing.Point(513, 161);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(18, 18);
            this.btnZoomOut.TabIndex = 24;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // rbtnExportSelection
            // 
            this.rbtnExportSelection.AutoSize = true;
            this.rbtnExportSelection.BackColor = System.Drawing.Color.Transparent;
            this.rbtnExportSelection.Cursor = System.Windows.Forms.Cursors.Default;
            this.rbtnExportSelection.Enabled = false;
            this.rbtnExportSelection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtnExportSelection.Location = new System.Drawing.Point(708, 100);
            this.rbtnExportSelection.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rbtnExportSelection.Name = "rbtnExportSelection";
            this.rbtnExportSelection.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rbtnExportSelection.Size = new System.Drawing.Size(73, 19);
            this.rbtnExportSelection.TabIndex = 10;
            this.rbtnExportSelection.Text = "Selection";
            this.rbtnExportSelection.UseVisualStyleBackColor = false;
            this.rbtnExportSelection.CheckedChanged += new System.EventHandler(this.rbtnExportSelection_CheckedChanged);
            // 
            // lblFileDuration
            // 
            this.lblFileDuration.Location = new System.Drawing.Point(22, 58);
            this.lblFileDuration.Name = "lblFileDuration";
            this.lblFileDuration.Size = new System.Drawing.Size(92, 24);
            this.lblFileDuration.TabIndex = 25;
            this.lblFileDuration.Text = "File duration:";
            this.lblFileDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.BackColor = System.Drawing.Color.Transparent;
            this.btnZoomIn.ImageDown = null;
            this.btnZoomIn.ImageHover = null;
            this.btnZoomIn.ImageNormal = null;
            this.btnZoomIn.ImageSize = new System.Drawing.Size(18, 18);
            this.btnZoomIn.Location = new System.Drawing.Point(513, 127);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(18, 18);
            this.btnZoomIn.TabIndex = 23;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // lblDuration
            // 
            this.lblDuration.Location = new System.Drawing.Point(392, 92);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(108, 24);
            this.lblDuration.TabIndex = 22;
            this.lblDuration.Text = "Duration";
            this.lblDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // lblBegin
            // 
            this.lblBegin.Location = new System.Drawing.Point(128, 92);
            this.lblBegin.Name = "lblBegin";
            this.lblBegin.Size = new System.Drawing.Size(108, 24);
            this.lblBegin.TabIndex = 20;
            this.lblBegin.Text = "Begin";
            this.lblBegin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalDuration
            // 
            this.lblTotalDuration.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalDuration.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lblTotalDuration.Location = new System.Drawing.Point(128, 58);
            this.lblTotalDuration.Name = "lblTotalDuration";
            this.lblTotalDuration.Size = new System.Drawing.Size(108, 22);
            this.lblTotalDuration.TabIndex = 21;
            // 
            // lblRangeDuration
            // 
            this.lblRangeDuration.BackColor = System.Drawing.Color.Transparent;
            this.lblRangeDuration.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lblRangeDuration.Location = new System.Drawing.Point(392, 160);
            this.lblRangeDuration.Name = "lblRangeDuration";
            this.lblRangeDuration.Size = new System.Drawing.Size(108, 22);
            this.lblRangeDuration.TabIndex = 19;
            // 
            // lblRangeEnd
            // 
            this.lblRangeEnd.BackColor = System.Drawing.Color.Transparent;
            this.lblRangeEnd.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lblRangeEnd.Location = new System.Drawing.Point(260, 160);
            this.lblRangeEnd.Name = "lblRangeEnd";
            this.lblRangeEnd.Size = new System.Drawing.Size(108, 22);
            this.lblRangeEnd.TabIndex = 18;
            // 
            // lblRangeBegin
            // 
            this.lblRangeBegin.BackColor = System.Drawing.Color.Transparent;
            this.lblRangeBegin.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lblRangeBegin.Location = new System.Drawing.Point(128, 160);
            this.lblRangeBegin.Name = "lblRangeBegin";
            this.lblRangeBegin.Size = new System.Drawing.Size(108, 22);
            this.lblRangeBegin.TabIndex = 17;
            // 
            // lblSelectionDuration
            // 
            this.lblSelectionDuration.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectionDuration.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lblSelectionDuration.Location = new System.Drawing.Point(392, 126);
            this.lblSelectionDuration.Name = "lblSelectionDuration";
            this.lblSelectionDuration.Size = new System.Drawing.Size(108, 22);
            this.lblSelectionDuration.TabIndex = 16;
            // 
            // lblSelectionEnd
            // 
            this.lblSelectionEnd.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectionEnd.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lblSelectionEnd.Location = new System.Drawing.Point(260, 126);
            this.lblSelectionEnd.Name = "lblSelectionEnd";
            this.lblSelectionEnd.Size = new System.Drawing.Size(108, 22);
            this.lblSelectionEnd.TabIndex = 15;
            // 
            // lblSelectionBegin
            // 
            this.lblSelectionBegin.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectionBegin.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lblSelectionBegin.Location = new System.Drawing.Point(128, 126);
            this.lblSelectionBegin.Name = "lblSelectionBegin";
            this.lblSelectionBegin.Size = new System.Drawing.Size(108, 22);
            this.lblSelectionBegin.TabIndex = 14;
            // 
            // lblVisibleRange
            // 
            this.lblVisibleRange.Location = new System.Drawing.Point(22, 160);
            this.lblVisibleRange.Name = "lblVisibleRange";
            this.lblVisibleRange.Size = new System.Drawing.Size(92, 24);
            this.lblVisibleRange.TabIndex = 13;
            this.lblVisibleRange.Text = "Visible range:";
            this.lblVisibleRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSelections
            // 
            this.lblSelections.Location = new System.Drawing.Point(22, 126);
            this.lblSelections.Name = "lblSelections";
            this.lblSelections.Size = new System.Drawing.Size(92, 24);
            this.lblSelections.TabIndex = 12;
            this.lblSelections.Text = "Selections:";
            this.lblSelections.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picWave
            // 
            this.picWave.BackColor = System.Drawing.Color.Black;
            this.picWave.Enabled = false;
            this.picWave.Location = new System.Drawing.Point(0, 0);
            this.picWave.Name = "picWave";
            this.picWave.Size = new System.Drawing.Size(1020, 350);
            this.picWave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picWave.TabIndex = 0;
            this.picWave.TabStop = false;
            // 
            // timerNotify
            // 
            this.timerNotify.Interval = 250;
            this.timerNotify.Tick += new System.EventHandler(this.timerNotify_Tick);
            // 
            // pnlWave
            // 
            this.pnlWave.Controls.Add(this.picWave);
            this.pnlWave.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWave.Location = new System.Drawing.Point(0, 82);
            this.pnlWave.Name = "pnlWave";
            this.pnlWave.Size = new System.Drawing.Size(1020, 350);
            this.pnlWave.TabIndex = 3;
            // 
            // menuFile
            // 
            this.menuFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFileLoad,
            this.tsmiFileSaveAs,
            this.tsmiFileClose});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(126, 88);
            // 
            // tsmiFileLoad
            // 
            this.tsmiFileLoad.BackColor = System.Drawing.Color.White;
            this.tsmiFileLoad.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiFileLoad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiFileLoad.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiFileLoad.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiFileLoad.HoverImage = null;
            this.tsmiFileLoad.Name = "tsmiFileLoad";
            this.tsmiFileLoad.NormalBackColor = System.Drawing.Color.White;
            this.tsmiFileLoad.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiFileLoad.NormalImage = null;
            this.tsmiFileLoad.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiFileLoad.Size = new System.Drawing.Size(125, 28);
            this.tsmiFileLoad.Text = "Load file";
            // 
            // tsmiFileSaveAs
            // 
            this.tsmiFileSaveAs.BackColor = System.Drawing.Color.White;
            this.tsmiFileSaveAs.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiFileSaveAs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiFileSaveAs.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiFileSaveAs.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiFileSaveAs.HoverImage = null;
            this.tsmiFileSaveAs.Name = "tsmiFileSaveAs";
            this.tsmiFileSaveAs.NormalBackColor = System.Drawing.Color.White;
            this.tsmiFileSaveAs.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiFileSaveAs.NormalImage = null;
            this.tsmiFileSaveAs.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiFileSaveAs.Size = new System.Drawing.Size(125, 28);
            this.tsmiFileSaveAs.Text = "Save as";
            // 
            // tsmiFileClose
            // 
            this.tsmiFileClose.BackColor = System.Drawing.Color.White;
            this.tsmiFileClose.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiFileClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiFileClose.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiFileClose.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiFileClose.HoverImage = null;
            this.tsmiFileClose.Name = "tsmiFileClose";
            this.tsmiFileClose.NormalBackColor = System.Drawing.Color.White;
            this.tsmiFileClose.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiFileClose.NormalImage = null;
            this.tsmiFileClose.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiFileClose.Size = new System.Drawing.Size(125, 28);
            this.tsmiFileClose.Text = "Close";
            // 
            // menuEdit
            // 
            this.menuEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEditCut,
            this.tsmiEditCopy,
            this.tsmiEditInsert,
            this.tsmiEditAppend,
            this.tsmiEditMix,
            this.toolStripSeparator1,
            this.tsmiEditDelSel,
            this.tsmiEditReduceSel,
            this.toolStripSeparator2,
            this.tsmiEditSelAll,
            this.tsmiEditInvert});
            this.menuEdit.Name = "menuEdit";
            this.menuEdit.Size = new System.Drawing.Size(215, 268);
            // 
            // tsmiEditCut
            // 
            this.tsmiEditCut.BackColor = System.Drawing.Color.White;
            this.tsmiEditCut.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiEditCut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditCut.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiEditCut.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiEditCut.HoverImage = null;
            this.tsmiEditCut.Name = "tsmiEditCut";
            this.tsmiEditCut.NormalBackColor = System.Drawing.Color.White;
            this.tsmiEditCut.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditCut.NormalImage = null;
            this.tsmiEditCut.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiEditCut.Size = new System.Drawing.Size(214, 28);
            this.tsmiEditCut.Text = "Cut";
            // 
            // tsmiEditCopy
            // 
            this.tsmiEditCopy.BackColor = System.Drawing.Color.White;
            this.tsmiEditCopy.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiEditCopy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditCopy.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiEditCopy.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiEditCopy.HoverImage = null;
            this.tsmiEditCopy.Name = "tsmiEditCopy";
            this.tsmiEditCopy.NormalBackColor = System.Drawing.Color.White;
            this.tsmiEditCopy.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditCopy.NormalImage = null;
            this.tsmiEditCopy.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiEditCopy.Size = new System.Drawing.Size(214, 28);
            this.tsmiEditCopy.Text = "Copy";
            // 
            // tsmiEditInsert
            // 
            this.tsmiEditInsert.BackColor = System.Drawing.Color.White;
            this.tsmiEditInsert.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiEditInsert.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditInsert.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiEditInsert.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiEditInsert.HoverImage = null;
            this.tsmiEditInsert.Name = "tsmiEditInsert";
            this.tsmiEditInsert.NormalBackColor = System.Drawing.Color.White;
            this.tsmiEditInsert.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditInsert.NormalImage = null;
            this.tsmiEditInsert.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiEditInsert.Size = new System.Drawing.Size(214, 28);
            this.tsmiEditInsert.Text = "Paste in \'Append\' mode";
            // 
            // tsmiEditAppend
            // 
            this.tsmiEditAppend.BackColor = System.Drawing.Color.White;
            this.tsmiEditAppend.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiEditAppend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditAppend.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiEditAppend.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiEditAppend.HoverImage = null;
            this.tsmiEditAppend.Name = "tsmiEditAppend";
            this.tsmiEditAppend.NormalBackColor = System.Drawing.Color.White;
            this.tsmiEditAppend.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditAppend.NormalImage = null;
            this.tsmiEditAppend.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiEditAppend.Size = new System.Drawing.Size(214, 28);
            this.tsmiEditAppend.Text = "Paste in \'Insert\' mode";
            // 
            // tsmiEditMix
            // 
            this.tsmiEditMix.BackColor = System.Drawing.Color.White;
            this.tsmiEditMix.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiEditMix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditMix.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiEditMix.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiEditMix.HoverImage = null;
            this.tsmiEditMix.Name = "tsmiEditMix";
            this.tsmiEditMix.NormalBackColor = System.Drawing.Color.White;
            this.tsmiEditMix.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditMix.NormalImage = null;
            this.tsmiEditMix.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiEditMix.Size = new System.Drawing.Size(214, 28);
            this.tsmiEditMix.Text = "Paste in \'Mix\' mode";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(211, 6);
            // 
            // tsmiEditDelSel
            // 
            this.tsmiEditDelSel.BackColor = System.Drawing.Color.White;
            this.tsmiEditDelSel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiEditDelSel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditDelSel.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiEditDelSel.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiEditDelSel.HoverImage = null;
            this.tsmiEditDelSel.Name = "tsmiEditDelSel";
            this.tsmiEditDelSel.NormalBackColor = System.Drawing.Color.White;
            this.tsmiEditDelSel.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditDelSel.NormalImage = null;
            this.tsmiEditDelSel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiEditDelSel.Size = new System.Drawing.Size(214, 28);
            this.tsmiEditDelSel.Text = "Delete selection";
            // 
            // tsmiEditReduceSel
            // 
            this.tsmiEditReduceSel.BackColor = System.Drawing.Color.White;
            this.tsmiEditReduceSel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiEditReduceSel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditReduceSel.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiEditReduceSel.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiEditReduceSel.HoverImage = null;
            this.tsmiEditReduceSel.Name = "tsmiEditReduceSel";
            this.tsmiEditReduceSel.NormalBackColor = System.Drawing.Color.White;
            this.tsmiEditReduceSel.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditReduceSel.NormalImage = null;
            this.tsmiEditReduceSel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiEditReduceSel.Size = new System.Drawing.Size(214, 28);
            this.tsmiEditReduceSel.Text = "Reduce to selection";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(211, 6);
            // 
            // tsmiEditSelAll
            // 
            this.tsmiEditSelAll.BackColor = System.Drawing.Color.White;
            this.tsmiEditSelAll.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiEditSelAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditSelAll.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiEditSelAll.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiEditSelAll.HoverImage = null;
            this.tsmiEditSelAll.Name = "tsmiEditSelAll";
            this.tsmiEditSelAll.NormalBackColor = System.Drawing.Color.White;
            this.tsmiEditSelAll.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditSelAll.NormalImage = null;
            this.tsmiEditSelAll.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiEditSelAll.Size = new System.Drawing.Size(214, 28);
            this.tsmiEditSelAll.Text = "Select all";
            // 
            // tsmiEditInvert
            // 
            this.tsmiEditInvert.BackColor = System.Drawing.Color.White;
            this.tsmiEditInvert.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiEditInvert.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditInvert.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiEditInvert.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiEditInvert.HoverImage = null;
            this.tsmiEditInvert.Name = "tsmiEditInvert";
            this.tsmiEditInvert.NormalBackColor = System.Drawing.Color.White;
            this.tsmiEditInvert.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiEditInvert.NormalImage = null;
            this.tsmiEditInvert.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiEditInvert.Size = new System.Drawing.Size(214, 28);
            this.tsmiEditInvert.Text = "Invert selection";
            // 
            // menuTools
            // 
            this.menuTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiToolsSilence,
            this.toolStripSeparator3,
            this.tsmiToolsAppend,
            this.tsmiToolsInsert,
            this.tsmiToolsMix,
            this.tsmiToolsOverwrite});
            this.menuTools.Name = "menuTools";
            this.menuTools.Size = new System.Drawing.Size(220, 150);
            // 
            // tsmiToolsSilence
            // 
            this.tsmiToolsSilence.BackColor = System.Drawing.Color.White;
            this.tsmiToolsSilence.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiToolsSilence.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiToolsSilence.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiToolsSilence.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiToolsSilence.HoverImage = null;
            this.tsmiToolsSilence.Name = "tsmiToolsSilence";
            this.tsmiToolsSilence.NormalBackColor = System.Drawing.Color.White;
            this.tsmiToolsSilence.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiToolsSilence.NormalImage = null;
            this.tsmiToolsSilence.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiToolsSilence.Size = new System.Drawing.Size(219, 28);
            this.tsmiToolsSilence.Text = "Insert silence";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(216, 6);
            // 
            // tsmiToolsAppend
            // 
            this.tsmiToolsAppend.BackColor = System.Drawing.Color.White;
            this.tsmiToolsAppend.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiToolsAppend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiToolsAppend.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiToolsAppend.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiToolsAppend.HoverImage = null;
            this.tsmiToolsAppend.Name = "tsmiToolsAppend";
            this.tsmiToolsAppend.NormalBackColor = System.Drawing.Color.White;
            this.tsmiToolsAppend.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiToolsAppend.NormalImage = null;
            this.tsmiToolsAppend.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiToolsAppend.Size = new System.Drawing.Size(219, 28);
            this.tsmiToolsAppend.Text = "Append sound file";
            // 
            // tsmiToolsInsert
            // 
            this.tsmiToolsInsert.BackColor = System.Drawing.Color.White;
            this.tsmiToolsInsert.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiToolsInsert.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiToolsInsert.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiToolsInsert.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiToolsInsert.HoverImage = null;
            this.tsmiToolsInsert.Name = "tsmiToolsInsert";
            this.tsmiToolsInsert.NormalBackColor = System.Drawing.Color.White;
            this.tsmiToolsInsert.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiToolsInsert.NormalImage = null;
            this.tsmiToolsInsert.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiToolsInsert.Size = new System.Drawing.Size(219, 28);
            this.tsmiToolsInsert.Text = "Insert sound file";
            // 
            // tsmiToolsMix
            // 
            this.tsmiToolsMix.BackColor = System.Drawing.Color.White;
            this.tsmiToolsMix.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiToolsMix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiToolsMix.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiToolsMix.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiToolsMix.HoverImage = null;
            this.tsmiToolsMix.Name = "tsmiToolsMix";
            this.tsmiToolsMix.NormalBackColor = System.Drawing.Color.White;
            this.tsmiToolsMix.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiToolsMix.NormalImage = null;
            this.tsmiToolsMix.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiToolsMix.Size = new System.Drawing.Size(219, 28);
            this.tsmiToolsMix.Text = "Mix sound file";
            // 
            // tsmiToolsOverwrite
            // 
            this.tsmiToolsOverwrite.BackColor = System.Drawing.Color.White;
            this.tsmiToolsOverwrite.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiToolsOverwrite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiToolsOverwrite.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiToolsOverwrite.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiToolsOverwrite.HoverImage = null;
            this.tsmiToolsOverwrite.Name = "tsmiToolsOverwrite";
            this.tsmiToolsOverwrite.NormalBackColor = System.Drawing.Color.White;
            this.tsmiToolsOverwrite.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiToolsOverwrite.NormalImage = null;
            this.tsmiToolsOverwrite.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiToolsOverwrite.Size = new System.Drawing.Size(219, 28);
            this.tsmiToolsOverwrite.Text = "Overwrite with sound file";
            // 
            // menuZoom
            // 
            this.menuZoom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiZoomToSel,
            this.tsmiZoomToFull,
            this.toolStripSeparator4,
            this.tsmiZoomIn,
            this.tsmiZoomOut});
            this.menuZoom.Name = "menuZoom";
            this.menuZoom.Size = new System.Drawing.Size(181, 122);
            // 
            // tsmiZoomToSel
            // 
            this.tsmiZoomToSel.BackColor = System.Drawing.Color.White;
            this.tsmiZoomToSel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiZoomToSel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiZoomToSel.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiZoomToSel.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiZoomToSel.HoverImage = null;
            this.tsmiZoomToSel.Name = "tsmiZoomToSel";
            this.tsmiZoomToSel.NormalBackColor = System.Drawing.Color.White;
            this.tsmiZoomToSel.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiZoomToSel.NormalImage = null;
            this.tsmiZoomToSel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiZoomToSel.Size = new System.Drawing.Size(180, 28);
            this.tsmiZoomToSel.Text = "Zoom to selection";
            // 
            // tsmiZoomToFull
            // 
            this.tsmiZoomToFull.BackColor = System.Drawing.Color.White;
            this.tsmiZoomToFull.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiZoomToFull.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiZoomToFull.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiZoomToFull.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiZoomToFull.HoverImage = null;
            this.tsmiZoomToFull.Name = "tsmiZoomToFull";
            this.tsmiZoomToFull.NormalBackColor = System.Drawing.Color.White;
            this.tsmiZoomToFull.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiZoomToFull.NormalImage = null;
            this.tsmiZoomToFull.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiZoomToFull.Size = new System.Drawing.Size(180, 28);
            this.tsmiZoomToFull.Text = "Zoom to full wave";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(177, 6);
            // 
            // tsmiZoomIn
            // 
            this.tsmiZoomIn.BackColor = System.Drawing.Color.White;
            this.tsmiZoomIn.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiZoomIn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiZoomIn.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiZoomIn.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiZoomIn.HoverImage = null;
            this.tsmiZoomIn.Name = "tsmiZoomIn";
            this.tsmiZoomIn.NormalBackColor = System.Drawing.Color.White;
            this.tsmiZoomIn.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiZoomIn.NormalImage = null;
            this.tsmiZoomIn.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiZoomIn.Size = new System.Drawing.Size(180, 28);
            this.tsmiZoomIn.Text = "Zoom in";
            // 
            // tsmiZoomOut
            // 
            this.tsmiZoomOut.BackColor = System.Drawing.Color.White;
            this.tsmiZoomOut.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiZoomOut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiZoomOut.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiZoomOut.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiZoomOut.HoverImage = null;
            this.tsmiZoomOut.Name = "tsmiZoomOut";
            this.tsmiZoomOut.NormalBackColor = System.Drawing.Color.White;
            this.tsmiZoomOut.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiZoomOut.NormalImage = null;
            this.tsmiZoomOut.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.tsmiZoomOut.Size = new System.Drawing.Size(180, 28);
            this.tsmiZoomOut.Text = "Zoom out";
            // 
            // AudioEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1020, 728);
            this.Controls.Add(this.pnlMiddle);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlWave);
            this.Controls.Add(this.pnlTop);
            this.HeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.HeaderHeight = 42;
            this.Name = "AudioEditorForm";
            this.Padding = new System.Windows.Forms.Padding(0, 42, 0, 0);
            this.ShowHeader = true;
            this.ShowTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Audio Editor";
            this.TitleAlign = Zenvitor.VideoDownloadCapture.FrameForm.TextAlign.Center;
            this.TitleLeftSpacing = 24;
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPlayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExported)).EndInit();
            this.pnlMiddle.ResumeLayout(false);
            this.pnlMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWave)).EndInit();
            this.pnlWave.ResumeLayout(false);
            this.menuFile.ResumeLayout(false);
            this.menuEdit.ResumeLayout(false);
            this.menuTools.ResumeLayout(false);
            this.menuZoom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Zenvitor.VideoDownloadCapture.Controls.PanelEx pnlTop;
        private Zenvitor.VideoDownloadCapture.Controls.PanelEx pnlBottom;
        private Zenvitor.VideoDownloadCapture.Controls.PanelEx pnlMiddle;
        private Zenvitor.VideoDownloadCapture.Controls.ImageButton btnZoomOut;
        private Zenvitor.VideoDownloadCapture.Controls.ImageButton btnZoomIn;
        internal System.Windows.Forms.Label lblDuration;
        internal Zenvitor.VideoDownloadCapture.Controls.RoundLabel lblTotalDuration;
        internal System.Windows.Forms.Label lblBegin;
        internal Zenvitor.VideoDownloadCapture.Controls.RoundLabel lblRangeDuration;
        internal Zenvitor.VideoDownloadCapture.Controls.RoundLabel lblRangeEnd;
        internal Zenvitor.VideoDownloadCapture.Controls.RoundLabel lblRangeBegin;
        internal Zenvitor.VideoDownloadCapture.Controls.RoundLabel lblSelectionDuration;
        internal Zenvitor.VideoDownloadCapture.Controls.RoundLabel lblSelectionEnd;
        internal Zenvitor.VideoDownloadCapture.Controls.RoundLabel lblSelectionBegin;
        internal System.Windows.Forms.Label lblVisibleRange;
        internal System.Windows.Forms.Label lblSelections;
        internal Zenvitor.VideoDownloadCapture.Controls.ImageButton btnStop;
        internal Zenvitor.VideoDownloadCapture.Controls.ImageButton btnPlaySelection;
        internal System.Windows.Forms.Label lblPlayerPosition;
        internal Zenvitor.VideoDownloadCapture.Controls.ImageButton btnPlayAll;
        internal System.Windows.Forms.Label lblRange;
        internal Zenvitor.VideoDownloadCapture.Controls.ImageButton btnExport;
        public System.Windows.Forms.RadioButton rbtnExportFull;
        public System.Windows.Forms.RadioButton rbtnExportSelection;
        internal System.Windows.Forms.Label lblEnd;
        internal System.Windows.Forms.Label lblFileDuration;
        private System.Windows.Forms.Label lblStatus;
        private System.Drawing.Color seperatorColor = System.Drawing.Color.FromArgb(226, 226, 226);
        private System.Windows.Forms.Label lblStatusProcess;
        private System.Windows.Forms.LinkLabel lnkFileExported;
        private CustomCheckBox chkExportDetail;
        private Zenvitor.VideoDownloadCapture.Controls.RoundLabel lblExportSelDuration;
        private Zenvitor.VideoDownloadCapture.Controls.RoundLabel lblExportAllDuration;
        private System.Windows.Forms.PictureBox picWave;
        private System.Windows.Forms.PictureBox picExported;
        private System.Windows.Forms.Timer timerNotify;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblVSeperator;
        internal System.Windows.Forms.Label lblExport;
        internal System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.PictureBox picPlayTime;
        private Zenvitor.VideoDownloadCapture.Controls.PanelEx pnlWave;
        private Zenvitor.VideoDownloadCapture.Controls.RoundButton btnFile;
        private Zenvitor.VideoDownloadCapture.Controls.RoundButton btnEdit;
        private Zenvitor.VideoDownloadCapture.Controls.RoundButton btnTools;
        private Zenvitor.VideoDownloadCapture.Controls.RoundButton btnZoom;
        private Zenvitor.VideoDownloadCapture.Controls.RoundButton btnLoadFile;
        private System.Windows.Forms.ContextMenuStrip menuFile;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiFileLoad;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiFileSaveAs;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiFileClose;
        private System.Windows.Forms.ContextMenuStrip menuEdit;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiEditCut;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiEditCopy;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiEditInsert;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiEditAppend;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiEditMix;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiEditDelSel;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiEditReduceSel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiEditSelAll;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiEditInvert;
        private System.Windows.Forms.ContextMenuStrip menuTools;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiToolsSilence;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiToolsAppend;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiToolsInsert;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiToolsMix;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiToolsOverwrite;
        private System.Windows.Forms.ContextMenuStrip menuZoom;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiZoomToSel;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiZoomToFull;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiZoomIn;
        private Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx tsmiZoomOut;
    }
}
