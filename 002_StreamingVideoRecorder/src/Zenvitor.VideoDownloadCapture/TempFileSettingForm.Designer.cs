using Zenvitor.VideoDownloadCapture.Controls;
using System.Drawing;
using System.Windows.Forms;
using System;
namespace Zenvitor.VideoDownloadCapture
{
  partial class TempFileSettingForm
    {
        private System.Windows.Forms.Panel pnlBottom;
        private RoundButton btnReset;
        private RoundButton btnCancel;
        private RoundButton btnOk;
        private System.Windows.Forms.GroupBox groupBoxContent;
        private CustomCheckBox chkDeleteRecTemp;
        private System.Windows.Forms.LinkLabel lnkOpenTempDir;
        private RoundTextBox txtTempDir;
        private RoundImageButton btnSelectTempDir;
        private System.Windows.Forms.Label lblTempDir;
        private void InitializeComponent()
        {
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnReset = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnCancel = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnOk = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.groupBoxContent = new System.Windows.Forms.GroupBox();
            this.chkDeleteRecTemp = new Zenvitor.VideoDownloadCapture.Controls.CustomCheckBox();
            this.lnkOpenTempDir = new System.Windows.Forms.LinkLabel();
            this.txtTempDir = new Zenvitor.VideoDownloadCapture.Controls.RoundTextBox();
            this.btnSelectTempDir = new Zenvitor.VideoDownloadCapture.Controls.RoundImageButton();
            this.lblTempDir = new System.Windows.Forms.Label();
            this.pnlBottom.SuspendLayout();
            this.groupBoxContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.pnlBottom.Controls.Add(this.btnReset);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 248);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(584, 56);
            this.pnlBottom.TabIndex = 13;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.AutoWidth = false;
            this.btnReset.BackColor = System.Drawing.Color.Transparent;
            this.btnReset.DownImage = null;
            this.btnReset.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnReset.HoverImage = null;
            this.btnReset.HPadding = 32;
            this.btnReset.ImageSize = new System.Drawing.Size(0, 0);
            this.btnReset.Location = new System.Drawing.Point(14, 11);
            this.btnReset.Margin = new System.Windows.Forms.Padding(16, 8, 12, 8);
            this.btnReset.Name = "btnReset";
            this.btnReset.NormalImage = null;
            this.btnReset.Size = new System.Drawing.Size(124, 34);
            this.btnReset.TabIndex = 6;
            this.btnReset.TextStr = "Reset";
            this.btnReset.RegionClick += new System.EventHandler(this.btnReset_RegionClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoWidth = false;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.HollowedCancel;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownImage = null;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCancel.HoverImage = null;
            this.btnCancel.HPadding = 32;
            this.btnCancel.ImageSize = new System.Drawing.Size(0, 0);
            this.btnCancel.Location = new System.Drawing.Point(446, 11);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0, 8, 16, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(124, 34);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.TextStr = "Cancel";
            this.btnCancel.RegionClick += new System.EventHandler(this.btnCancel_RegionClick);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.AutoWidth = false;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidBlue;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.DownImage = null;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnOk.HoverImage = null;
            this.btnOk.HPadding = 32;
            this.btnOk.ImageSize = new System.Drawing.Size(0, 0);
            this.btnOk.Location = new System.Drawing.Point(312, 11);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0, 8, 12, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = null;
            this.btnOk.Size = new System.Drawing.Size(124, 34);
            this.btnOk.TabIndex = 4;
            this.btnOk.TextStr = "OK";
            this.btnOk.RegionClick += new System.EventHandler(this.btnOk_RegionClick);
            // 
            // groupBoxContent
            // 
            this.groupBoxContent.Controls.Add(this.chkDeleteRecTemp);
            this.groupBoxContent.Controls.Add(this.lnkOpenTempDir);
            this.groupBoxContent.Controls.Add(this.txtTempDir);
            this.groupBoxContent.Controls.Add(this.btnSelectTempDir);
            this.groupBoxContent.Controls.Add(this.lblTempDir);
            this.groupBoxContent.Location = new System.Drawing.Point(14, 36);
            this.groupBoxContent.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxContent.Name = "groupBoxContent";
            this.groupBoxContent.Padding = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.groupBoxContent.Size = new System.Drawing.Size(556, 192);
            this.groupBoxContent.TabIndex = 14;
            this.groupBoxContent.TabStop = false;
            // 
            // chkDeleteRecTemp
            // 
            this.chkDeleteRecTemp.AutoSize = true;
            this.chkDeleteRecTemp.BackColor = System.Drawing.Color.Transparent;
            this.chkDeleteRecTemp.Checked = false;
            this.chkDeleteRecTemp.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkDeleteRecTemp.Location = new System.Drawing.Point(16, 20);
            this.chkDeleteRecTemp.Margin = new System.Windows.Forms.Padding(0);
            this.chkDeleteRecTemp.Name = "chkDeleteRecTemp";
            this.chkDeleteRecTemp.Size = new System.Drawing.Size(168, 32);
            this.chkDeleteRecTemp.TabIndex = 28;
            this.chkDeleteRecTemp.TextStr = "Auto delete temp files";
            this.chkDeleteRecTemp.TooltipText = "";
            this.chkDeleteRecTemp.UseVisualStyleBackColor = true;
            // 
            // lnkOpenTempDir
            // 
            this.lnkOpenTempDir.AutoSize = true;
            this.lnkOpenTempDir.Location = new System.Drawing.Point(385, 147);
            this.lnkOpenTempDir.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lnkOpenTempDir.Name = "lnkOpenTempDir";
            this.lnkOpenTempDir.Size = new System.Drawing.Size(155, 17);
            this.lnkOpenTempDir.TabIndex = 27;
            this.lnkOpenTempDir.TabStop = true;
            this.lnkOpenTempDir.Text = "Open the Temp directory";
            this.lnkOpenTempDir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnkOpenTempDir.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOpenTempDir_LinkClicked);
            // 
            // txtTempDir
            // 
            this.txtTempDir.BackColor = System.Drawing.Color.Transparent;
            this.txtTempDir.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempDir.Location = new System.Drawing.Point(16, 98);
            this.txtTempDir.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.txtTempDir.Name = "txtTempDir";
            this.txtTempDir.ReadOnly = true;
            this.txtTempDir.Size = new System.Drawing.Size(490, 26);
            this.txtTempDir.TabIndex = 25;
            // 
            // btnSelectTempDir
            // 
            this.btnSelectTempDir.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectTempDir.DownImage = null;
            this.btnSelectTempDir.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSelectTempDir.HoverImage = null;
            this.btnSelectTempDir.Location = new System.Drawing.Point(516, 99);
            this.btnSelectTempDir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.btnSelectTempDir.Name = "btnSelectTempDir";
            this.btnSelectTempDir.NormalImage = null;
            this.btnSelectTempDir.Size = new System.Drawing.Size(24, 24);
            this.btnSelectTempDir.TabIndex = 26;
            this.btnSelectTempDir.Click += new System.EventHandler(this.btnSelectTempDir_Click);
            // 
            // lblTempDir
            // 
            this.lblTempDir.AutoSize = true;
            this.lblTempDir.Location = new System.Drawing.Point(13, 65);
            this.lblTempDir.Margin = new System.Windows.Forms.Padding(0);
            this.lblTempDir.Name = "lblTempDir";
            this.lblTempDir.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblTempDir.Size = new System.Drawing.Size(100, 21);
            this.lblTempDir.TabIndex = 24;
            this.lblTempDir.Text = "Temp directory:";
            this.lblTempDir.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TempFileSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(584, 304);
            this.Controls.Add(this.groupBoxContent);
            this.Controls.Add(this.pnlBottom);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximumSize = new System.Drawing.Size(960, 520);
            this.Name = "TempFileSettingForm";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OptionsTempFileForm";
            this.pnlBottom.ResumeLayout(false);
            this.groupBoxContent.ResumeLayout(false);
            this.groupBoxContent.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
