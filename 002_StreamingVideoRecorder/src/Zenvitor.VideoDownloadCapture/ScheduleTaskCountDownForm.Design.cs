/*
 * Lays out the countdown dialog: an icon, a read-only rich-text description beside it, a white
 * panel docked at the bottom with OK and Cancel, and a one-second timer. The buttons' RegionClick
 * events and the timer's Tick event go to handlers in the other half of the class.
 */
namespace Zenvitor.VideoDownloadCapture
{
    partial class ScheduleTaskCountDownForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Panel pnlButtons;
        private Controls.RoundButton btnCancel;
        /// <summary>
        /// Interval is 1000 ms, so each Tick is one second of the countdown.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private Controls.RoundButton btnOk;
        private Controls.RtfLabel lblDesc;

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
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOk = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnCancel = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.lblDesc = new Zenvitor.VideoDownloadCapture.Controls.RtfLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(62, 96);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(48, 48);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 7;
            this.picIcon.TabStop = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.White;
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 203);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(512, 57);
            this.pnlButtons.TabIndex = 8;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.AutoSize = true;
            this.btnOk.AutoWidth = false;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidBlue;
            this.btnOk.DownImage = null;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnOk.HoverImage = null;
            this.btnOk.HPadding = 32;
            this.btnOk.ImageSize = new System.Drawing.Size(0, 0);
            this.btnOk.Location = new System.Drawing.Point(240, 11);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = null;
            this.btnOk.Size = new System.Drawing.Size(124, 34);
            this.btnOk.TabIndex = 8;
            this.btnOk.TextStr = "OK";
            this.btnOk.RegionClick += new System.EventHandler(this.btnOk_RegionClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoSize = true;
            this.btnCancel.AutoWidth = false;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownImage = null;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCancel.HoverImage = null;
            this.btnCancel.HPadding = 32;
            this.btnCancel.ImageSize = new System.Drawing.Size(0, 0);
            this.btnCancel.Location = new System.Drawing.Point(374, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(124, 34);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.TextStr = "Cancel";
            this.btnCancel.RegionClick += new System.EventHandler(this.btnCancel_RegionClick);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // lblDesc
            // 
            this.lblDesc.BackColor = System.Drawing.Color.White;
            this.lblDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDesc.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblDesc.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblDesc.Location = new System.Drawing.Point(140, 96);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.ReadOnly = true;
            this.lblDesc.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.lblDesc.Size = new System.Drawing.Size(358, 48);
            this.lblDesc.TabIndex = 9;
            this.lblDesc.Text = "";
            // 
            // ScheduleTaskCountDownForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(512, 260);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.picIcon);
            this.HeaderColor = System.Drawing.Color.FromArgb(239, 246, 253);
            this.HeaderHeight = 42;
            this.Name = "ScheduleTaskCountDownForm";
            this.ShowHeader = true;
            this.ShowTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "When downloading finished...";
            this.TitleLeftSpacing = 24;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
