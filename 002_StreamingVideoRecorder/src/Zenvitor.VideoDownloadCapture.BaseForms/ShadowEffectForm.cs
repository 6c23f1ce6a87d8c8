/*
 * Layered window that draws the form_shadow image around a ShadowedForm. The constructor hooks the
 * owner's move, resize and visibility events and this window's own Shown event. This keeps the
 * shadow one shadowSize band larger than the owner on every side, offset up and left by that band,
 * and redraws the bitmap whenever the owner's size changes. The owner creates, shows and closes
 * this window.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.VideoDownloadCapture.Properties;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;
using Resources = Zenvitor.VideoDownloadCapture.Properties.Resources;

namespace Zenvitor.VideoDownloadCapture.BaseForms
{
    public partial class ShadowEffectForm : LayeredForm
    {
        //显示阴影
        ShadowedForm ownerForm;

        //阴影尺寸
        Padding shadowSize = new Padding(8, 8, 8, 8);

        /// <summary>
        /// Initiate the shadow form with style propertie WS_EX_TRANSPARENT and WS_EX_LAYERED
        /// so that the system will send WM_PAINT only once and the form is transparent.
        /// The alpha channel is set by UpdataLayeredWindow each time to repaint the shadow.
        /// </summary>
        /// <param name="mainFrm">Main form which need shadow</param>
        public ShadowEffectForm(ShadowedForm mainFrm)
        {
            InitializeComponent();
            ShowInTaskbar = false;
            ownerForm = mainFrm;
            Owner = ownerForm;
            if (ownerForm != null)
            {
                BindMainFormEvents();
                UpdateWindow();
            }
        }

        void BindMainFormEvents()
        {
            if (ownerForm == null)
                return;

            // Position is applied again after this window is first shown, as well as on every
            // owner move.
            Shown += (s, e) =>
            {
                Location = new Point(ownerForm.Left - shadowSize.Left, ownerForm.Top - shadowSize.Top);
            };

            ownerForm.LocationChanged += (s, e) =>
            {
                Location = new Point(ownerForm.Left - shadowSize.Left, ownerForm.Top - shadowSize.Top);
            };

            ownerForm.Resize += (s, e) =>
            {
                // For example, a 284x262 owner with the 8-pixel band gives a 300x278 shadow
                // window.
                Width = ownerForm.Width + shadowSize.Horizontal;
                Height = ownerForm.Height + shadowSize.Vertical;
     
                   UpdateWindow();
            };

            ownerForm.VisibleChanged += (s, e) =>
            {
                // Visibility mirrors the owner.
                Visible = ownerForm.Visible;
            };

            // Initial visibility, size, position and TopMost are copied from the owner once the
            // handlers are attached.
            Visible = ownerForm.Visible;
            Width = ownerForm.Width + shadowSize.Horizontal;
            Height = ownerForm.Height + shadowSize.Vertical;
            Location = new Point(ownerForm.Left - shadowSize.Left, ownerForm.Top - shadowSize.Top);
            TopMost = ownerForm.TopMost;
        }

        /// <summary>
        /// Update window bitmap on paint event;
        /// </summary>
        public void UpdateWindow()
        {
            // Returns when there is no owner or no area, since a zero-sized Bitmap can't be
            // created.
            if (ownerForm == null || Width <= 0 || Height <= 0)
                return;
            // Any exception while drawing is swallowed, so a failed redraw only skips this update.
            try
            {
                // The bitmap is sized from the owner plus the band, which matches Width and Height
                // as set by the resize handler.
                using (var bitmap = new Bitmap(ownerForm.Width + shadowSize.Horizontal, ownerForm.Height + shadowSize.Vertical))
                {
                    // A new Bitmap(width, height) is 32bpp ARGB, so this check normally passes.
                    // Its alpha channel is what makes the shadow translucent.
                    if (!Image.IsCanonicalPixelFormat(bitmap.PixelFormat) ||
                        !Image.IsAlphaPixelFormat(bitmap.PixelFormat))
                        return;

                    using (var g = Graphics.FromImage(bitmap))
                    {
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        // The shadow image fills the whole bitmap, and the shadow sizes go to the
                        // helper as the second rectangle.
                        ImageRectHelper.DrawRect2(g, Resources.form_shadow, new Rectangle(0, 0,bitmap.Width, bitmap.Height), new Rectangle(shadowSize.Left, shadowSize.Top, shadowSize.Right, shadowSize.Bottom), 8);

                        //paint success
                        UpdateLayeredWindow(bitmap);
                    }
                }
            }
            catch
            {
            }
        }

    
    }
}
