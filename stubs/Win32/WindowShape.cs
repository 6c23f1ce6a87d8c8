// Stands in for the window shaping Windows gives a form through Form.Region (SetWindowRgn) and TransparencyKey.
// Mono's X11 WinForms only clips the painting to Control.Region: the window stays a rectangle that covers (and
// freezes) what is below it. This sets the region as the X SHAPE (libXext) of the form's top-level X window.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Zenvitor.WinAPI
{
	public static class WindowShape
	{
		/// <summary>
		/// From now on the window of form takes the shape of its Region (nothing to do on Windows).
		/// </summary>
		public static void Follow(Form form)
		{
			if (Type.GetType("Mono.Runtime") == null || Environment.OSVersion.Platform != PlatformID.Unix)
				return;
			form.HandleCreated += (sender, e) => Apply(form);
			form.RegionChanged += (sender, e) => Apply(form);
			form.VisibleChanged += (sender, e) => Apply(form);
		}

		private static IntPtr display;

		private static void Apply(Form form)
		{
			if (!form.IsHandleCreated || form.IsDisposed)
				return;
			if (display == IntPtr.Zero)
				display = XOpenDisplay(IntPtr.Zero);
			if (display == IntPtr.Zero)
				return;

			IntPtr window = TopLevelWindow(form.Handle);
			if (form.Region == null)
			{
				XShapeCombineMask(display, window, ShapeBounding, 0, 0, IntPtr.Zero, ShapeSet);
			}
			else
			{
				RectangleF[] scans;
				using (var matrix = new Matrix())
					scans = form.Region.GetRegionScans(matrix);
				var rects = new XRectangle[scans.Length];
				for (int i = 0; i < scans.Length; i++)
				{
					Rectangle r = Rectangle.Round(scans[i]);
					rects[i] = new XRectangle { x = (short)r.X, y = (short)r.Y, width = (ushort)r.Width, height = (ushort)r.Height };
				}
				XShapeCombineRectangles(display, window, ShapeBounding, 0, 0, rects, rects.Length, ShapeSet, Unsorted);
			}
			XFlush(display);
		}

		// The child of the root window that holds the control's window.
		private static IntPtr TopLevelWindow(IntPtr window)
		{
			while (true)
			{
				IntPtr root, parent, children;
				int count;
				if (XQueryTree(display, window, out root, out parent, out children, out count) == 0)
					return window;
				if (children != IntPtr.Zero)
					XFree(children);
				if (parent == root || parent == IntPtr.Zero)
					return window;
				window = parent;
			}
		}

		private const int ShapeBounding = 0;
		private const int ShapeSet = 0;
		private const int Unsorted = 0;

		[StructLayout(LayoutKind.Sequential)]
		private struct XRectangle
		{
			public short x, y;
			public ushort width, height;
		}

		[DllImport("libX11.so.6")]
		private static extern IntPtr XOpenDisplay(IntPtr name);

		[DllImport("libX11.so.6")]
		private static extern int XFlush(IntPtr display);

		[DllImport("libX11.so.6")]
		private static extern int XFree(IntPtr data);

		[DllImport("libX11.so.6")]
		private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);

		[DllImport("libXext.so.6")]
		private static extern void XShapeCombineRectangles(IntPtr display, IntPtr window, int kind, int x, int y, XRectangle[] rects, int count, int op, int ordering);

		[DllImport("libXext.so.6")]
		private static extern void XShapeCombineMask(IntPtr display, IntPtr window, int kind, int x, int y, IntPtr mask, int op);
	}
}
