using Zenvitor.VideoDownloadCapture.Controls;

namespace Zenvitor.VideoDownloadCapture
{
    partial class AudioRecControlForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.PictureBox AudioFeedbackControl { get { return picFeedback; } }

        private System.Windows.Forms.Panel pnlToolbar;
        private System.Windows.Forms.Panel pnlPicbox;
        private System.Windows.Forms.PictureBox picFeedback;
        private System.Windows.Forms.Panel pnlVolume;
        private Zenvitor.Utils.ScreenRecorder.Controls.VVolumeBar tkbMicrophone;
        private Zenvitor.Utils.ScreenRecorder.Controls.VVolumeBar tkbSystemSound;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel pnlStartStop;
        private ImageButton tsbtnStop;
        private ImageButton tsbtnPause;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this.pnlPicbox = new System.Windows.Forms.Panel();
            this.picFeedback = new System.Windows.Forms.PictureBox();
            this.pnlVolume = new System.Windows.Forms.Panel();
            this.tkbMicrophone = new Zenvitor.Utils.ScreenRecorder.Controls.VVolumeBar();
            this.tkbSystemSound = new Zenvitor.Utils.ScreenRecorder.Controls.VVolumeBar();
            this.pnlStartStop = new System.Windows.Forms.Panel();
            this.tsbtnStop = new Zenvitor.VideoDownloadCapture.Controls.ImageButton();
            this.tsbtnPause = new Zenvitor.VideoDownloadCapture.Controls.ImageButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlToolbar.SuspendLayout();
            this.pnlPicbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFeedback)).BeginInit();
            this.pnlVolume.SuspendLayout();
            this.pnlStartStop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.BackColor = System.Drawing.Color.White;
            this.pnlToolbar.Controls.Add(this.pnlPicbox);
            this.pnlToolbar.Controls.Add(this.pnlVolume);
            this.pnlToolbar.Controls.Add(this.pnlStartStop);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlToolbar.Location = new System.Drawing.Point(0, 36);
            this.pnlToolbar.Margin = new System.Windows.Forms.Padding(4);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Size = new System.Drawing.Size(500, 72);
            this.pnlToolbar.TabIndex = 7;
            // 
            // pnlPicbox
            // 
            this.pnlPicbox.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.pnlPicbox.Controls.Add(this.picFeedback);
            this.pnlPicbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPicbox.Location = new System.Drawing.Point(218, 0);
            this.pnlPicbox.Margin = new System.Windows.Forms.Padding(4);
            this.pnlPicbox.Name = "pnlPicbox";
            this.pnlPicbox.Padding = new System.Windows.Forms.Padding(6);
            this.pnlPicbox.Size = new System.Drawing.Size(282, 72);
            this.pnlPicbox.TabIndex = 2;
            // 
            // picFeedback
            // 
            this.picFeedback.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.picFeedback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picFeedback.Location = new System.Drawing.Point(6, 6);
            this.picFeedback.Margin = new System.Windows.Forms.Padding(0);
            this.picFeedback.Name = "picFeedback";
            this.picFeedback.Size = new System.Drawing.Size(270, 60);
            this.picFeedback.TabIndex = 8;
            this.picFeedback.TabStop = false;
            // 
            // pnlVolume
            // 
            this.pnlVolume.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.pnlVolume.Controls.Add(this.tkbMicrophone);
            this.pnlVolume.Controls.Add(this.tkbSystemSound);
            this.pnlVolume.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlVolume.Location = new System.Drawing.Point(128, 0);
            this.pnlVolume.Name = "pnlVolume";
            this.pnlVolume.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.pnlVolume.Size = new System.Drawing.Size(90, 72);
            this.pnlVolume.TabIndex = 1;
            // 
            // tkbMicrophone
            // 
            this.tkbMicrophone.Enabled = false;
            this.tkbMicrophone.Location = new System.Drawing.Point(51, 14);
            this.tkbMicrophone.Name = "tkbMicrophone";
            this.tkbMicrophone.Size = new System.Drawing.Size(24, 44);
            this.tkbMicrophone.TabIndex = 1;
            this.tkbMicrophone.TabStop = false;
            this.tkbMicrophone.ToolTipText = "";
            this.tkbMicrophone.Value = 10;
            this.tkbMicrophone.ValueChanged += new System.EventHandler(this.tkbMicrophone_ValueChanged);
            // 
            // tkbSystemSound
            // 
            this.tkbSystemSound.Enabled = false;
            this.tkbSystemSound.Location = new System.Drawing.Point(14, 14);
            this.tkbSystemSound.Name = "tkbSystemSound";
            this.tkbSystemSound.Size = new System.Drawing.Size(24, 44);
            this.tkbSystemSound.TabIndex = 0;
            this.tkbSystemSound.TabStop = false;
            this.tkbSystemSound.ToolTipText = "";
            this.tkbSystemSound.Value = 10;
            this.tkbSystemSound.ValueChanged += new System.EventHandler(this.tkbSystemSound_ValueChanged);
            // 
            // pnlStartStop
            // 
            this.pnlStartStop.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.pnlStartStop.Controls.Add(this.tsbtnStop);
            this.pnlStartStop.Controls.Add(this.tsbtnPause);
            this.pnlStartStop.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStartStop.Location = new System.Drawing.Point(0, 0);
            this.pnlStartStop.Name = "pnlStartStop";
            this.pnlStartStop.Size = new System.Drawing.Size(128, 72);
            this.pnlStartStop.TabIndex = 3;
            // 
            // tsbtnStop
            // 
            this.tsbtnStop.ImageDown = null;
            this.tsbtnStop.ImageHover = null;
            this.tsbtnStop.ImageNormal = null;
            this.tsbtnStop.Location = new System.Drawing.Point(64, 4);
            this.tsbtnStop.Name = "tsbtnStop";
            this.tsbtnStop.Size = new System.Drawing.Size(64, 64);
            this.tsbtnStop.TabIndex = 1;
            this.tsbtnStop.Click += new System.EventHandler(this.tsbtnStop_Click);
            // 
            // tsbtnPause
            // 
            this.tsbtnPause.ImageDown = null;
            this.tsbtnPause.ImageHover = null;
            this.tsbtnPause.ImageNormal = null;
            this.tsbtnPause.Location = new System.Drawing.Point(0, 4);
            this.tsbtnPause.Name = "tsbtnPause";
            this.tsbtnPause.Size = new System.Drawing.Size(64, 64);
            this.tsbtnPause.TabIndex = 0;
            this.tsbtnPause.Click += new System.EventHandler(this.tsbtnPause_Click);
            // 
            // AudioRecControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 108);
            this.Controls.Add(this.pnlToolbar);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximumSize = new System.Drawing.Size(0, 0);
            this.Name = "AudioRecControlForm";
            this.Padding = new System.Windows.Forms.Padding(0, 36, 0, 0);
            this.ShowTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Audio";
            this.TitleAlign = Zenvitor.VideoDownloadCapture.FrameForm.TextAlign.Center;
            this.TopMost = true;
            this.pnlToolbar.ResumeLayout(false);
            this.pnlPicbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFeedback)).EndInit();
            this.pnlVolume.ResumeLayout(false);
            this.pnlStartStop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
