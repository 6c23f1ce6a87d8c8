/*
 * Companion layered window that draws a drop shadow around a NoActiveShadowedForm and follows it
 * without ever taking focus. The constructor hooks the owner's move, resize and visibility events.
 * A resize recomputes this window's size from the owner plus shadowSize plus extraMargin and
 * redraws it, while a move only recomputes the position. Each redraw paints the form_shadow
 * resource, then lets the owner add its own drawing through OnPaintShadow, then hands the bitmap
 * to UpdateLayeredWindow. Owners that draw outside the normal shadow band enlarge this window with
 * RequireMargin.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.VideoDownloadCapture.Properties;
using Color = System.Drawing.Color;
using Image = System.Drawing.Image;
using Point = System.Drawing.Point;
using Resources = Zenvitor.VideoDownloadCapture.Properties.Resources;

namespace Zenvitor.VideoDownloadCapture.BaseForms
{
    /// <summary>
    /// 非激活状态的阴影
    /// </summary>
    public partial class NoActiveShadowEffectForm : LayeredForm
    {
        //阴影尺寸
        Padding shadowSize = new Padding(8, 8, 8, 8);
        //额外阴影大小
        Padding extraMargin = new Padding(0, 0, 0, 0);
        //显示阴影
        NoActiveShadowedForm ownerForm;

        //阴影尺寸
        public Padding ShadowSize
        {
            get { return shadowSize; }
        }

        //合计阴影尺寸
        public Padding ExtraMargin
        {
            get { return extraMargin; }
        }

        public NoActiveShadowEffectForm(NoActiveShadowedForm mainFrm)
        {
            InitializeComponent();
            ShowInTaskbar = false;
            ownerForm = mainFrm;
            StartPosition = FormStartPosition.Manual;
            Owner = ownerForm;
            // A null owner leaves the window unbound and unsized. Otherwise size, image and
            // position are set right away, so the first show is already aligned.
            if (ownerForm != null)
            {
                BindMainFormEvents();
                UpdateWindow();
                UpdateLocation();
            }
        }

        /// <summary>
        /// Takes the total margin wanted on each side and keeps only the part beyond the 8-pixel
        /// shadow band, clamped to zero. For example, RequireMargin(5, 20, 8, 8) gives (-3, 12, 0,
        /// 0), which clamps to (0, 12, 0, 0), so the window grows by 12 at the top. Size and image
        /// are rebuilt only when the result differs from the current extraMargin.
        /// </summary>
        public void RequireMargin(int left, int top, int right, int bottom)
        {
            var padding = new Padding(left - shadowSize.Left, top - shadowSize.Top, right - shadowSize.Right, bottom - shadowSize.Bottom);
            padding.Left = padding.Left < 0 ? 0 : padding.Left;
            padding.Top = padding.Top < 0 ? 0 : padding.Top;
            padding.Right = padding.Right < 0 ? 0 : padding.Right;
            padding.Bottom = padding.Bottom < 0 ? 0 : padding.Bottom;
            if (padding != extraMargin)
            {
                extraMargin = padding;
                UpdateSize();
                UpdateWindow();
            }
        }

        public void ShowNoActive()
        {
            // SW_SHOWNOACTIVATE shows the shadow without stealing focus from whatever window is
            // active.
            Win32.ShowWindow(Handle, (int)SW.SW_SHOWNOACTIVATE);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var param = base.CreateParams;
                // This assigns rather than ORs, so the ex-style is exactly these four:
                // click-through, layered, topmost, and tool window, which keeps it off the taskbar
                // and Alt+Tab.
                param.ExStyle = (int)ExtendedWindowStyles.WS_EX_TRANSPARENT | (int)ExtendedWindowStyles.WS_EX_LAYERED | (int)ExtendedWindowStyles.WS_EX_TOPMOST | (int)ExtendedWindowStyles.WS_EX_TOOLWINDOW;
                return param;
            }
        }

        void BindMainFormEvents()
        {
            if (ownerForm == null)
                return;

            // Size and position are set before any handler is attached, so the window starts
            // aligned with the owner.
            UpdateSize();
            UpdateLocation();
            TopMost = ownerForm.TopMost;

            ownerForm.LocationChanged += (s, e) =>
            {
                UpdateLocation();
            };

            ownerForm.Resize += (s, e) =>
            {
                // A size change needs a new bitmap as well as a new size, whereas a move only
                // shifts the window.
                UpdateSize();
                UpdateWindow();
            };

            ownerForm.VisibleChanged += (s, e) =>
            {
                UpdateLocation();
                // The shadow mirrors the owner's visibility and is again shown without activation.
                if (ownerForm.Visible)
                    ShowNoActive();
                else
                    Hide();
            };
        }

        void UpdateWindow()
        {
            // Skips drawing when there is no owner or this window has no area yet, since a
            // zero-sized Bitmap can't be created.
            if (ownerForm == null || Width <= 0 || Height <= 0)
                return;
            // Any exception while drawing is swallowed, so a failed redraw only skips this update
            // instead of breaking the owner's resize handler.
            try
            {
                // The shadow area is the owner plus the shadow band, placed at the extra-margin
                // offset. For example, a 300x200 owner gives a 316x216 area drawn from
                // (extraMargin.Left, extraMargin.Top) inside the larger bitmap.
                var rect = new Size(ownerForm.Width + shadowSize.Horizontal, ownerForm.Height + shadowSize.Vertical);

                //阴影绘制
                using (Bitmap bitmap = new Bitmap(Width, Height))
                {
                    // A new Bitmap(width, height) is 32bpp ARGB, so this check normally passes. It
                    // guards the alpha channel that UpdateLayeredWindow relies on.
                    if (!Image.IsCanonicalPixelFormat(bitmap.PixelFormat) ||
                        !Image.IsAlphaPixelFormat(bitmap.PixelFormat))
                        return;

                    using (var g = Graphics.FromImage(bitmap))
                    {
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        ImageRectHelper.DrawRect2(g, Resources.form_shadow, new Rectangle(extraMargin.Left, extraMargin.Top, rect.Width, rect.Height),
                            new Rectangle(shadowSize.Left, shadowSize.Top, shadowSize.Right, shadowSize.Bottom), 4);

                        //自定义绘制图形
                        ownerForm.OnPaintShadow(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));

                        //paint success
                        UpdateLayeredWindow(bitmap);
                    }
                }
            }
            catch
            {
            }
        }

        void UpdateSize()
        {
            // For example, a 300x200 owner with the 8-pixel band and extraMargin (0, 12, 0, 0)
            // gives a 316x228 window.
            Width = ownerForm.Width + shadowSize.Horizontal + extraMargin.Horizontal;
            Height = ownerForm.Height + shadowSize.Vertical + extraMargin.Vertical;
        }

        void UpdateLocation()
        {
            if (ownerForm != null)
            {
                // Offsets by the left shadow band, and by both the top band and the top extra
                // margin, so the owner sits inside the shadow. For an owner at (100, 100) with an
                // extra top margin of 12, the window goes to (92, 80).
                Location = new Point(ownerForm.Left - shadowSize.Left, ownerForm.Top - shadowSize.Top - extraMargin.Top);
            }
        }
}
}
