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
		/// Mono does not blend windows: there the cover shows the darkened picture of the window it covers (its owner).
		/// </summary>
		protected override void SetVisibleCore(bool value)
		{
			if (value && !Visible && Type.GetType("Mono.Runtime") != null)
			{
				var image = new Bitmap(Width, Height);
				using (var g = Graphics.FromImage(image))
				using (var brush = new SolidBrush(Color.FromArgb((int)(MaskOpacity * 255), BackColor)))
				{
					Draw(Owner, g);
					g.FillRectangle(brush, 0, 0, Width, Height);
				}
				if (BackgroundImage != null)
					BackgroundImage.Dispose();
				BackgroundImage = image;
			}
			base.SetVisibleCore(value);
		}

		/// <summary>
		/// Draws control and the controls inside it where they lie under the cover (Mono's DrawToBitmap leaves out the controls inside).
		/// </summary>
		private void Draw(Control control, Graphics g)
		{
			if (control.Width <= 0 || control.Height <= 0)
				return;
			Point at = (control.Parent == null ? control.Location : control.Parent.PointToScreen(control.Location)) - (Size)Location;
			using (var picture = new Bitmap(control.Width, control.Height))
			{
				control.DrawToBitmap(picture, new Rectangle(Point.Empty, control.Size));
				g.DrawImage(picture, at);
			}
			var clip = g.Clip;
			g.IntersectClip(new Rectangle(control.PointToScreen(Point.Empty) - (Size)Location, control.ClientSize));
			for (int i = control.Controls.Count - 1; i >= 0; i--)   // the first control lies on top
			{
				if (control.Controls[i].Visible)
					Draw(control.Controls[i], g);
			}
			g.Clip = clip;
		}
	}
}
