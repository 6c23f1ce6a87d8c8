using Zenvitor.VideoDownloadCapture.Controls;
using System.Windows.Forms;

#pragma warning disable 1591

namespace Zenvitor.VideoDownloadCapture
{
	partial class AudioSilenceForm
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.nudLength = new System.Windows.Forms.NumericUpDown();
            this.lblTip = new System.Windows.Forms.Label();
            this.btnCancel = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnOK = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).BeginInit();
            this.SuspendLayout();
            // 
            // nudLength
            // 
            this.nudLength.Location = new System.Drawing.Point(40, 88);
            this.nudLength.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLength.Name = "nudLength";
            this.nudLength.Size = new System.Drawing.Size(288, 23);
            this.nudLength.TabIndex = 165;
            this.nudLength.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Location = new System.Drawing.Point(34, 50);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(210, 17);
            this.lblTip.TabIndex = 164;
            this.lblTip.Text = "Enter silence length in milliseconds";
            this.lblTip.SizeChanged += new System.EventHandler(this.lblTip_SizeChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoWidth = false;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.HollowedCancel;
            this.btnCancel.DownImage = null;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9.00F);
            this.btnCancel.HoverImage = null;
            this.btnCancel.HPadding = 32;
            this.btnCancel.ImageSize = new System.Drawing.Size(0, 0);
            this.btnCancel.Location = new System.Drawing.Point(200, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(116, 34);
            this.btnCancel.TabIndex = 163;
            this.btnCancel.TextStr = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AutoWidth = false;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidBlue;
            this.btnOK.DownImage = null;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 9.00F);
            this.btnOK.HoverImage = null;
            this.btnOK.HPadding = 32;
            this.btnOK.ImageSize = new System.Drawing.Size(0, 0);
            this.btnOK.Location = new System.Drawing.Point(52, 140);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Size = new System.Drawing.Size(116, 34);
            this.btnOK.TabIndex = 162;
            this.btnOK.TextStr = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AudioSilenceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(364, 196);
            this.Controls.Add(this.nudLength);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.HeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.Name = "AudioSilenceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AudioSilenceForm";
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private RoundButton btnCancel;
		private RoundButton btnOK;
		private System.Windows.Forms.Label lblTip;
        private NumericUpDown nudLength;
    }
}
