/*
 * Base for borderless windows that carry a ShadowEffectForm drop shadow and clip themselves to a
 * rounded region. The shadow is created the first time the form becomes visible outside design
 * mode, and is shown again on each activation. Its TopMost is matched on show and deactivation, it
 * is hidden while the form isn't in the Normal state, and it is closed with the form.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.BaseForms
{
    /// <summary>
    /// 具有阴影的窗口
    /// </summary>
    public partial class ShadowedForm : BaseForm
    {
        ShadowEffectForm shadow;
        RoundStyle roundStyle;

        /// <summary>
        /// 圆角半径
        /// </summary>
        protected RoundStyle RoundStyle
        {
            get { return roundStyle; }
            set
            {
                // The region is rebuilt only when the style actually changes.
                if (roundStyle != value)
                {
                    roundStyle = value;
                    UpdateRegion();
                }
            }
        }

        public ShadowedForm()
        {
            InitializeComponent();

        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible && !DesignMode)
            {
                // Created once, and later shows reuse it. DisableUserClose is copied now and kept
                // in sync through EnableSafeCloseChanged.
                if (shadow == null)
                {
                    shadow = new ShadowEffectForm(this);
                    shadow.DisableUserClose = DisableUserClose;
                    EnableSafeCloseChanged += (s, e1) => shadow.DisableUserClose = DisableUserClose;
                }

                shadow.TopMost = TopMost;
                // The shadow is shown before the base raises VisibleChanged, so handlers already
                // find it up.
                shadow.Show();
            }
            base.OnVisibleChanged(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (shadow != null)
            {
                shadow.Show();
            }
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // TopMost is matched again when focus leaves, so a change to the form's TopMost
            // reaches the shadow.
            if (shadow != null)
                shadow.TopMost = TopMost;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (shadow != null)
            {
                shadow.Close();
                shadow = null;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            UpdateRegion();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The region follows the new size, and the shadow shows only in the Normal window
            // state.
            UpdateRegion();
            if (shadow != null)
                shadow.Visible = WindowState == FormWindowState.Normal;
        }

        protected virtual void UpdateRegion()
        {
            // Uses a fixed 2-pixel corner radius. The path is widened with a 1-pixel pen and
            // unioned in, so the outline's own pixels stay inside the region. The method is
            // virtual so subclasses can supply another shape.
            using (var path = GraphicsPathHelper.CreatePath(new Rectangle(Point.Empty, Size), 2, RoundStyle, true))
            {
                var region = new Region(path);
                path.Widen(Pens.White);
                region.Union(path);
                Region = region;
            }
        }

        protected void SetComposited(bool composited)
        {
        }
    }
}
