using Zenvitor.VideoDownloadCapture.Controls;

namespace Zenvitor.VideoDownloadCapture
{
    partial class RegisterForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.PictureBox picAward;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Panel pnlBottom;
        private RoundButton btnCancel;
        private RoundButton btnPurchase;
        private RoundButton btnRegister;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.LinkLabel lnkSupport;
        private System.Windows.Forms.Label lblSupport;
        private System.Windows.Forms.Label lblRegisteredFor;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.LinkLabel lnkChangeLicense;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lnkChangeLicense = new System.Windows.Forms.LinkLabel();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblRegisteredFor = new System.Windows.Forms.Label();
            this.lnkSupport = new System.Windows.Forms.LinkLabel();
            this.lblSupport = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnPurchase = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnRegister = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.picAward = new System.Windows.Forms.PictureBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.pnlContent.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.lnkChangeLicense);
            this.pnlContent.Controls.Add(this.lblUser);
            this.pnlContent.Controls.Add(this.lblRegisteredFor);
            this.pnlContent.Controls.Add(this.lnkSupport);
            this.pnlContent.Controls.Add(this.lblSupport);
            this.pnlContent.Controls.Add(this.txtCode);
            this.pnlContent.Controls.Add(this.txtUser);
            this.pnlContent.Controls.Add(this.pnlBottom);
            this.pnlContent.Controls.Add(this.picAward);
            this.pnlContent.Controls.Add(this.lblTip);
            this.pnlContent.Controls.Add(this.lblNote);
            this.pnlContent.Controls.Add(this.picIcon);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.pnlContent.Location = new System.Drawing.Point(0, 42);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(610, 418);
            this.pnlContent.TabIndex = 3;
            // 
            // lnkChangeLicense
            // 
            this.lnkChangeLicense.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(233)))));
            this.lnkChangeLicense.AutoSize = true;
            this.lnkChangeLicense.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(233)))));
            this.lnkChangeLicense.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkChangeLicense.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(233)))));
            this.lnkChangeLicense.Location = new System.Drawing.Point(154, 292);
            this.lnkChangeLicense.Name = "lnkChangeLicense";
            this.lnkChangeLicense.Size = new System.Drawing.Size(94, 15);
            this.lnkChangeLicense.TabIndex = 25;
            this.lnkChangeLicense.TabStop = true;
            this.lnkChangeLicense.Text = "Change license";
            this.lnkChangeLicense.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkChangeLicense_LinkClicked);
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(190)))), ((int)(((byte)(30)))));
            this.lblUser.Location = new System.Drawing.Point(248, 230);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(34, 15);
            this.lblUser.TabIndex = 24;
            this.lblUser.Text = "User";
            // 
            // lblRegisteredFor
            // 
            this.lblRegisteredFor.AutoSize = true;
            this.lblRegisteredFor.Location = new System.Drawing.Point(154, 230);
            this.lblRegisteredFor.Name = "lblRegisteredFor";
            this.lblRegisteredFor.Size = new System.Drawing.Size(88, 15);
            this.lblRegisteredFor.TabIndex = 23;
            this.lblRegisteredFor.Text = "Registered for:";
            // 
            // lnkSupport
            // 
            this.lnkSupport.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(233)))));
            this.lnkSupport.AutoSize = true;
            this.lnkSupport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(233)))));
            this.lnkSupport.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkSupport.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(233)))));
            this.lnkSupport.Location = new System.Drawing.Point(266, 74);
            this.lnkSupport.Name = "lnkSupport";
            this.lnkSupport.Size = new System.Drawing.Size(149, 15);
            this.lnkSupport.TabIndex = 22;
            this.lnkSupport.TabStop = true;
            this.lnkSupport.Text = "support@vendor.example";
            this.lnkSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSupport_LinkClicked);
            // 
            // lblSupport
            // 
            this.lblSupport.AutoSize = true;
            this.lblSupport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblSupport.Location = new System.Drawing.Point(154, 74);
            this.lblSupport.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSupport.Name = "lblSupport";
            this.lblSupport.Size = new System.Drawing.Size(107, 15);
            this.lblSupport.TabIndex = 21;
            this.lblSupport.Text = "Technical support:";
            // 
            // txtCode
            // 
            this.txtCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.txtCode.Location = new System.Drawing.Point(154, 268);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(400, 21);
            this.txtCode.TabIndex = 20;
            this.txtCode.Enter += new System.EventHandler(this.txtCode_Enter);
            // 
            // txtUser
            // 
            this.txtUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.txtUser.Location = new System.Drawing.Point(154, 206);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(400, 21);
            this.txtUser.TabIndex = 19;
            this.txtUser.Enter += new System.EventHandler(this.txtUser_Enter);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnPurchase);
            this.pnlBottom.Controls.Add(this.btnRegister);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 370);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(610, 48);
            this.pnlBottom.TabIndex = 18;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoWidth = false;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.HollowedCancel;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownImage = null;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.HoverImage = null;
            this.btnCancel.HPadding = 32;
            this.btnCancel.ImageSize = new System.Drawing.Size(0, 0);
            this.btnCancel.Location = new System.Drawing.Point(492, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(104, 34);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.TextStr = "Cancel";
            this.btnCancel.RegionClick += new System.EventHandler(this.btnCancel_RegionClick);
            // 
            // btnPurchase
            // 
            this.btnPurchase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPurchase.AutoWidth = false;
            this.btnPurchase.BackColor = System.Drawing.Color.Transparent;
            this.btnPurchase.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidGreen;
            this.btnPurchase.DownImage = null;
            this.btnPurchase.Font = new System.Drawing.Font("Arial", 9F);
            this.btnPurchase.ForeColor = System.Drawing.Color.White;
            this.btnPurchase.HoverImage = null;
            this.btnPurchase.HPadding = 32;
            this.btnPurchase.ImageSize = new System.Drawing.Size(0, 0);
            this.btnPurchase.Location = new System.Drawing.Point(378, 0);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.NormalImage = null;
            this.btnPurchase.Size = new System.Drawing.Size(104, 34);
            this.btnPurchase.TabIndex = 1;
            this.btnPurchase.TextStr = "Buy now";
            this.btnPurchase.RegionClick += new System.EventHandler(this.btnPurchase_RegionClick);
            // 
            // btnRegister
            // 
            this.btnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRegister.AutoWidth = false;
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidBlue;
            this.btnRegister.DownImage = null;
            this.btnRegister.Font = new System.Drawing.Font("Arial", 9F);
            this.btnRegister.ForeColor = System.Drawing.Color.White;
            this.btnRegister.HoverImage = null;
            this.btnRegister.HPadding = 32;
            this.btnRegister.ImageSize = new System.Drawing.Size(0, 0);
            this.btnRegister.Location = new System.Drawing.Point(264, 0);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.NormalImage = null;
            this.btnRegister.Size = new System.Drawing.Size(104, 34);
            this.btnRegister.TabIndex = 0;
            this.btnRegister.TextStr = "Register";
            this.btnRegister.RegionClick += new System.EventHandler(this.btnRegister_RegionClick);
            // 
            // picAward
            // 
            this.picAward.Location = new System.Drawing.Point(108, 156);
            this.picAward.Margin = new System.Windows.Forms.Padding(2);
            this.picAward.Name = "picAward";
            this.picAward.Size = new System.Drawing.Size(28, 39);
            this.picAward.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAward.TabIndex = 17;
            this.picAward.TabStop = false;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblTip.Location = new System.Drawing.Point(154, 32);
            this.lblTip.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(105, 15);
            this.lblTip.TabIndex = 2;
            this.lblTip.Text = "After registration...";
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblNote.Location = new System.Drawing.Point(154, 156);
            this.lblNote.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(219, 15);
            this.lblNote.TabIndex = 5;
            this.lblNote.Text = "Note: E-mail address is case sensitive";
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(45, 32);
            this.picIcon.Margin = new System.Windows.Forms.Padding(2);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(91, 57);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 1;
            this.picIcon.TabStop = false;
            // 
            // RegisterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(610, 460);
            this.Controls.Add(this.pnlContent);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Name = "RegisterForm";
            this.ShowTitle = true;
            this.Text = "Unregistered";
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
