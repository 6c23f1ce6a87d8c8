using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
	/// <summary>
	/// A dark half-transparent cover laid over the main window while a dialog is open.
	/// </summary>
	public class DisableMaskForm : Form
	{
		private const double MaskOpacity = 0.3;

		public DisableMaskForm()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			BackColor = Color.Black;
			Opacity = MaskOpacity;
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		/// <summary>
		/// Mono does not blend windows: there the cover shows the darkened picture of what it covers.
		/// </summary>
		protected override void SetVisibleCore(bool value)
		{
			if (value && !Visible && Type.GetType("Mono.Runtime") != null)
			{
				var image = new Bitmap(Width, Height);
				using (var g = Graphics.FromImage(image))
				using (var brush = new SolidBrush(Color.FromArgb((int)(MaskOpacity * 255), BackColor)))
				{
					g.CopyFromScreen(Location, Point.Empty, Size);
					g.FillRectangle(brush, 0, 0, Width, Height);
				}
				if (BackgroundImage != null)
					BackgroundImage.Dispose();
				BackgroundImage = image;
			}
			base.SetVisibleCore(value);
		}
	}
}
