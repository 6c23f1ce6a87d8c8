using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
	/// <summary>
	/// Scales sizes designed for 96 dpi to the screen's dpi.
	/// </summary>
	public static class DpiHelper
	{
		private static readonly float scaleX;
		private static readonly float scaleY;

		static DpiHelper()
		{
			scaleX = scaleY = 1f;
			try
			{
				using (var g = Graphics.FromHwnd(IntPtr.Zero))
				{
					scaleX = g.DpiX / 96f;
					scaleY = g.DpiY / 96f;
				}
			}
			catch
			{
			}
		}

		public static bool NeedDpiAdjust
		{
			get { return scaleX != 1f || scaleY != 1f; }
		}

		public static int GetScaledValue(int value, ScaleXY xy)
		{
			return (int)Math.Round(value * (xy == ScaleXY.X ? scaleX : scaleY));
		}

		public static float GetScaledValue(float value, ScaleXY xy)
		{
			return value * (xy == ScaleXY.X ? scaleX : scaleY);
		}

		public static Size GetScaledSize(int width, int height)
		{
			return new Size(GetScaledValue(width, ScaleXY.X), GetScaledValue(height, ScaleXY.Y));
		}

		public static Size GetScaledSize(Size size)
		{
			return GetScaledSize(size.Width, size.Height);
		}

		public static SizeF GetScaledSizeF(float width, float height)
		{
			return new SizeF(GetScaledValue(width, ScaleXY.X), GetScaledValue(height, ScaleXY.Y));
		}

		public static Point GetScaledPoint(int x, int y)
		{
			return new Point(GetScaledValue(x, ScaleXY.X), GetScaledValue(y, ScaleXY.Y));
		}

		public static Padding GetScaledPadding(int left, int top, int right, int bottom)
		{
			return new Padding(GetScaledValue(left, ScaleXY.X), GetScaledValue(top, ScaleXY.Y), GetScaledValue(right, ScaleXY.X), GetScaledValue(bottom, ScaleXY.Y));
		}
	}

	internal static class ResMgr
	{
		/// <summary>
		/// The skin of the windows; set by Program.Main before the first form is made.
		/// </summary>
		public static IResourceTable Table { get; set; }
	}

	public static class Fonts
	{
		private const string FamilyName = "Segoe UI";

		public static readonly Font Font11 = Create(11, FontStyle.Regular);
		public static readonly Font Font12 = Create(12, FontStyle.Regular);
		public static readonly Font Font12Bold = Create(12, FontStyle.Bold);
		public static readonly Font Font14 = Create(14, FontStyle.Regular);
		public static readonly Font Font14Bold = Create(14, FontStyle.Bold);
		public static readonly Font Font15Bold = Create(15, FontStyle.Bold);
		public static readonly Font Font16 = Create(16, FontStyle.Regular);
		public static readonly Font Font16Bold = Create(16, FontStyle.Bold);
		public static readonly Font Font18 = Create(18, FontStyle.Regular);
		public static readonly Font Font18Bold = Create(18, FontStyle.Bold);
		public static readonly Font Font30 = Create(30, FontStyle.Regular);

		/// <summary>
		/// The number is the height in pixels at 96 dpi.
		/// </summary>
		private static Font Create(int pixels, FontStyle style)
		{
			return new Font(FamilyName, DpiHelper.GetScaledValue((float)pixels, ScaleXY.Y), style, GraphicsUnit.Pixel);
		}
	}
}
