using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
	/// <summary>
	/// 在屏幕上拖出录制区域
	/// </summary>
	public static class CaptureRegionProcessor
	{
		/// <summary>
		/// 返回屏幕坐标的区域，取消时为 Rectangle.Empty
		/// </summary>
		public static Rectangle SelectScreenRegion(Form settingsForm, bool showSettings)
		{
			if (settingsForm != null)
				settingsForm.Dispose();

			// 等被隐藏的窗口从屏幕上消失
			Application.DoEvents();
			Thread.Sleep(200);

			using (var form = new RegionSelectForm())
			{
				if (form.ShowDialog() != DialogResult.OK)
					return Rectangle.Empty;

				Rectangle region = form.Selection;
				region.Offset(form.Location);
				return region;
			}
		}

		class RegionSelectForm : Form
		{
			readonly Bitmap screenShot;
			Point start;
			bool selecting;

			public Rectangle Selection { get; private set; }

			public RegionSelectForm()
			{
				Rectangle bounds = SystemInformation.VirtualScreen;
				screenShot = new Bitmap(bounds.Width, bounds.Height);
				using (Graphics g = Graphics.FromImage(screenShot))
					g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);

				FormBorderStyle = FormBorderStyle.None;
				StartPosition = FormStartPosition.Manual;
				Bounds = bounds;
				TopMost = true;
				ShowInTaskbar = false;
				DoubleBuffered = true;
				Cursor = Cursors.Cross;
				KeyPreview = true;
			}

			protected override void OnMouseDown(MouseEventArgs e)
			{
				base.OnMouseDown(e);
				if (e.Button == MouseButtons.Right)
				{
					DialogResult = DialogResult.Cancel;
					return;
				}
				start = e.Location;
				selecting = true;
			}

			protected override void OnMouseMove(MouseEventArgs e)
			{
				base.OnMouseMove(e);
				if (!selecting)
					return;
				Selection = Rectangle.FromLTRB(Math.Min(start.X, e.X), Math.Min(start.Y, e.Y), Math.Max(start.X, e.X), Math.Max(start.Y, e.Y));
				Invalidate();
			}

			protected override void OnMouseUp(MouseEventArgs e)
			{
				base.OnMouseUp(e);
				if (!selecting)
					return;
				selecting = false;
				if (Selection.Width >= 8 && Selection.Height >= 8)
					DialogResult = DialogResult.OK;
			}

			protected override void OnKeyDown(KeyEventArgs e)
			{
				base.OnKeyDown(e);
				if (e.KeyCode == Keys.Escape)
					DialogResult = DialogResult.Cancel;
				else if (e.KeyCode == Keys.Enter && Selection.Width > 0 && Selection.Height > 0)
					DialogResult = DialogResult.OK;
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				Graphics g = e.Graphics;
				g.DrawImage(screenShot, Point.Empty);
				using (var mask = new SolidBrush(Color.FromArgb(120, Color.Black)))
				using (var outside = new Region(ClientRectangle))
				{
					outside.Exclude(Selection);
					g.FillRegion(mask, outside);
				}
				if (Selection.Width > 0 && Selection.Height > 0)
				{
					g.DrawRectangle(Pens.DeepSkyBlue, Selection.X, Selection.Y, Selection.Width - 1, Selection.Height - 1);
					g.DrawString(string.Format("{0} x {1}", Selection.Width, Selection.Height), Font, Brushes.White, Selection.X, Math.Max(0, Selection.Y - Font.Height - 2));
				}
			}

			protected override void Dispose(bool disposing)
			{
				if (disposing)
					screenShot.Dispose();
				base.Dispose(disposing);
			}
		}
	}
}
