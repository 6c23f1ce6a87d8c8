/*
 * Paints a lighter custom frame for popup windows. It can draw an optional colored header band and
 * an optional title, and it always draws close/max/min buttons at the right with 12-scaled-pixel
 * margins. The draggable area is exactly the title rectangle, rebuilt on each size change, and
 * that rectangle stops left of whichever buttons exist. Visibility follows the owner form: a
 * handler is attached in OnLoad and removed in OnClosed. The designer turns off maximize and
 * minimize and keeps the form out of the taskbar.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Zenvitor.Infrastructure;
using Zenvitor.Infrastructure.Utils;
using Zenvitor.Infrastructure.CommunicationHelper;
using ZenvitorWinApi;

namespace Zenvitor.VideoDownloadCapture
{
    public class PopupFrameForm : FrameForm
    {
        /// <summary>
        /// Static gray brush shared by all popups for the title text.
        /// </summary>
        private static Brush winTitleBrush = new SolidBrush(Color.FromArgb(102, 102, 102));
        private static Size buttonSize = DpiHelper.GetScaledSize(18, 18);
        private static readonly int buttonRightMargin = DpiHelper.GetScaledValue(12, ScaleXY.X);
        private static readonly int buttonTopMargin = DpiHelper.GetScaledValue(12, ScaleXY.X);
        private static readonly int buttonInnerSpacing = DpiHelper.GetScaledValue(12, ScaleXY.X);

        /// <summary>
        /// Both header setters repaint the whole form, and only when the value actually changes.
        /// </summary>
        private Color headerColor = Color.White;
        [DefaultValue(typeof(Color), "White")]
        public Color HeaderColor
        {
            get { return headerColor; }
            set
            {
                if (headerColor != value)
                {
                    headerColor = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// This plain auto-property does not repaint on change; the next paint picks up the new
        /// value.
        /// </summary>
        public bool ShowHeader
        {
            get;
            set;
        }

        private int headerHeight = 0;
        [DefaultValue(0)]
        public int HeaderHeight
        {
            get { return headerHeight; }
            set
            {
                if (headerHeight != value)
                {
                    headerHeight = value;
                    this.Invalidate();
                }
            }
        }

        protected override Brush WinTitleBrush
        {
            get { return winTitleBrush; }
        }

        private Region windowMovingRegion;
        protected override Region WindowMovingRegion
        {
            get { return windowMovingRegion; }
        }

        [DefaultValue(false)]
        public bool ShowTitle
        {
            get;
            set;
        }
        [DefaultValue(0)]
        public int TitleLeftSpacing
        {
            get;
            set;
        }

        public PopupFrameForm()
        {
            InitializeComponent();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            if (windowMovingRegion != null) windowMovingRegion.Dispose();
            // Disposes the old region. The new draggable area is just the title rectangle, so
            // dragging works only across the top title strip, left of the buttons.
            windowMovingRegion = new Region(GetTitleRect());
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (ShowHeader)
            {
                // The band is painted only with ShowHeader set, a non-transparent color (alpha not
                // 0) and a positive height. Its brush is created and disposed on each paint.
                if (HeaderColor.A != 0 && HeaderHeight > 0)
                {
                    using (Brush headerbrush = new SolidBrush(headerColor))
                        e.Graphics.FillRectangle(headerbrush, 0, 0, this.Width, HeaderHeight);
                }
            }
            
            DrawButtons(e.Graphics);

            // The title uses the form's own Text and Font. It is drawn after the buttons, 4 scaled
            // pixels below the title rectangle's top.
            if (ShowTitle && !string.IsNullOrEmpty(this.Text))
            {
                var rect = GetTitleRect();
                rect.Y += DpiHelper.GetScaledValue(4, ScaleXY.Y);
                e.Graphics.DrawString(this.Text, this.Font, WinTitleBrush, rect, TitleTextFormat);
            }

        }

        protected override void DrawButtons(Graphics graphics)
        {
            // Only the normal close image is popup-specific; the hover and pressed images are the
            // same as the main frame's.
            Image closeImg = MouseDownBtnClose ? ResMgr.Table.HeaderCloseBtnDown : MouseHoverBtnClose ? ResMgr.Table.HeaderCloseBtnHover : ResMgr.Table.HeaderPopupCloseBtnNormal;
            graphics.DrawImage(closeImg, GetCloseButtonRect());

            if (MaximizeBox)
            {
                var isMax = this.WindowState == FormWindowState.Maximized;

                var maxImg = isMax ? ResMgr.Table.HeaderRestoreBtnNormal : ResMgr.Table.HeaderMaxBtnNormal;
                if (MouseDownBtnMax)
                {
                    maxImg = isMax ? ResMgr.Table.HeaderRestoreBtnDown : ResMgr.Table.HeaderMaxBtnDown;
                }
                else if (MouseHoverBtnMax)
                {
                    maxImg = isMax ? ResMgr.Table.HeaderRestoreBtnHover : ResMgr.Table.HeaderMaxBtnHover;
                }

                graphics.DrawImage(maxImg, GetMaxButtonRect());
            }
            if (MinimizeBox)
            {
                var minImg = MouseDownBtnMin ? ResMgr.Table.HeaderMinBtnDown : MouseHoverBtnMin ? ResMgr.Table.HeaderMinBtnHover : ResMgr.Table.HeaderMinBtnNormal;
                graphics.DrawImage(minImg, GetMinButtonRect());
            }
        }

        protected override Rectangle GetCloseButtonRect()
        {
            return new Rectangle(this.Width - buttonRightMargin - buttonSize.Width, buttonTopMargin, buttonSize.Width, buttonSize.Height);
        }

        protected override Rectangle GetMaxButtonRect()
        {
            if (!MaximizeBox)
            {
                return Rectangle.Empty;
            }
            return new Rectangle(this.Width - buttonRightMargin - buttonSize.Width - buttonInnerSpacing - buttonSize.Width, buttonTopMargin, buttonSize.Width, buttonSize.Height);
        }

        protected override Rectangle GetMinButtonRect()
        {
            if (!MinimizeBox)
            {
                return Rectangle.Empty;
            }
            if (!MaximizeBox)
            {
                return new Rectangle(this.Width - buttonRightMargin - buttonSize.Width - buttonInnerSpacing - buttonSize.Width, buttonTopMargin, buttonSize.Width, buttonSize.Height);
            }
            return new Rectangle(this.Width - buttonRightMargin - buttonSize.Width - buttonInnerSpacing * 2 - buttonSize.Width * 2, buttonTopMargin, buttonSize.Width, buttonSize.Height);
        }

        /// <summary>
        /// The title spans from TitleLeftSpacing to the left edge of the buttons, 32 scaled pixels
        /// high. It steps left by buttonRightMargin per button, which equals the inner spacing here
        /// (both 12 scaled). Example with Width 485, no boxes and scale 1: the right edge is 485 -
        /// 12 - 18 = 455.
        /// </summary>
        protected override Rectangle GetTitleRect()
        {
            var x = this.Width - buttonRightMargin - buttonSize.Width;
            if (MaximizeBox)
            {
                x -= buttonRightMargin + buttonSize.Width;
            }
            if (MinimizeBox)
            {
                x -= buttonRightMargin + buttonSize.Width;
            }
            return Rectangle.FromLTRB(TitleLeftSpacing, 0, x, DpiHelper.GetScaledValue(32, ScaleXY.Y));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The owner is read only at load time, so an owner assigned after loading is not
            // followed.
            if (Owner != null)
            {
                Owner.VisibleChanged += OnOwnerVisibleChanged;
            }
        }
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            if (Owner != null)
            {
                Owner.VisibleChanged -= OnOwnerVisibleChanged;
            }
        }

        private void OnOwnerVisibleChanged(object sender, EventArgs e)
        {
            // Mirrors the owner's visibility, hiding and showing this popup together with it.
            if (Owner != null)
                this.Visible = Owner.Visible;
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the designer container, if one exists, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: DPI auto-scaling from 96 DPI, no maximize or minimize box, and not shown
        /// in the taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PopupFrameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(485, 261);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupFrameForm";
            this.ShowInTaskbar = false;
            this.Text = "PopupFrameForm";
            this.ResumeLayout(false);

        }
    }
}
