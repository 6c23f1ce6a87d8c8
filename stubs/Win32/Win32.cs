// Stands in for the user32/gdi32 calls the base forms make (Windows only). On Mono there are no device contexts:
// the DC functions hand out and accept empty handles, ShowWindow and UpdateLayeredWindow act on the WinForms
// control behind the handle; DeleteObject frees the bitmap Mono hands out as HBITMAP.
using System;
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

		public static IntPtr SelectObject(IntPtr hDC, IntPtr hObject)
		{
			return IntPtr.Zero;
		}

		// On Mono an HBITMAP (Bitmap.GetHbitmap) is a libgdiplus image
		[DllImport("gdiplus")]
		static extern int GdipDisposeImage(IntPtr image);

		public static bool DeleteObject(IntPtr hObject)
		{
			return hObject != IntPtr.Zero && GdipDisposeImage(hObject) == 0;
		}

		/// <summary>
		/// Places the window at pptDst with the size psize (the bitmap itself can't be handed over here).
		/// </summary>
		public static bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize, IntPtr hdcSrc,
			ref Point pptSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags)
		{
			var ctrl = Control.FromHandle(hwnd);
			if (ctrl == null)
				return false;
			ctrl.Bounds = new System.Drawing.Rectangle(pptDst.x, pptDst.y, psize.cx, psize.cy);
			return true;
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
