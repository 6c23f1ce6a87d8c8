using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;

namespace Zenvitor.VideoDownloadCapture
{
	/// <summary>
	/// 检测到视频时右下角的提示，几秒后自动关闭
	/// </summary>
	public class DetectedPromptForm : Form
	{
		readonly Label lblTitle = new Label();
		readonly Label lblUrl = new Label();
		readonly Timer closeTimer = new Timer { Interval = 5000 };

		public DetectedPromptForm()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			TopMost = true;
			StartPosition = FormStartPosition.Manual;
			BackColor = Color.White;
			Size = DpiHelper.GetScaledSize(320, 90);
			lblTitle.Font = Fonts.Font12;
			lblTitle.ForeColor = ResMgr.Table.MainThemeColor;
			lblTitle.Text = Lang.Get("video_detected");
			lblTitle.SetBounds(DpiHelper.GetScaledValue(12, ScaleXY.X), DpiHelper.GetScaledValue(10, ScaleXY.Y), Width - DpiHelper.GetScaledValue(24, ScaleXY.X), DpiHelper.GetScaledValue(24, ScaleXY.Y));
			lblUrl.Font = Fonts.Font11;
			lblUrl.AutoEllipsis = true;
			lblUrl.SetBounds(lblTitle.Left, lblTitle.Bottom + DpiHelper.GetScaledValue(6, ScaleXY.Y), lblTitle.Width, Height - lblTitle.Bottom - DpiHelper.GetScaledValue(16, ScaleXY.Y));
			Controls.Add(lblTitle);
			Controls.Add(lblUrl);
			closeTimer.Tick += (s, e) => Close();
			foreach (Control c in new Control[] { this, lblTitle, lblUrl })
				c.Click += (s, e) => Close();
		}

		public string UrlText
		{
			set { lblUrl.Text = value; }
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			closeTimer.Start();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (var pen = new Pen(Color.FromArgb(214, 221, 229)))
				e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				closeTimer.Dispose();
			base.Dispose(disposing);
		}
	}
}
