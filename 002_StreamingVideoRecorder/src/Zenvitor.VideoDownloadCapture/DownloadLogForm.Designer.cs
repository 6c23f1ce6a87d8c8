using Zenvitor.VideoDownloadCapture.Controls;
using System.Windows.Forms;

#pragma warning disable 1591

namespace Zenvitor.VideoDownloadCapture
{
	partial class DownloadLogForm
	{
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
		void InitializeComponent()
		{
            this.txtText = new System.Windows.Forms.RichTextBox();
            this.btnRefresh = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnClose = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnCopy = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.SuspendLayout();
            // 
            // txtText
            // 
            this.txtText.BackColor = System.Drawing.Color.White;
            this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtText.Location = new System.Drawing.Point(22, 34);
            this.txtText.Name = "txtText";
            this.txtText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtText.Size = new System.Drawing.Size(596, 284);
            this.txtText.TabIndex = 10;
            this.txtText.Text = "";
            this.txtText.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtText_LinkClicked);
            this.txtText.TextChanged += new System.EventHandler(this.txtText_TextChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.AutoWidth = false;
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.DownImage = null;
            this.btnRefresh.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRefresh.HoverImage = null;
            this.btnRefresh.HPadding = 32;
            this.btnRefresh.ImageSize = new System.Drawing.Size(0, 0);
            this.btnRefresh.Location = new System.Drawing.Point(20, 335);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.NormalImage = null;
            this.btnRefresh.Size = new System.Drawing.Size(120, 34);
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.TextStr = "Refresh";
            this.btnRefresh.RegionClick += new System.EventHandler(this.btnRefresh_RegionClick);
            // 
            // btnClose
            // 
            this.btnClose.AutoWidth = false;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.HollowedCancel;
            this.btnClose.DownImage = null;
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnClose.HoverImage = null;
            this.btnClose.HPadding = 32;
            this.btnClose.ImageSize = new System.Drawing.Size(0, 0);
            this.btnClose.Location = new System.Drawing.Point(500, 335);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = null;
            this.btnClose.Size = new System.Drawing.Size(120, 34);
            this.btnClose.TabIndex = 8;
            this.btnClose.TextStr = "Close";
            this.btnClose.RegionClick += new System.EventHandler(this.btnClose_RegionClick);
            // 
            // btnCopy
            // 
            this.btnCopy.AutoWidth = false;
            this.btnCopy.BackColor = System.Drawing.Color.Transparent;
            this.btnCopy.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidBlue;
            this.btnCopy.DownImage = null;
            this.btnCopy.Enabled = false;
            this.btnCopy.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCopy.HoverImage = null;
            this.btnCopy.HPadding = 32;
            this.btnCopy.ImageSize = new System.Drawing.Size(0, 0);
            this.btnCopy.Location = new System.Drawing.Point(368, 335);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.NormalImage = null;
            this.btnCopy.Size = new System.Drawing.Size(120, 34);
            this.btnCopy.TabIndex = 7;
            this.btnCopy.TextStr = "Copy";
            this.btnCopy.RegionClick += new System.EventHandler(this.btnCopy_RegionClick);
            // 
            // DownloadLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCopy);
            this.Name = "DownloadLogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Downloading log";
            this.ResumeLayout(false);

		}

		#endregion
		private RoundButton btnRefresh;
		private RoundButton btnClose;
		private RoundButton btnCopy;
		private System.Windows.Forms.RichTextBox txtText;
    }
}
