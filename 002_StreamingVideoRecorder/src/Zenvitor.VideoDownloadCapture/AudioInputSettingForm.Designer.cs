namespace Zenvitor.VideoDownloadCapture
{
    partial class AudioInputSettingForm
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

        private void InitializeComponent()
        {
            this.gpboxAudioInput = new System.Windows.Forms.GroupBox();
            this.cboAudioQuality = new Zenvitor.VideoDownloadCapture.Controls.RoundDropDownList();
            this.lblAudioQuality = new System.Windows.Forms.Label();
            this.lnkOpenSoundDlg = new System.Windows.Forms.LinkLabel();
            this.cboMicrophone = new Zenvitor.VideoDownloadCapture.Controls.RoundDropDownList();
            this.cboSysSound = new Zenvitor.VideoDownloadCapture.Controls.RoundDropDownList();
            this.lblMicrophone = new System.Windows.Forms.Label();
            this.lblSysSound = new System.Windows.Forms.Label();
            this.btnCancel = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnOk = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.gpboxAudioInput.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpboxAudioInput
            // 
            this.gpboxAudioInput.Controls.Add(this.cboAudioQuality);
            this.gpboxAudioInput.Controls.Add(this.lblAudioQuality);
            this.gpboxAudioInput.Controls.Add(this.lnkOpenSoundDlg);
            this.gpboxAudioInput.Controls.Add(this.cboMicrophone);
            this.gpboxAudioInput.Controls.Add(this.cboSysSound);
            this.gpboxAudioInput.Controls.Add(this.lblMicrophone);
            this.gpboxAudioInput.Controls.Add(this.lblSysSound);
            this.gpboxAudioInput.Location = new System.Drawing.Point(18, 40);
            this.gpboxAudioInput.Name = "gpboxAudioInput";
            this.gpboxAudioInput.Size = new System.Drawing.Size(490, 156);
            this.gpboxAudioInput.TabIndex = 8;
            this.gpboxAudioInput.TabStop = false;
            // 
            // cboAudioQuality
            // 
            this.cboAudioQuality.Font = new System.Drawing.Font("Verdana", 9F);
            this.cboAudioQuality.Location = new System.Drawing.Point(148, 88);
            this.cboAudioQuality.Name = "cboAudioQuality";
            this.cboAudioQuality.Size = new System.Drawing.Size(108, 28);
            this.cboAudioQuality.TabIndex = 17;
            // 
            // lblAudioQuality
            // 
            this.lblAudioQuality.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAudioQuality.AutoSize = true;
            this.lblAudioQuality.Location = new System.Drawing.Point(9, 98);
            this.lblAudioQuality.Name = "lblAudioQuality";
            this.lblAudioQuality.Size = new System.Drawing.Size(93, 14);
            this.lblAudioQuality.TabIndex = 16;
            this.lblAudioQuality.Text = "Audio quality:";
            this.lblAudioQuality.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lnkOpenSoundDlg
            // 
            this.lnkOpenSoundDlg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkOpenSoundDlg.Location = new System.Drawing.Point(262, 124);
            this.lnkOpenSoundDlg.Name = "lnkOpenSoundDlg";
            this.lnkOpenSoundDlg.Size = new System.Drawing.Size(197, 24);
            this.lnkOpenSoundDlg.TabIndex = 13;
            this.lnkOpenSoundDlg.TabStop = true;
            this.lnkOpenSoundDlg.Text = "Open the Sound dialog";
            this.lnkOpenSoundDlg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnkOpenSoundDlg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOpenSoundDlg_LinkClicked);
            // 
            // cboMicrophone
            // 
            this.cboMicrophone.Enabled = false;
            this.cboMicrophone.Font = new System.Drawing.Font("Verdana", 9F);
            this.cboMicrophone.Location = new System.Drawing.Point(148, 54);
            this.cboMicrophone.Name = "cboMicrophone";
            this.cboMicrophone.Size = new System.Drawing.Size(311, 28);
            this.cboMicrophone.TabIndex = 11;
            // 
            // cboSysSound
            // 
            this.cboSysSound.Enabled = false;
            this.cboSysSound.Font = new System.Drawing.Font("Verdana", 9F);
            this.cboSysSound.Location = new System.Drawing.Point(148, 20);
            this.cboSysSound.Name = "cboSysSound";
            this.cboSysSound.Size = new System.Drawing.Size(311, 28);
            this.cboSysSound.TabIndex = 10;
            // 
            // lblMicrophone
            // 
            this.lblMicrophone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMicrophone.AutoSize = true;
            this.lblMicrophone.Location = new System.Drawing.Point(9, 62);
            this.lblMicrophone.Name = "lblMicrophone";
            this.lblMicrophone.Size = new System.Drawing.Size(84, 14);
            this.lblMicrophone.TabIndex = 9;
            this.lblMicrophone.Text = "Microphone:";
            this.lblMicrophone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSysSound
            // 
            this.lblSysSound.AutoSize = true;
            this.lblSysSound.Location = new System.Drawing.Point(9, 26);
            this.lblSysSound.Name = "lblSysSound";
            this.lblSysSound.Size = new System.Drawing.Size(101, 14);
            this.lblSysSound.TabIndex = 8;
            this.lblSysSound.Text = "System sound:";
            this.lblSysSound.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btnCancel.Location = new System.Drawing.Point(384, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(124, 34);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.TextStr = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.AutoWidth = false;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidBlue;
            this.btnOk.DownImage = null;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnOk.HoverImage = null;
            this.btnOk.HPadding = 32;
            this.btnOk.ImageSize = new System.Drawing.Size(0, 0);
            this.btnOk.Location = new System.Drawing.Point(250, 11);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = null;
            this.btnOk.Size = new System.Drawing.Size(124, 34);
            this.btnOk.TabIndex = 12;
            this.btnOk.TextStr = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 212);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(526, 56);
            this.pnlBottom.TabIndex = 14;
            // 
            // AudioInputSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(526, 268);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.gpboxAudioInput);
            this.Name = "AudioInputSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AudioInputSettingForm";
            this.gpboxAudioInput.ResumeLayout(false);
            this.gpboxAudioInput.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gpboxAudioInput;
        private Zenvitor.VideoDownloadCapture.Controls.RoundDropDownList cboAudioQuality;
        private System.Windows.Forms.Label lblAudioQuality;
        private System.Windows.Forms.LinkLabel lnkOpenSoundDlg;
        private Zenvitor.VideoDownloadCapture.Controls.RoundDropDownList cboMicrophone;
        private Zenvitor.VideoDownloadCapture.Controls.RoundDropDownList cboSysSound;
        private System.Windows.Forms.Label lblMicrophone;
        private System.Windows.Forms.Label lblSysSound;
        private Zenvitor.VideoDownloadCapture.Controls.RoundButton btnCancel;
        private Zenvitor.VideoDownloadCapture.Controls.RoundButton btnOk;
        private System.Windows.Forms.Panel pnlBottom;
    }
}
