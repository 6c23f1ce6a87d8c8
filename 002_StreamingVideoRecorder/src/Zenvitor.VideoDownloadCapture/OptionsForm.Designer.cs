namespace Zenvitor.VideoDownloadCapture
{
    partial class OptionsForm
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

        private void InitializeComponent()
        {
            this.btnOK = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnCancel = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblConvert = new System.Windows.Forms.Label();
            this.lblRecorder = new System.Windows.Forms.Label();
            this.lblDownload = new System.Windows.Forms.Label();
            this.lblGeneral = new System.Windows.Forms.Label();
            this.picOptLogo = new System.Windows.Forms.PictureBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlPages = new System.Windows.Forms.Panel();
            this.lblFormats = new System.Windows.Forms.Label();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOptLogo)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AutoWidth = false;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidBlue;
            this.btnOK.DownImage = null;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnOK.HoverImage = null;
            this.btnOK.HPadding = 32;
            this.btnOK.ImageSize = new System.Drawing.Size(0, 0);
            this.btnOK.Location = new System.Drawing.Point(224, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Size = new System.Drawing.Size(124, 34);
            this.btnOK.TabIndex = 0;
            this.btnOK.TextStr = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoWidth = false;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.HollowedCancel;
            this.btnCancel.DownImage = null;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCancel.HoverImage = null;
            this.btnCancel.HPadding = 32;
            this.btnCancel.ImageSize = new System.Drawing.Size(0, 0);
            this.btnCancel.Location = new System.Drawing.Point(362, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(124, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.TextStr = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(99, 168, 235);
            this.pnlLeft.Controls.Add(this.lblFormats);
            this.pnlLeft.Controls.Add(this.lblAccount);
            this.pnlLeft.Controls.Add(this.lblConvert);
            this.pnlLeft.Controls.Add(this.lblRecorder);
            this.pnlLeft.Controls.Add(this.lblDownload);
            this.pnlLeft.Controls.Add(this.lblGeneral);
            this.pnlLeft.Controls.Add(this.picOptLogo);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(180, 460);
            this.pnlLeft.TabIndex = 2;
            // 
            // lblAccount
            // 
            this.lblAccount.ForeColor = System.Drawing.Color.White;
            this.lblAccount.Location = new System.Drawing.Point(0, 320);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(180, 40);
            this.lblAccount.TabIndex = 5;
            this.lblAccount.Text = "Account";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblConvert
            // 
            this.lblConvert.ForeColor = System.Drawing.Color.White;
            this.lblConvert.Location = new System.Drawing.Point(0, 280);
            this.lblConvert.Name = "lblConvert";
            this.lblConvert.Size = new System.Drawing.Size(180, 40);
            this.lblConvert.TabIndex = 4;
            this.lblConvert.Text = "Convert";
            this.lblConvert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRecorder
            // 
            this.lblRecorder.ForeColor = System.Drawing.Color.White;
            this.lblRecorder.Location = new System.Drawing.Point(0, 240);
            this.lblRecorder.Name = "lblRecorder";
            this.lblRecorder.Size = new System.Drawing.Size(180, 40);
            this.lblRecorder.TabIndex = 3;
            this.lblRecorder.Text = "Recorder";
            this.lblRecorder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDownload
            // 
            this.lblDownload.ForeColor = System.Drawing.Color.White;
            this.lblDownload.Location = new System.Drawing.Point(0, 160);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(180, 40);
            this.lblDownload.TabIndex = 2;
            this.lblDownload.Text = "Download";
            this.lblDownload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblGeneral
            // 
            this.lblGeneral.ForeColor = System.Drawing.Color.White;
            this.lblGeneral.Location = new System.Drawing.Point(0, 120);
            this.lblGeneral.Name = "lblGeneral";
            this.lblGeneral.Size = new System.Drawing.Size(180, 40);
            this.lblGeneral.TabIndex = 1;
            this.lblGeneral.Text = "General";
            this.lblGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picOptLogo
            // 
            this.picOptLogo.Location = new System.Drawing.Point(54, 20);
            this.picOptLogo.Name = "picOptLogo";
            this.picOptLogo.Size = new System.Drawing.Size(72, 72);
            this.picOptLogo.TabIndex = 0;
            this.picOptLogo.TabStop = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(180, 404);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(500, 56);
            this.pnlBottom.TabIndex = 3;
            // 
            // pnlPages
            // 
            this.pnlPages.Location = new System.Drawing.Point(180, 32);
            this.pnlPages.Name = "pnlPages";
            this.pnlPages.Size = new System.Drawing.Size(500, 372);
            this.pnlPages.TabIndex = 4;
            // 
            // lblFormats
            // 
            this.lblFormats.ForeColor = System.Drawing.Color.White;
            this.lblFormats.Location = new System.Drawing.Point(0, 200);
            this.lblFormats.Name = "lblFormats";
            this.lblFormats.Size = new System.Drawing.Size(180, 40);
            this.lblFormats.TabIndex = 6;
            this.lblFormats.Text = "Formats";
            this.lblFormats.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(680, 460);
            this.Controls.Add(this.pnlPages);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlLeft);
            this.Name = "OptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picOptLogo)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Zenvitor.VideoDownloadCapture.Controls.RoundButton btnOK;
        private Zenvitor.VideoDownloadCapture.Controls.RoundButton btnCancel;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblConvert;
        private System.Windows.Forms.Label lblRecorder;
        private System.Windows.Forms.Label lblDownload;
        private System.Windows.Forms.Label lblGeneral;
        private System.Windows.Forms.PictureBox picOptLogo;
        private System.Windows.Forms.Panel pnlPages;
        private System.Windows.Forms.Label lblFormats;
    }
}
