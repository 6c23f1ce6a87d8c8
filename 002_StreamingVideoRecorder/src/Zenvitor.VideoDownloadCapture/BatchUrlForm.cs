using System;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Zenvitor.VideoDownloadCapture
{
	/// <summary>
	/// 批量输入下载地址，每行一个
	/// </summary>
	public class BatchUrlForm : PopupFrameForm
	{
		public BatchUrlForm()
		{
			InitializeComponent();
			txtUrls.Font = Fonts.Font11;
			Text = Lang.Get("download_multi_add");
			lblTip.Text = Lang.Get("download_multi_add_tip");
			btnOK.TextStr = Lang.Get("ok");
			btnCancel.TextStr = Lang.Get("cancel");
		}

		public string Content
		{
			get { return txtUrls.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine); }
		}

		void btnOK_RegionClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		void btnCancel_RegionClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		void InitializeComponent()
		{
			this.lblTip = new System.Windows.Forms.Label();
			this.txtUrls = new System.Windows.Forms.TextBox();
			this.btnOK = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
			this.btnCancel = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
			this.SuspendLayout();
			// 
			// lblTip
			// 
			this.lblTip.AutoSize = true;
			this.lblTip.Location = new System.Drawing.Point(22, 40);
			this.lblTip.Name = "lblTip";
			// 
			// txtUrls
			// 
			this.txtUrls.AcceptsReturn = true;
			this.txtUrls.Location = new System.Drawing.Point(22, 64);
			this.txtUrls.Multiline = true;
			this.txtUrls.Name = "txtUrls";
			this.txtUrls.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtUrls.Size = new System.Drawing.Size(556, 254);
			this.txtUrls.TabIndex = 0;
			this.txtUrls.WordWrap = false;
			// 
			// btnOK
			// 
			this.btnOK.AutoWidth = false;
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidBlue;
			this.btnOK.Location = new System.Drawing.Point(326, 335);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(120, 34);
			this.btnOK.TabIndex = 1;
			this.btnOK.TextStr = "OK";
			this.btnOK.RegionClick += new System.EventHandler(this.btnOK_RegionClick);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoWidth = false;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.HollowedCancel;
			this.btnCancel.Location = new System.Drawing.Point(458, 335);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(120, 34);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.TextStr = "Cancel";
			this.btnCancel.RegionClick += new System.EventHandler(this.btnCancel_RegionClick);
			// 
			// BatchUrlForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(600, 390);
			this.Controls.Add(this.lblTip);
			this.Controls.Add(this.txtUrls);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "BatchUrlForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Batch download";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblTip;
		private System.Windows.Forms.TextBox txtUrls;
		private RoundButton btnOK;
		private RoundButton btnCancel;
	}
}
