/*
 * Base for borderless windows whose whole look comes from a 32-bit ARGB bitmap pushed with the
 * Win32 UpdateLayeredWindow call instead of normal painting. Outside design mode the window is
 * created layered and click-through, and under Mono it is kept hidden. Subclasses redraw it by
 * building a bitmap the size of the form and passing it to UpdateLayeredWindow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.VideoDownloadCapture.BaseForms;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;

namespace Zenvitor.VideoDownloadCapture.BaseForms
{
    public partial class LayeredForm : BaseForm
    {
        public LayeredForm()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!DesignMode)
                {
                    // The OR keeps the base ex-styles. WS_EX_LAYERED lets the window take
                    // per-pixel alpha, and WS_EX_TRANSPARENT makes mouse input fall through to
                    // windows beneath. Both are skipped in the designer so the form stays editable
                    // there.
                    cp.ExStyle = cp.ExStyle | (int)ExtendedWindowStyles.WS_EX_LAYERED | (int)ExtendedWindowStyles.WS_EX_TRANSPARENT;
                }
                return cp;
            }
        }

        // Mono has no layered (per-pixel alpha) windows: shown, this window would be an opaque rectangle over the form it shades
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value && Type.GetType("Mono.Runtime") == null);
        }

        /// <summary>
        /// Set the bitmap for layered window.
        /// </summary>
        /// <param name="bitmap">Bitmap to set</param>
        public void UpdateLayeredWindow(Bitmap bitmap)
        {
            // A null bitmap returns before any device context is taken, so nothing needs
            // releasing.
            if (bitmap == null) return;
            IntPtr oldBits = IntPtr.Zero;
            IntPtr screenDC = Win32.GetDC(IntPtr.Zero);
            IntPtr hBitmap = IntPtr.Zero;
            IntPtr memDC = Win32.CreateCompatibleDC(screenDC);

            try
            {
                Win32.Point topLoc = new Win32.Point(this.Left, this.Top);
                // The target size is the form's own size, not the bitmap's, so the bitmap passed
                // in is expected to match Width and Height.
                Win32.Size bitMapSize = new Win32.Size(this.Width, this.Height);
                var blendFunc = new Win32.BLENDFUNCTION();
                Win32.Point srcLoc = new Win32.Point(0, 0);

                // Pixels the bitmap leaves empty become fully transparent background (ARGB 0).
                hBitmap = bitmap.GetHbitmap(Color.FromArgb(0));
                oldBits = Win32.SelectObject(memDC, hBitmap);

                blendFunc.BlendOp = Win32.AC_SRC_OVER;
                // Constant alpha 255 leaves opacity entirely to the per-pixel alpha channel
                // selected by AC_SRC_ALPHA and ULW_ALPHA.
                blendFunc.SourceConstantAlpha = byte.Parse("255");
                blendFunc.AlphaFormat = Win32.AC_SRC_ALPHA;
                blendFunc.BlendFlags = 0;
                Win32.UpdateLayeredWindow(Handle, screenDC, ref topLoc, ref bitMapSize, memDC, ref srcLoc, 0, ref blendFunc, Win32.ULW_ALPHA);
            }
            finally
            {
                if (hBitmap != IntPtr.Zero)
                {
                    // The original object is selected back before DeleteObject, because a GDI
                    // bitmap still selected into a DC can't be freed. Both DCs are freed whether
                    // or not the update succeeded.
                    Win32.SelectObject(memDC, oldBits);
                    Win32.DeleteObject(hBitmap);
                }
                Win32.ReleaseDC(IntPtr.Zero, screenDC);
                Win32.DeleteDC(memDC);
            }
        }
    }
}
