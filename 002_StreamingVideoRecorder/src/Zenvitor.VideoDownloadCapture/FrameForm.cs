/*
 * A borderless WinForms base form that draws its own frame. The constructor turns on owner drawing
 * and removes the system border, and UpdateRegion clips the window to rounded corners whenever it
 * is shown or resized. Subclasses supply the caption-button rectangles and a moving region. Mouse
 * handlers track hover and press flags for the buttons, and each flag repaints its own button
 * rectangle when it changes. Clicks close, maximize or minimize the window. WM_NCHITTEST reports
 * the moving region as caption and, when CanResize is set, a bottom-right corner as a resize grip.
 */
using Zenvitor.VideoDownloadCapture.BaseForms;
using log4net;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
    public class FrameForm : ShadowedForm
    {
        protected static Image DefaultIconImg
        {
            get { return ResMgr.Table.HeaderIcon; }
        }

        protected static Size IconSize { get { return iconSize; } }

        #region 系统命令
        public const int WS_SYSMENU = 0x80000;
        public const int WS_MINIMIZEBOX = 0x00020000;

        /// <summary>
        /// Evaluated once in the static initializer, scaled on the Y axis.
        /// </summary>
        protected static readonly int HEADER_HEIGHT = DpiHelper.GetScaledValue(95, ScaleXY.Y);

        private static Size iconSize = DpiHelper.GetScaledSize(33, 33);

        #endregion

        #region Windows API
        private const int WIN32_WM_NCHITTEST = 0x0084;
        private const int WIN32_WM_SYSCOMMAND = 0x0112;
        private const int WIN32_HTCAPTION = 0x0002;
        private const int WIN32_HTBOTTOMRIGHT = 17;
        /// <summary>
        /// SC_MAXIMIZE with its low bits set. This is the form that arrives when the caption area
        /// is double-clicked.
        /// </summary>
        private const int WIN32_SC_MAXIMIZE2 = 0xF032;
        #endregion

        #region Border & Shadow
        /// <summary>
        /// Scaled width of the resize grip band that WmNcHitTest adds to its fixed 3 pixels.
        /// </summary>
        private readonly int BorderMargin = DpiHelper.GetScaledValue(8, ScaleXY.X);

        /// <summary>
        /// The cast to short keeps the sign, so a screen X left of the primary monitor stays
        /// negative: 0xFFF6 gives -10, not 65526.
        /// </summary>
        private static int LOWORD(int value)
        {
            return (short)(value & 0xffff);
        }

        /// <summary>
        /// Same sign-preserving extraction for the Y coordinate in the upper 16 bits.
        /// </summary>
        private static int HIWORD(int value)
        {
            return (short)(value >> 16);
        }
        #endregion

        #region 标题
        public enum TextAlign
        {
            Left = 0,
            Center = 1,
            Right = 2,
        }

        private TextAlign titleAlign;
        /// <summary>
        /// NoClip lets title glyphs draw past the layout rectangle instead of being cut at its
        /// edge.
        /// </summary>
        private StringFormat titleTextFormat = new StringFormat(StringFormatFlags.NoClip);

        public TextAlign TitleAlign
        {
            get { return titleAlign; }
            // The format is configured only here, so the constructor assigns TitleAlign to give
            // titleTextFormat its alignment. Left maps to Near, Right to Far, and every value
            // centers vertically.
            set
            {
                titleAlign = value;
                titleTextFormat.LineAlignment = StringAlignment.Center;
                titleTextFormat.Alignment = titleAlign == TextAlign.Center ? StringAlignment.Center
                    : titleAlign == TextAlign.Left ? StringAlignment.Near : StringAlignment.Far;
            }
        }

        protected StringFormat TitleTextFormat
        {
            get { return titleTextFormat; }
        }

        /// <summary>
		/// 设置是否可以调整窗口大小
		/// </summary>
		[DefaultValue(false)]
        public bool CanResize { get; set; }

        protected virtual Brush WinHeaderBrush
        {
            get { return Brushes.White; }
        }

        protected virtual Brush WinTitleBrush
        {
            get { return Brushes.White; }
        }

        protected virtual Font TitleFont
        {
            get { return Fonts.Font12; }
        }

        /// <summary>
        /// Null by default, which disables both caption hit-testing and manual dragging. Subclasses
        /// return the header area that should move the window.
        /// </summary>
        protected virtual Region WindowMovingRegion
        {
            get { return null; }
        }

        /// <summary>
        /// Each flag setter invalidates only its button rectangle, and only on a real change, so
        /// mouse moves do not repaint the form repeatedly.
        /// </summary>
        protected bool MouseDownBtnClose
        {
            get { return mouseDownBtnClose; }
            set
            {
                if (mouseDownBtnClose != value)
                {
                    mouseDownBtnClose = value;
                    Invalidate(GetCloseButtonRect());
                }
            }
        }

        protected bool MouseDownBtnMax
        {
            get { return mouseDownBtnMax; }
            set
            {
                if (mouseDownBtnMax != value)
                {
                    mouseDownBtnMax = value;
                    Invalidate(GetMaxButtonRect());
                }
            }
        }

        protected bool MouseDownBtnMin
        {
            get { return mouseDownBtnMin; }
            set
            {
                if (mouseDownBtnMin != value)
                {
                    mouseDownBtnMin = value;
                    Invalidate(GetMinButtonRect());
                }
            }
        }

        protected bool MouseHoverBtnClose
        {
            get { return mouseHoverBtnClose; }
            set
            {
                if (mouseHoverBtnClose != value)
                {
                    mouseHoverBtnClose = value;
                    Invalidate(GetCloseButtonRect());
                }
            }
        }

        protected bool MouseHoverBtnMax
        {
            get { return mouseHoverBtnMax; }
            set
            {
                if (mouseHoverBtnMax != value)
                {
                    mouseHoverBtnMax = value;
                    Invalidate(GetMaxButtonRect());
                }
            }
        }

        protected bool MouseHoverBtnMin
        {
            get { return mouseHoverBtnMin; }
            set
            {
                if (mouseHoverBtnMin != value)
                {
                    mouseHoverBtnMin = value;
                    Invalidate(GetMinButtonRect());
                }
            }
        }
        /// <summary>
        /// Backing fields for the hover and press flags. Mouse handlers set at most one flag of
        /// each group to true.
        /// </summary>
        private bool mouseDownBtnClose, mouseDownBtnMax, mouseDownBtnMin;
        private bool mouseHoverBtnClose, mouseHoverBtnMax, mouseHoverBtnMin;

        #endregion

        ILog log = LogManager.GetLogger(typeof(FrameForm));//Log4Net

        #region FrameForm Method

        #region 构造
        public FrameForm()
        {
            // InitializeComponent runs first, so the styles and properties set below override the
            // designer values.
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            //关闭状态下控件的大小改变时重绘整个控件，避免因为大小变化后的残影
            SetStyle(ControlStyles.ResizeRedraw, true);

            // Applies the SetStyle changes to the already created control styles.
            UpdateStyles();

            if (!InDesigner)
            {
                Text = App.Name;
            }
            this.Icon = ResMgr.Table.AppIcon;
            FormBorderStyle = FormBorderStyle.None;
            // Keeps a maximized borderless window inside the primary screen's working area.
            MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
            Font = Fonts.Font12;
            BackColor = Color.White;

            TitleAlign = TextAlign.Left;
            CanResize = false;

            // UpdateRegion reads this to choose between rounded corners and a plain rectangle.
            RoundStyle = BaseForms.RoundStyle.All;
        }
        #endregion

        #region WinForm创建参数
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the minimize style that a borderless form lacks, so the window can still be
                // minimized from its taskbar button.
                cp.Style = cp.Style | WS_MINIMIZEBOX;
                return cp;
            }
        }
        #endregion

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Only the title rectangle repaints. With the default empty rectangle, nothing is
            // redrawn.
            Invalidate(GetTitleRect());
        }

        protected override void UpdateRegion()
        {
            // Corner radius. The path helper receives the diameter, 16.
            int r = 8;

            // RoundStyle.None gives a plain rectangular region. Any other style gets all four
            // corners rounded.
            if (RoundStyle == BaseForms.RoundStyle.None)
            {
                this.Region = new Region(ClientRectangle);
                return;
            }

            // Built from the full window size, starting at the origin.
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(new Rectangle(Point.Empty, Size), r * 2, RoundStyle.All, true))
            {
                Region region = new Region(path);
                // Widening the outline by a one-pixel pen and uniting it keeps the edge pixels
                // along the curves inside the region.
                path.Widen(Pens.White);
                region.Union(path);
                Region = region;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            // Built here, once the handle exists and the form has its final size.
            UpdateRegion();
            base.OnShown(e);
        }

        protected override void OnResize(EventArgs e)
        {
            // 窗口大小变化后，重绘标题栏区域
            base.OnResize(e);

            // 判断Padding区域
            if (Padding.Top > 0)
            {
                // The padding strips are widened by one pixel so that border lines drawn on their
                // inner edge repaint as well.
                Invalidate(new Rectangle(0, 0, Width, Padding.Top + 1));
            }
            if (Padding.Left > 0)
            {
                Invalidate(new Rectangle(0, 0, Padding.Left + 1, Height));
            }
            if (Padding.Bottom > 0)
            {
                Invalidate(new Rectangle(0, Height - 1 - Padding.Bottom, Width, Padding.Bottom));
            }
            if (Padding.Right > 0)
            {
                Invalidate(new Rectangle(Width - 1 - Padding.Right, 0, Padding.Right, Height));
            }

            // Recomputes the rounded clip for the new size. Otherwise the old shape would cut off
            // or leave gaps.
            UpdateRegion();
        }

        protected virtual void OnCloseButtonClicked()
        {
            DoClose();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // 追踪按钮 MouseHover 状态
            MouseHoverBtnClose = GetCloseButtonRect().Contains(e.Location);
            // Close takes priority, then maximize, then minimize, so overlapping rectangles still
            // light only one button.
            MouseHoverBtnMax = !MouseHoverBtnClose && GetMaxButtonRect().Contains(e.Location);
            MouseHoverBtnMin = !MouseHoverBtnClose && !MouseHoverBtnMax && GetMinButtonRect().Contains(e.Location);

            // Mono moves no window for HTCAPTION: the header drags the window itself
            if (dragFrom.HasValue && e.Button == MouseButtons.Left)
                Location = new Point(Left + e.X - dragFrom.Value.X, Top + e.Y - dragFrom.Value.Y);
        }

        /// <summary>
        /// Client point of a left press inside the moving region. It is null when no drag is in
        /// progress.
        /// </summary>
        private Point? dragFrom;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A drag starts only for the left button inside the moving region.
            dragFrom = e.Button == MouseButtons.Left && WindowMovingRegion != null && WindowMovingRegion.IsVisible(e.Location) ? e.Location : (Point?)null;

            // 追踪按钮 MouseDown 状态
            MouseDownBtnClose = GetCloseButtonRect().Contains(e.Location);
            MouseDownBtnMax = !MouseDownBtnClose && GetMaxButtonRect().Contains(e.Location);
            // The same priority as hover tracking, so at most one button is shown pressed.
            MouseDownBtnMin = !MouseDownBtnClose && !MouseDownBtnMax && GetMinButtonRect().Contains(e.Location);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            MouseHoverBtnClose = false;
            MouseHoverBtnMax = false;
            // Press flags are left alone here and are cleared on mouse up.
            MouseHoverBtnMin = false;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any button release ends a drag and clears all press flags.
            dragFrom = null;
            MouseDownBtnClose = false;
            MouseDownBtnMax = false;
            MouseDownBtnMin = false;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // The hover flags are refreshed from the current cursor position, but the click itself
            // is resolved from e.Location.
            Point loc = PointToClient(MousePosition);

            // 处理按钮点击
            MouseHoverBtnClose = GetCloseButtonRect().Contains(loc);
            MouseHoverBtnMax = !MouseHoverBtnClose && GetMaxButtonRect().Contains(loc);
            MouseHoverBtnMin = !MouseHoverBtnClose && !MouseHoverBtnMax && GetMinButtonRect().Contains(loc);

            // An empty rectangle never contains a point, so buttons without an override cannot be
            // clicked.
            if (GetCloseButtonRect().Contains(e.Location))
            {
                OnCloseButtonClicked();
                return;
            }

            if (MaximizeBox)
            {
                if (GetMaxButtonRect().Contains(e.Location))
                {
                    bool isMaxSize = WindowState == FormWindowState.Maximized;
                    // Toggles between maximized and normal.
                    WindowState = isMaxSize ? FormWindowState.Normal : FormWindowState.Maximized;
                    return;
                }
            }

            if (MinimizeBox)
            {
                if (GetMinButtonRect().Contains(e.Location))
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // A full repaint lets subclasses redraw their active or inactive appearance.
            Invalidate();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            // True means the message was handled here, and base.WndProc is skipped.
            bool needsBaseCallback = false;

            switch (m.Msg)
            {
                // 自绘边框，处理边框可调整
                case WIN32_WM_NCHITTEST:
                    needsBaseCallback = WmNcHitTest(ref m);
                    break;
                case WIN32_WM_SYSCOMMAND:
                    // Swallows the caption double-click maximize when MaximizeBox is off. WParam
                    // is cleared and the message never reaches base.
                    if (m.WParam == (IntPtr)WIN32_SC_MAXIMIZE2 && !MaximizeBox)
                    {
                        m.WParam = IntPtr.Zero;
                        needsBaseCallback = true;
                    }
                    break;
            }

            if (!needsBaseCallback)
            {
                base.WndProc(ref m);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Fills the clip area with BackColor. Overrides draw their content after calling this
            // method.
            e.Graphics.Clear(BackColor);
        }

        /// <summary>
        /// Empty by default. Subclasses override it to draw their caption buttons.
        /// </summary>
        protected virtual void DrawButtons(Graphics graphics)
        {

        }

        /// <summary>
        /// Empty until overridden, which keeps all close-button hover, press and click logic
        /// inactive.
        /// </summary>
        protected virtual Rectangle GetCloseButtonRect()
        {
            return Rectangle.Empty;
        }

        protected virtual Rectangle GetMaxButtonRect()
        {
            return Rectangle.Empty;
        }

        protected virtual Rectangle GetMinButtonRect()
        {
            return Rectangle.Empty;
        }

        protected virtual Rectangle GetTitleRect()
        {
            return Rectangle.Empty;
        }

        protected virtual Rectangle GetIconRect()
        {
            // Placed at a DPI-scaled offset of (14,19) with the shared scaled icon size.
            return new Rectangle(DpiHelper.GetScaledPoint(14, 19), iconSize);
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// Returns true when it has set m.Result itself. Returning false leaves the hit test to the
        /// base class.
        /// </summary>
        private bool WmNcHitTest(ref Message m)
        {

            // 确定窗口的哪个部分存在光标
            int lparam = unchecked((int)m.LParam.ToInt64());
            Point loc = PointToClient(new Point(LOWORD(lparam), HIWORD(lparam)));

            if (WindowMovingRegion != null && WindowMovingRegion.IsVisible(loc))
            {
                // Reporting caption lets the system move the window. Only the close and minimize
                // hover flags are refreshed on this path.
                m.Result = new IntPtr(WIN32_HTCAPTION);
                MouseHoverBtnClose = GetCloseButtonRect().Contains(loc);
                MouseHoverBtnMin = GetMinButtonRect().Contains(loc);
                return true;
            }

            if (CanResize)
            {
                // For example, with BorderMargin at 8 the grip is 11 pixels, so a point with X
                // greater than Width minus 11 and Y greater than Height minus 11 resizes the
                // window.
                int outerBdr = 3 + BorderMargin;

                // 判断是否鼠标位置是否在可调整计算区域
                if (loc.X > Width - outerBdr && loc.Y > Height - outerBdr)
                {
                    m.Result = new IntPtr(WIN32_HTBOTTOMRIGHT);
                    return true;
                }
            }

            return false;
        }
        #endregion

        private IContainer components = null;

        /// <summary>
        /// Disposes designer components only on explicit disposal, then hands off to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "FrameForm";
            this.Text = "FrameForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
