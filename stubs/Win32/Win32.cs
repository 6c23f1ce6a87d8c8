// Stands in for the user32/gdi32 calls the base forms make (Windows only). On Mono there are no device contexts:
// the DC functions hand out and accept empty handles, ShowWindow and UpdateLayeredWindow act on the WinForms
// control behind the handle. A layered window is drawn by shaping the window to the pixels of the selected bitmap
// that are not fully transparent (a Region) and showing the bitmap as its background.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.BaseForms
{
	public static class Win32
	{
		public const byte AC_SRC_OVER = 0;
		public const byte AC_SRC_ALPHA = 1;
		public const int ULW_ALPHA = 2;

		public struct Point
		{
			public int x;
			public int y;

			public Point(int x, int y)
			{
				this.x = x;
				this.y = y;
			}
		}

		public struct Size
		{
			public int cx;
			public int cy;

			public Size(int cx, int cy)
			{
				this.cx = cx;
				this.cy = cy;
			}
		}

		public struct BLENDFUNCTION
		{
			public byte BlendOp;
			public byte BlendFlags;
			public byte SourceConstantAlpha;
			public byte AlphaFormat;
		}

		public static IntPtr GetDC(IntPtr hWnd)
		{
			return IntPtr.Zero;
		}

		public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
		{
			return 1;
		}

		public static IntPtr CreateCompatibleDC(IntPtr hDC)
		{
			return IntPtr.Zero;
		}

		public static bool DeleteDC(IntPtr hdc)
		{
			return true;
		}

		// the bitmap last selected into a (memory) DC: the source of UpdateLayeredWindow
		static IntPtr selectedBitmap;

		public static IntPtr SelectObject(IntPtr hDC, IntPtr hObject)
		{
			IntPtr old = selectedBitmap;
			selectedBitmap = hObject;
			return old;
		}

		// On Mono an HBITMAP (Bitmap.GetHbitmap) is a libgdiplus image
		[DllImport("gdiplus")]
		static extern int GdipDisposeImage(IntPtr image);

		public static bool DeleteObject(IntPtr hObject)
		{
			return hObject != IntPtr.Zero && GdipDisposeImage(hObject) == 0;
		}

		/// <summary>
		/// Places the window at pptDst with the size psize and shows the selected bitmap in it: the window keeps only
		/// the pixels that are not fully transparent.
		/// </summary>
		public static bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize, IntPtr hdcSrc,
			ref Point pptSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags)
		{
			var ctrl = Control.FromHandle(hwnd);
			if (ctrl == null)
				return false;
			ctrl.Bounds = new Rectangle(pptDst.x, pptDst.y, psize.cx, psize.cy);
			if (selectedBitmap != IntPtr.Zero)
			{
				var bitmap = Image.FromHbitmap(selectedBitmap);
				ctrl.Region = OpaqueRegion(bitmap);
				var old = ctrl.BackgroundImage;
				ctrl.BackgroundImage = bitmap;
				if (old != null)
					old.Dispose();
			}
			return true;
		}

		// The pixels with alpha > 0, as rectangles: runs of a row, rows with the same runs joined.
		static Region OpaqueRegion(Bitmap bitmap)
		{
			var region = new Region(Rectangle.Empty);
			var data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			try
			{
				var row = new int[bitmap.Width];
				var lastRuns = new List<int>();
				int lastTop = 0;
				for (int y = 0; y <= bitmap.Height; y++)
				{
					var runs = new List<int>();
					if (y < bitmap.Height)
					{
						Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
						for (int x = 0; x < row.Length; x++)
						{
							if ((row[x] >> 24) == 0)
								continue;
							runs.Add(x);
							while (x < row.Length && (row[x] >> 24) != 0)
								x++;
							runs.Add(x);
						}
					}
					if (runs.SequenceEqual(lastRuns))
						continue;
					for (int i = 0; i < lastRuns.Count; i += 2)
						region.Union(new Rectangle(lastRuns[i], lastTop, lastRuns[i + 1] - lastRuns[i], y - lastTop));
					lastRuns = runs;
					lastTop = y;
				}
			}
			finally
			{
				bitmap.UnlockBits(data);
			}
			return region;
		}

		public static bool ShowWindow(IntPtr hWnd, int nCmdShow)
		{
			var ctrl = Control.FromHandle(hWnd);
			if (ctrl == null)
				return false;
			bool wasVisible = ctrl.Visible;
			ctrl.Visible = nCmdShow != 0;
			return wasVisible;
		}
	}

	public enum ExtendedWindowStyles
	{
		WS_EX_TOPMOST = 0x00000008,
		WS_EX_TRANSPARENT = 0x00000020,
		WS_EX_TOOLWINDOW = 0x00000080,
		WS_EX_LAYERED = 0x00080000,
		WS_EX_NOACTIVATE = 0x08000000,
	}

	public enum SW
	{
		SW_SHOWNOACTIVATE = 4,
	}
}
