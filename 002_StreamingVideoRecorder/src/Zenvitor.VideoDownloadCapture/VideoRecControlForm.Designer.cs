using Zenvitor.Utils.ScreenRecorder.Controls;

namespace Zenvitor.VideoDownloadCapture
{
    public partial class VideoRecControlForm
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
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this.tsRecCtrlRight = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripEx();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnWebcams = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripSplitButtonEx();
            this.tsbtnEdit = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx();
            this.pnlVolume = new System.Windows.Forms.Panel();
            this.tkbMicrophone = new Zenvitor.Utils.ScreenRecorder.Controls.VVolumeBar();
            this.tkbSystemSound = new Zenvitor.Utils.ScreenRecorder.Controls.VVolumeBar();
            this.pnlPicbox = new System.Windows.Forms.Panel();
            this.picVuMeter = new System.Windows.Forms.PictureBox();
            this.tsRecCtrlLeft = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripEx();
            this.tsbtnPause = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnStop = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlEditTri = new System.Windows.Forms.Panel();
            this.picEditOperTri = new System.Windows.Forms.PictureBox();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.pnlEditCfg = new System.Windows.Forms.Panel();
            this.tsEditCfg = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripEx();
            this.tsbtnEditCfgThin = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditCfgMiddle = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditCfgThick = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tslblA = new System.Windows.Forms.ToolStripLabel();
            this.tscboFontSize = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripNumberComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsColorEditCfg = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripColorBox();
            this.pnlEditCfgTri = new System.Windows.Forms.Panel();
            this.picEditCfgTri = new System.Windows.Forms.PictureBox();
            this.pnlEditOper = new System.Windows.Forms.Panel();
            this.tsEditOper = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripEx();
            this.tsbtnEditRect = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditEllipse = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditLine = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditArrow = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditBrush = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditHighlighter = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditText = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnEditUndo = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx();
            this.tsbtnEditClear = new Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx();
            this.pnlToolbar.SuspendLayout();
            this.tsRecCtrlRight.SuspendLayout();
            this.pnlVolume.SuspendLayout();
            this.pnlPicbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVuMeter)).BeginInit();
            this.tsRecCtrlLeft.SuspendLayout();
            this.pnlEditTri.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEditOperTri)).BeginInit();
            this.pnlEdit.SuspendLayout();
            this.pnlEditCfg.SuspendLayout();
            this.tsEditCfg.SuspendLayout();
            this.pnlEditCfgTri.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEditCfgTri)).BeginInit();
            this.pnlEditOper.SuspendLayout();
            this.tsEditOper.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlToolbar
            //
            this.pnlToolbar.BackColor = System.Drawing.Color.White;
            this.pnlToolbar.Controls.Add(this.tsRecCtrlRight);
            this.pnlToolbar.Controls.Add(this.pnlVolume);
            this.pnlToolbar.Controls.Add(this.pnlPicbox);
            this.pnlToolbar.Controls.Add(this.tsRecCtrlLeft);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolbar.Location = new System.Drawing.Point(0, 36);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.pnlToolbar.Size = new System.Drawing.Size(360, 48);
            this.pnlToolbar.TabIndex = 3;
            //
            // tsRecCtrlRight
            //
            this.tsRecCtrlRight.BackColor = System.Drawing.Color.White;
            this.tsRecCtrlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsRecCtrlRight.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsRecCtrlRight.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsRecCtrlRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripSeparator1, this.tsbtnWebcams, this.tsbtnEdit});
            this.tsRecCtrlRight.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsRecCtrlRight.Location = new System.Drawing.Point(242, 0);
            this.tsRecCtrlRight.Name = "tsRecCtrlRight";
            this.tsRecCtrlRight.Padding = new System.Windows.Forms.Padding(2, 6, 1, 6);
            this.tsRecCtrlRight.Size = new System.Drawing.Size(117, 48);
            this.tsRecCtrlRight.TabIndex = 3;
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 36);
            //
            // tsbtnWebcams
            //
            this.tsbtnWebcams.AutoSize = false;
            this.tsbtnWebcams.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnWebcams.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnWebcams.DownImage = null;
            this.tsbtnWebcams.DropDownButtonWidth = 16;
            this.tsbtnWebcams.HoverImage = null;
            this.tsbtnWebcams.Image = null;
            this.tsbtnWebcams.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWebcams.Margin = new System.Windows.Forms.Padding(0, 1, 0, 10);
            this.tsbtnWebcams.Name = "tsbtnWebcams";
            this.tsbtnWebcams.NormalImage = null;
            this.tsbtnWebcams.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tsbtnWebcams.Size = new System.Drawing.Size(56, 40);
            this.tsbtnWebcams.Text = "Webcams";
            this.tsbtnWebcams.ButtonClick += new System.EventHandler(this.tsbtnWebcams_ButtonClick);
            //
            // tsbtnEdit
            //
            this.tsbtnEdit.AutoSize = false;
            this.tsbtnEdit.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEdit.DownImage = null;
            this.tsbtnEdit.HoverImage = null;
            this.tsbtnEdit.Image = null;
            this.tsbtnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEdit.Margin = new System.Windows.Forms.Padding(0, 1, 2, 10);
            this.tsbtnEdit.Name = "tsbtnEdit";
            this.tsbtnEdit.NormalImage = null;
            this.tsbtnEdit.Size = new System.Drawing.Size(40, 40);
            this.tsbtnEdit.Text = "Edit";
            this.tsbtnEdit.Click += new System.EventHandler(this.tsbtnEdit_Click);
            //
            // pnlVolume
            //
            this.pnlVolume.BackColor = System.Drawing.Color.White;
            this.pnlVolume.Controls.Add(this.tkbMicrophone);
            this.pnlVolume.Controls.Add(this.tkbSystemSound);
            this.pnlVolume.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlVolume.Location = new System.Drawing.Point(152, 0);
            this.pnlVolume.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVolume.Name = "pnlVolume";
            this.pnlVolume.Size = new System.Drawing.Size(90, 48);
            this.pnlVolume.TabIndex = 10;
            //
            // tkbMicrophone
            //
            this.tkbMicrophone.Enabled = false;
            this.tkbMicrophone.Location = new System.Drawing.Point(54, 10);
            this.tkbMicrophone.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tkbMicrophone.Name = "tkbMicrophone";
            this.tkbMicrophone.Size = new System.Drawing.Size(20, 28);
            this.tkbMicrophone.TabIndex = 1;
            this.tkbMicrophone.TabStop = false;
            this.tkbMicrophone.ToolTipText = "";
            this.tkbMicrophone.Value = 10;
            this.tkbMicrophone.ValueChanged += new System.EventHandler(this.tkbMicrophone_ValueChanged);
            //
            // tkbSystemSound
            //
            this.tkbSystemSound.Enabled = false;
            this.tkbSystemSound.Location = new System.Drawing.Point(16, 10);
            this.tkbSystemSound.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tkbSystemSound.Name = "tkbSystemSound";
            this.tkbSystemSound.Size = new System.Drawing.Size(20, 28);
            this.tkbSystemSound.TabIndex = 0;
            this.tkbSystemSound.TabStop = false;
            this.tkbSystemSound.ToolTipText = "";
            this.tkbSystemSound.Value = 10;
            this.tkbSystemSound.ValueChanged += new System.EventHandler(this.tkbSystemSound_ValueChanged);
            //
            // pnlPicbox
            //
            this.pnlPicbox.BackColor = System.Drawing.Color.White;
            this.pnlPicbox.Controls.Add(this.picVuMeter);
            this.pnlPicbox.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPicbox.Location = new System.Drawing.Point(100, 0);
            this.pnlPicbox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPicbox.Name = "pnlPicbox";
            this.pnlPicbox.Size = new System.Drawing.Size(52, 48);
            this.pnlPicbox.TabIndex = 1;
            //
            // picVuMeter
            //
            this.picVuMeter.BackColor = System.Drawing.Color.Transparent;
            this.picVuMeter.Location = new System.Drawing.Point(12, 10);
            this.picVuMeter.Name = "picVuMeter";
            this.picVuMeter.Size = new System.Drawing.Size(28, 24);
            this.picVuMeter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picVuMeter.TabIndex = 8;
            this.picVuMeter.TabStop = false;
            //
            // tsRecCtrlLeft
            //
            this.tsRecCtrlLeft.BackColor = System.Drawing.Color.White;
            this.tsRecCtrlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.tsRecCtrlLeft.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsRecCtrlLeft.ImageScalingSize = new System.Drawing.Size(18, 28);
            this.tsRecCtrlLeft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.tsbtnPause, this.tsbtnStop, this.toolStripSeparator4});
            this.tsRecCtrlLeft.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsRecCtrlLeft.Location = new System.Drawing.Point(1, 0);
            this.tsRecCtrlLeft.Name = "tsRecCtrlLeft";
            this.tsRecCtrlLeft.Padding = new System.Windows.Forms.Padding(0, 6, 1, 6);
            this.tsRecCtrlLeft.Size = new System.Drawing.Size(99, 48);
            this.tsRecCtrlLeft.TabIndex = 0;
            //
            // tsbtnPause
            //
            this.tsbtnPause.AutoSize = false;
            this.tsbtnPause.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPause.DownImage = null;
            this.tsbtnPause.HoverImage = null;
            this.tsbtnPause.Image = null;
            this.tsbtnPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPause.Margin = new System.Windows.Forms.Padding(8, 1, 2, 10);
            this.tsbtnPause.Name = "tsbtnPause";
            this.tsbtnPause.NormalImage = null;
            this.tsbtnPause.Size = new System.Drawing.Size(40, 40);
            this.tsbtnPause.Text = "Pause";
            this.tsbtnPause.Click += new System.EventHandler(this.tsbtnPause_Click);
            //
            // tsbtnStop
            //
            this.tsbtnStop.AutoSize = false;
            this.tsbtnStop.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnStop.DownImage = null;
            this.tsbtnStop.HoverImage = null;
            this.tsbtnStop.Image = null;
            this.tsbtnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnStop.Margin = new System.Windows.Forms.Padding(0, 1, 0, 10);
            this.tsbtnStop.Name = "tsbtnStop";
            this.tsbtnStop.NormalImage = null;
            this.tsbtnStop.Size = new System.Drawing.Size(40, 40);
            this.tsbtnStop.Text = "Stop";
            this.tsbtnStop.Click += new System.EventHandler(this.tsbtnStop_Click);
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 36);
            //
            // pnlEditTri
            //
            this.pnlEditTri.Controls.Add(this.picEditOperTri);
            this.pnlEditTri.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlEditTri.Location = new System.Drawing.Point(0, 86);
            this.pnlEditTri.Name = "pnlEditTri";
            this.pnlEditTri.Size = new System.Drawing.Size(360, 11);
            this.pnlEditTri.TabIndex = 4;
            //
            // picEditOperTri
            //
            this.picEditOperTri.BackColor = System.Drawing.Color.Transparent;
            this.picEditOperTri.Location = new System.Drawing.Point(281, 0);
            this.picEditOperTri.Name = "picEditOperTri";
            this.picEditOperTri.Size = new System.Drawing.Size(12, 11);
            this.picEditOperTri.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEditOperTri.TabIndex = 4;
            this.picEditOperTri.TabStop = false;
            //
            // pnlEdit
            //
            this.pnlEdit.BackColor = System.Drawing.Color.White;
            this.pnlEdit.Controls.Add(this.pnlEditCfg);
            this.pnlEdit.Controls.Add(this.pnlEditCfgTri);
            this.pnlEdit.Controls.Add(this.pnlEditOper);
            this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlEdit.Location = new System.Drawing.Point(0, 97);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Size = new System.Drawing.Size(360, 77);
            this.pnlEdit.TabIndex = 5;
            //
            // pnlEditCfg
            //
            this.pnlEditCfg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(50)))), ((int)(((byte)(69)))));
            this.pnlEditCfg.Controls.Add(this.tsEditCfg);
            this.pnlEditCfg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEditCfg.Location = new System.Drawing.Point(0, 39);
            this.pnlEditCfg.Name = "pnlEditCfg";
            this.pnlEditCfg.Size = new System.Drawing.Size(360, 38);
            this.pnlEditCfg.TabIndex = 8;
            //
            // tsEditCfg
            //
            this.tsEditCfg.AutoSize = false;
            this.tsEditCfg.BackColor = System.Drawing.Color.Transparent;
            this.tsEditCfg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsEditCfg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsEditCfg.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsEditCfg.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsEditCfg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnEditCfgThin,
            this.tsbtnEditCfgMiddle,
            this.tsbtnEditCfgThick,
            this.tslblA,
            this.tscboFontSize,
            this.toolStripSeparator3,
            this.tsColorEditCfg});
            this.tsEditCfg.Location = new System.Drawing.Point(0, 0);
            this.tsEditCfg.Name = "tsEditCfg";
            this.tsEditCfg.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tsEditCfg.Size = new System.Drawing.Size(360, 38);
            this.tsEditCfg.TabIndex = 0;
            this.tsEditCfg.Tag = "cfg";
            //
            // tsbtnEditCfgThin
            //
            this.tsbtnEditCfgThin.AutoSize = false;
            this.tsbtnEditCfgThin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditCfgThin.DownImage = null;
            this.tsbtnEditCfgThin.HoverImage = null;
            this.tsbtnEditCfgThin.HoverImageAsChecked = true;
            this.tsbtnEditCfgThin.Image = null;
            this.tsbtnEditCfgThin.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnEditCfgThin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditCfgThin.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditCfgThin.Name = "tsbtnEditCfgThin";
            this.tsbtnEditCfgThin.NormalImage = null;
            this.tsbtnEditCfgThin.Size = new System.Drawing.Size(28, 28);
            this.tsbtnEditCfgThin.Click += new System.EventHandler(this.tsbtnEditCfgThin_Click);
            //
            // tsbtnEditCfgMiddle
            //
            this.tsbtnEditCfgMiddle.AutoSize = false;
            this.tsbtnEditCfgMiddle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditCfgMiddle.DownImage = null;
            this.tsbtnEditCfgMiddle.HoverImage = null;
            this.tsbtnEditCfgMiddle.HoverImageAsChecked = true;
            this.tsbtnEditCfgMiddle.Image = null;
            this.tsbtnEditCfgMiddle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnEditCfgMiddle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditCfgMiddle.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsbtnEditCfgMiddle.Name = "tsbtnEditCfgMiddle";
            this.tsbtnEditCfgMiddle.NormalImage = null;
            this.tsbtnEditCfgMiddle.Size = new System.Drawing.Size(28, 28);
            this.tsbtnEditCfgMiddle.Click += new System.EventHandler(this.tsbtnEditCfgMiddle_Click);
            //
            // tsbtnEditCfgThick
            //
            this.tsbtnEditCfgThick.AutoSize = false;
            this.tsbtnEditCfgThick.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditCfgThick.DownImage = null;
            this.tsbtnEditCfgThick.HoverImage = null;
            this.tsbtnEditCfgThick.HoverImageAsChecked = true;
            this.tsbtnEditCfgThick.Image = null;
            this.tsbtnEditCfgThick.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnEditCfgThick.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditCfgThick.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsbtnEditCfgThick.Name = "tsbtnEditCfgThick";
            this.tsbtnEditCfgThick.NormalImage = null;
            this.tsbtnEditCfgThick.Size = new System.Drawing.Size(28, 28);
            this.tsbtnEditCfgThick.Click += new System.EventHandler(this.tsbtnEditCfgThick_Click);
            //
            // tslblA
            //
            this.tslblA.AutoSize = false;
            this.tslblA.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tslblA.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tslblA.Name = "tslblA";
            this.tslblA.Size = new System.Drawing.Size(28, 28);
            this.tslblA.Visible = false;
            //
            // tscboFontSize
            //
            this.tscboFontSize.AutoSize = false;
            this.tscboFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscboFontSize.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.tscboFontSize.Name = "tscboFontSize";
            this.tscboFontSize.SelectedNum = 0;
            this.tscboFontSize.Size = new System.Drawing.Size(48, 23);
            this.tscboFontSize.Visible = false;
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
            this.toolStripSeparator3.Tag = "cfg";
            //
            // tsColorEditCfg
            //
            this.tsColorEditCfg.AutoSize = false;
            this.tsColorEditCfg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsColorEditCfg.Margin = new System.Windows.Forms.Padding(0);
            this.tsColorEditCfg.Name = "tsColorEditCfg";
            this.tsColorEditCfg.SelectedColor = System.Drawing.Color.Red;
            this.tsColorEditCfg.Size = new System.Drawing.Size(230, 32);
            //
            // pnlEditCfgTri
            //
            this.pnlEditCfgTri.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(245)))));
            this.pnlEditCfgTri.Controls.Add(this.picEditCfgTri);
            this.pnlEditCfgTri.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEditCfgTri.Location = new System.Drawing.Point(0, 34);
            this.pnlEditCfgTri.Name = "pnlEditCfgTri";
            this.pnlEditCfgTri.Size = new System.Drawing.Size(360, 5);
            this.pnlEditCfgTri.TabIndex = 1;
            //
            // picEditCfgTri
            //
            this.picEditCfgTri.BackColor = System.Drawing.Color.Transparent;
            this.picEditCfgTri.Location = new System.Drawing.Point(0, 0);
            this.picEditCfgTri.Name = "picEditCfgTri";
            this.picEditCfgTri.Size = new System.Drawing.Size(5, 5);
            this.picEditCfgTri.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEditCfgTri.TabIndex = 5;
            this.picEditCfgTri.TabStop = false;
            //
            // pnlEditOper
            //
            this.pnlEditOper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(245)))));
            this.pnlEditOper.Controls.Add(this.tsEditOper);
            this.pnlEditOper.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEditOper.Location = new System.Drawing.Point(0, 0);
            this.pnlEditOper.Name = "pnlEditOper";
            this.pnlEditOper.Padding = new System.Windows.Forms.Padding(14, 2, 0, 0);
            this.pnlEditOper.Size = new System.Drawing.Size(360, 34);
            this.pnlEditOper.TabIndex = 0;
            //
            // tsEditOper
            //
            this.tsEditOper.AutoSize = false;
            this.tsEditOper.BackColor = System.Drawing.Color.Transparent;
            this.tsEditOper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsEditOper.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsEditOper.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsEditOper.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnEditRect,
            this.tsbtnEditEllipse,
            this.tsbtnEditLine,
            this.tsbtnEditArrow,
            this.tsbtnEditBrush,
            this.tsbtnEditHighlighter,
            this.tsbtnEditText,
            this.toolStripSeparator2,
            this.tsbtnEditUndo,
            this.tsbtnEditClear});
            this.tsEditOper.Location = new System.Drawing.Point(14, 2);
            this.tsEditOper.Name = "tsEditOper";
            this.tsEditOper.Padding = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.tsEditOper.Size = new System.Drawing.Size(346, 32);
            this.tsEditOper.TabIndex = 0;
            this.tsEditOper.Tag = "oper";
            //
            // tsbtnEditRect
            //
            this.tsbtnEditRect.AutoSize = false;
            this.tsbtnEditRect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbtnEditRect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditRect.DownImage = null;
            this.tsbtnEditRect.HoverImage = null;
            this.tsbtnEditRect.Image = null;
            this.tsbtnEditRect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditRect.Margin = new System.Windows.Forms.Padding(2, 0, 4, 0);
            this.tsbtnEditRect.Name = "tsbtnEditRect";
            this.tsbtnEditRect.NormalImage = null;
            this.tsbtnEditRect.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditRect.Text = "Rectangle";
            this.tsbtnEditRect.Click += new System.EventHandler(this.tsbtnEditRect_Click);
            //
            // tsbtnEditEllipse
            //
            this.tsbtnEditEllipse.AutoSize = false;
            this.tsbtnEditEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditEllipse.DownImage = null;
            this.tsbtnEditEllipse.HoverImage = null;
            this.tsbtnEditEllipse.Image = null;
            this.tsbtnEditEllipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditEllipse.Margin = new System.Windows.Forms.Padding(2, 0, 4, 0);
            this.tsbtnEditEllipse.Name = "tsbtnEditEllipse";
            this.tsbtnEditEllipse.NormalImage = null;
            this.tsbtnEditEllipse.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditEllipse.Text = "Ellipse";
            this.tsbtnEditEllipse.Click += new System.EventHandler(this.tsbtnEditEllipse_Click);
            //
            // tsbtnEditLine
            //
            this.tsbtnEditLine.AutoSize = false;
            this.tsbtnEditLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditLine.DownImage = null;
            this.tsbtnEditLine.HoverImage = null;
            this.tsbtnEditLine.Image = null;
            this.tsbtnEditLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditLine.Margin = new System.Windows.Forms.Padding(2, 0, 4, 0);
            this.tsbtnEditLine.Name = "tsbtnEditLine";
            this.tsbtnEditLine.NormalImage = null;
            this.tsbtnEditLine.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditLine.Text = "Line";
            this.tsbtnEditLine.Click += new System.EventHandler(this.tsbtnEditLine_Click);
            //
            // tsbtnEditArrow
            //
            this.tsbtnEditArrow.AutoSize = false;
            this.tsbtnEditArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditArrow.DownImage = null;
            this.tsbtnEditArrow.HoverImage = null;
            this.tsbtnEditArrow.Image = null;
            this.tsbtnEditArrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditArrow.Margin = new System.Windows.Forms.Padding(2, 0, 4, 0);
            this.tsbtnEditArrow.Name = "tsbtnEditArrow";
            this.tsbtnEditArrow.NormalImage = null;
            this.tsbtnEditArrow.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditArrow.Text = "Arrow";
            this.tsbtnEditArrow.Click += new System.EventHandler(this.tsbtnEditArrow_Click);
            //
            // tsbtnEditBrush
            //
            this.tsbtnEditBrush.AutoSize = false;
            this.tsbtnEditBrush.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditBrush.DownImage = null;
            this.tsbtnEditBrush.HoverImage = null;
            this.tsbtnEditBrush.Image = null;
            this.tsbtnEditBrush.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditBrush.Margin = new System.Windows.Forms.Padding(2, 0, 4, 0);
            this.tsbtnEditBrush.Name = "tsbtnEditBrush";
            this.tsbtnEditBrush.NormalImage = null;
            this.tsbtnEditBrush.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditBrush.Text = "Curve";
            this.tsbtnEditBrush.Click += new System.EventHandler(this.tsbtnEditBrush_Click);
            //
            // tsbtnEditHighlighter
            //
            this.tsbtnEditHighlighter.AutoSize = false;
            this.tsbtnEditHighlighter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditHighlighter.DownImage = null;
            this.tsbtnEditHighlighter.HoverImage = null;
            this.tsbtnEditHighlighter.Image = null;
            this.tsbtnEditHighlighter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditHighlighter.Margin = new System.Windows.Forms.Padding(2, 0, 4, 0);
            this.tsbtnEditHighlighter.Name = "tsbtnEditHighlighter";
            this.tsbtnEditHighlighter.NormalImage = null;
            this.tsbtnEditHighlighter.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditHighlighter.Text = "Brush";
            this.tsbtnEditHighlighter.Click += new System.EventHandler(this.tsbtnEditHighlighter_Click);
            //
            // tsbtnEditText
            //
            this.tsbtnEditText.AutoSize = false;
            this.tsbtnEditText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditText.DownImage = null;
            this.tsbtnEditText.HoverImage = null;
            this.tsbtnEditText.Image = null;
            this.tsbtnEditText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditText.Margin = new System.Windows.Forms.Padding(2, 0, 4, 0);
            this.tsbtnEditText.Name = "tsbtnEditText";
            this.tsbtnEditText.NormalImage = null;
            this.tsbtnEditText.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditText.Text = "Text";
            this.tsbtnEditText.Click += new System.EventHandler(this.tsbtnEditText_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(1, 0, 2, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);
            this.toolStripSeparator2.Tag = "oper";
            //
            // tsbtnEditUndo
            //
            this.tsbtnEditUndo.AutoSize = false;
            this.tsbtnEditUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditUndo.DownImage = null;
            this.tsbtnEditUndo.HoverImage = null;
            this.tsbtnEditUndo.Image = null;
            this.tsbtnEditUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditUndo.Margin = new System.Windows.Forms.Padding(2, 0, 4, 0);
            this.tsbtnEditUndo.Name = "tsbtnEditUndo";
            this.tsbtnEditUndo.NormalImage = null;
            this.tsbtnEditUndo.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditUndo.Text = "Undo";
            this.tsbtnEditUndo.Click += new System.EventHandler(this.tsbtnEditUndo_Click);
            //
            // tsbtnEditClear
            //
            this.tsbtnEditClear.AutoSize = false;
            this.tsbtnEditClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditClear.DownImage = null;
            this.tsbtnEditClear.HoverImage = null;
            this.tsbtnEditClear.Image = null;
            this.tsbtnEditClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditClear.Margin = new System.Windows.Forms.Padding(2, 0, 4, 0);
            this.tsbtnEditClear.Name = "tsbtnEditClear";
            this.tsbtnEditClear.NormalImage = null;
            this.tsbtnEditClear.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditClear.Text = "Clear";
            this.tsbtnEditClear.Click += new System.EventHandler(this.tsbtnEditClear_Click);
            //
            // VideoRecControlForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(360, 174);
            this.Controls.Add(this.pnlEditTri);
            this.Controls.Add(this.pnlEdit);
            this.Controls.Add(this.pnlToolbar);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximumSize = new System.Drawing.Size(0, 0);
            this.Name = "VideoRecControlForm";
            this.Padding = new System.Windows.Forms.Padding(0, 36, 0, 0);
            this.ShowTitle = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recording";
            this.TitleAlign = FrameForm.TextAlign.Center;
            this.TopMost = true;
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
            this.tsRecCtrlRight.ResumeLayout(false);
            this.tsRecCtrlRight.PerformLayout();
            this.pnlVolume.ResumeLayout(false);
            this.pnlPicbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picVuMeter)).EndInit();
            this.tsRecCtrlLeft.ResumeLayout(false);
            this.tsRecCtrlLeft.PerformLayout();
            this.pnlEditTri.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEditOperTri)).EndInit();
            this.pnlEdit.ResumeLayout(false);
            this.pnlEditCfg.ResumeLayout(false);
            this.tsEditCfg.ResumeLayout(false);
            this.tsEditCfg.PerformLayout();
            this.pnlEditCfgTri.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEditCfgTri)).EndInit();
            this.pnlEditOper.ResumeLayout(false);
            this.tsEditOper.ResumeLayout(false);
            this.tsEditOper.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx tsbtnStop;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx tsbtnEditText;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx tsbtnEditUndo;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx tsbtnEditClear;
        private System.Windows.Forms.Panel pnlToolbar;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripEx tsRecCtrlRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripSplitButtonEx tsbtnWebcams;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx tsbtnEdit;
        private System.Windows.Forms.Panel pnlVolume;
        private VVolumeBar tkbMicrophone;
        private VVolumeBar tkbSystemSound;
        private System.Windows.Forms.Panel pnlPicbox;
        private System.Windows.Forms.PictureBox picVuMeter;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripEx tsRecCtrlLeft;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx tsbtnPause;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx tsbtnEditHighlighter;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx tsbtnEditBrush;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel pnlEditTri;
        private System.Windows.Forms.PictureBox picEditOperTri;
        private System.Windows.Forms.Panel pnlEdit;
        private System.Windows.Forms.Panel pnlEditCfg;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripEx tsEditCfg;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx tsbtnEditCfgThin;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx tsbtnEditCfgMiddle;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx tsbtnEditCfgThick;
        private System.Windows.Forms.ToolStripLabel tslblA;
        private ToolStripNumberComboBox tscboFontSize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private ToolStripColorBox tsColorEditCfg;
        private System.Windows.Forms.Panel pnlEditCfgTri;
        private System.Windows.Forms.PictureBox picEditCfgTri;
        private System.Windows.Forms.Panel pnlEditOper;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripEx tsEditOper;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx tsbtnEditRect;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx tsbtnEditEllipse;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx tsbtnEditLine;
        private Zenvitor.Utils.ScreenRecorder.Controls.ToolStripButtonEx tsbtnEditArrow;
    }
}
