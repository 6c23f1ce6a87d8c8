/*
 * Base for popup-style borderless windows that appear without taking focus and carry a separate
 * shadow window. ShowAt records an anchor point and corner, and UpdateLocation turns them into a
 * form position that allows for the shadow's margins. ShowNoActive shows the form, creates the
 * NoActiveShadowEffectForm on first show, repositions, and shows the shadow. The shadow closes
 * with the form, is hidden unless the window state is Normal, and follows DisableUserClose.
 * Subclasses can paint into the shadow through OnPaintShadow and widen it through
 * RequireShadowMargin from OnCreatingShadow.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.BaseForms
{
    /// <summary>
    /// 具有阴影且显示时不激活的窗口
    /// </summary>
    public partial class NoActiveShadowedForm : BaseForm
    {
        NoActiveShadowEffectForm shadow;
        RoundStyle roundStyle;

        /// <summary>
        /// Says which point of the form LocValue names. TopLeft is handled by the default branch in
        /// UpdateLocation.
        /// </summary>
        public enum LocationReference
        {
            TopLeft, TopCenter, BottomCenter, BottomRight
        }

        /// <summary>
        /// 圆角半径
        /// </summary>
        protected RoundStyle RoundStyle
        {
            get { return roundStyle; }
            set
            {
                // The clipping region is rebuilt only when the style actually changes.
                if (roundStyle != value)
                {
                    roundStyle = value;
                    SetReion();
                }
            }
        }

        protected int Radius
        {
            get;
            private set;
        }

        protected LocationReference LocRefer
        {
            get;
            private set;
        }

        protected Point LocValue
        {
            get;
            private set;
        }

        public NoActiveShadowedForm()
        {
            InitializeComponent();
            // Radius has a private setter, so every subclass gets this 4-pixel corner radius.
            Radius = 4;
        }

        public void ShowAt(LocationReference refer, Point val,Form owner)
        {
            // Anchor and corner are stored so that later UpdateLocation calls, such as the one
            // after the shadow is created, reuse them.
            LocRefer = refer;
            LocValue = val;

            UpdateLocation();
            ShowNoActive(owner);
        }

        public void ShowNoActive(Form owner=null)
        {
            Owner = owner;
            // Shown without activation, so the window that had focus keeps it.
            Win32.ShowWindow(Handle, (int)SW.SW_SHOWNOACTIVATE);

            // The shadow is created only on the first show outside the designer. Its margins
            // change the offsets used in UpdateLocation, so the position is computed again
            // afterwards.
            if (shadow == null && !InDesigner)
            {
                CreateShadow();
                UpdateLocation();
            }

            if (shadow != null)
            {
                shadow.ShowNoActive();
            }
        }

        /// <summary>
        /// Show方法不会调用，但是shadow创建需要有个地方触发
        /// </summary>
        public new void Show()
        {
            // The new modifier hides Form.Show only for calls made through this type; calls
            // through a Form reference still reach the base method. Without an owner this throws
            // rather than showing the form in the normal, activating way.
            if (Owner != null)
                ShowNoActive(Owner);
            else
                throw new InvalidOperationException("Method Show should not be called directly for NoActiveShadowedForm.");
        }

        public new bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                // Hiding passes straight to the base, while showing goes through ShowNoActive for
                // the same reason as Show.
                if (value)
                {
                    if (Owner != null)
                        ShowNoActive(Owner);
                    else
                        throw new InvalidOperationException("Visible should not be set True directly for NoActiveShadowedForm.");
                }
                else
                {
                    base.Visible = value;
                }
            }
        }

        /// <summary>
        /// Called by the shadow window after it draws the standard shadow, with bounds covering the
        /// whole shadow bitmap.
        /// </summary>
        public virtual void OnPaintShadow(Graphics graphics, Rectangle bounds)
        {

        }

        /// <summary>
        /// Runs once, right after the shadow is created. Because shadow is already set here,
        /// RequireShadowMargin takes effect.
        /// </summary>
        protected virtual void OnCreatingShadow()
        {
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var param = base.CreateParams;
                // Assigns the ex-style outright: no activation on click, no taskbar button, and
                // always on top.
                param.ExStyle = (int)ExtendedWindowStyles.WS_EX_NOACTIVATE | (int)ExtendedWindowStyles.WS_EX_TOOLWINDOW | (int)ExtendedWindowStyles.WS_EX_TOPMOST;
                return param;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // The shadow is closed here explicitly, so it never outlives this form.
            if (shadow != null)
            {
                shadow.Close();
                shadow = null;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            SetReion();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The region follows the new size, and the shadow is hidden while the form is
            // maximized or minimized.
            SetReion();
            if (shadow != null)
                shadow.Visible = WindowState == FormWindowState.Normal;
        }

        protected void RequireShadowMargin(int left, int top, int right, int bottom)
        {
            // Does nothing until the shadow exists.
            if (shadow != null)
                shadow.RequireMargin(left, top, right, bottom);
        }

        protected void UpdateLocation()
        {
            switch (LocRefer)
            {
                case LocationReference.TopCenter:
                    {
                        int w = Width;
                        // The form is pushed below the anchor by the shadow's top band and top
                        // extra margin. For example, Width 200, anchor (500, 100), shadow top 8
                        // and extra 0 give (400, 108).
                        int up = shadow != null ? shadow.ExtraMargin.Top + shadow.ShadowSize.Top : 0;
                        Location = new Point(LocValue.X - w / 2, LocValue.Y + up);
                    }
                    break;

                case LocationReference.BottomCenter:
                    {
                        int w = Width;
                        // The form's top is lifted by its height plus the shadow's bottom band and
                        // extra margin. With Height 150, a bottom band of 8, no extra margin and
                        // anchor Y 100, the top goes to -58.
                        int down = shadow != null ? shadow.ExtraMargin.Bottom + shadow.ShadowSize.Bottom + Height : Height;
                        Location = new Point(LocValue.X - w / 2, LocValue.Y - down);
                    }
                    break;

                case LocationReference.BottomRight:
                    {
                        // BottomRight subtracts the full horizontal band and margin plus the form
                        // width from X, and the bottom band and margin plus the height from Y.
                        int w = shadow != null ? shadow.ExtraMargin.Horizontal + shadow.ShadowSize.Horizontal + Width : Width;
                        int h = shadow != null ? shadow.ExtraMargin.Bottom + shadow.ShadowSize.Bottom + Height : Height;
                        Location = new Point(LocValue.X - w, LocValue.Y - h);
                    }
                    break;

                default:
                    Location = LocValue;
                    break;
            }
        }

        protected void SetAutoClose()
        {
            // The filter sees this application's mouse-down messages and closes the form on any
            // click outside its bounds.
            Application.AddMessageFilter(new PopupWindowHelperMessageFilter(this));
        }

        void CreateShadow()
        {
            if (!DesignMode && shadow == null)
            {
                shadow = new NoActiveShadowEffectForm(this);
                // The shadow copies DisableUserClose now and again each time
                // EnableSafeCloseChanged fires.
                shadow.DisableUserClose = DisableUserClose;
                EnableSafeCloseChanged += (s, e) => shadow.DisableUserClose = DisableUserClose;
                OnCreatingShadow();
            }
        }

        void SetReion()
        {
            // The rounded path over the full size is widened with a 1-pixel pen and unioned in, so
            // the region also takes in the pixels along the path's outline.
            using (var path = GraphicsPathHelper.CreatePath(new Rectangle(Point.Empty, Size), Radius, RoundStyle, true))
            {
                var region = new Region(path);
                path.Widen(Pens.White);
                region.Union(path);
                Region = region;
            }
        }
    }
}
