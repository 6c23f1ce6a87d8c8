/*
 * A button with an icon at its left edge and a small arrow after it, which opens a context menu
 * below itself when clicked. It tracks hover and press through private flags whose setters
 * invalidate on change. Painting runs in two steps, image then arrow, and each switches to a
 * greyed rendering through DisableMask.DisabledImgAttr when disabled. Any exception from those two
 * steps is caught and ignored, and the design-mode outline is still drawn afterward.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    [System.ComponentModel.DefaultEvent("Click")]
    public class ImageDropDownButton : UserControl
    {
        /// <summary>
        /// The arrow box is 8 by 5 scaled pixels and is kept as floats. DrawArrow truncates it to
        /// whole pixels.
        /// </summary>
        static readonly SizeF arrowSize = Zenvitor.VideoDownloadCapture.DpiHelper.GetScaledSizeF(8, 5);

        /// <summary>
        /// The initial size is DPI-scaled, while the DefaultValue attribute names the unscaled 24,
        /// 24.
        /// </summary>
        Size imageSize = Zenvitor.VideoDownloadCapture.DpiHelper.GetScaledSize(24, 24);
        [System.ComponentModel.DefaultValueAttribute(typeof(Size), "24, 24")]
        public Size ImageSize
        {
            get { return imageSize; }
            set
            {
                if (imageSize != value)
                {
                    imageSize = value;
                    Invalidate();
                }
            }
        }

        public ContextMenuStrip DropDownMenu { get; set; }

        bool mouseIsOn = false;
        private bool MouseIsOn
        {
            get { return mouseIsOn; }
            set
            {
                if (mouseIsOn != value)
                {
                    mouseIsOn = value;
                    Invalidate();
                }
            }
        }

        bool mouseIsDown = false;
        private bool MouseIsDown
        {
            get { return mouseIsDown; }
            set
            {
                if (mouseIsDown != value)
                {
                    mouseIsDown = value;
                    Invalidate();
                }
            }
        }

        public Image ImageNormal { get; set; }
        public Image ImageHover { get; set; }
        public Image ImageDown { get; set; }

        /// <summary>
        /// Assigns all three images and then repaints once.
        /// </summary>
        public void SetImages(Image imgNormal, Image imgHover, Image imgSelected)
        {
            ImageNormal = imgNormal;
            ImageHover = imgHover;
            ImageDown = imgSelected;
            Invalidate();
        }

        /// <summary>
        /// Null and empty both become "", which clears the tooltip.
        /// </summary>
        public void SetToolTipText(string toolTipText)
        {
            toolTip.SetToolTip(this, string.IsNullOrEmpty(toolTipText) ? "" : toolTipText);
        }

        public ImageDropDownButton()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        /// <summary>
        /// Every click raises the Click handlers first and then shows the menu, if one is set.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            ShowDropDown();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            MouseIsOn = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            MouseIsOn = false;
            MouseIsOn = false;
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);

            MouseIsDown = true;
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);

            MouseIsDown = false;
        }

        /// <summary>
        /// A repaint is needed because both the image and the arrow switch to greyed renderings
        /// when disabled.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            this.Invalidate();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            // If drawing the image throws, the arrow is skipped for that paint, but the outline
            // below still runs.
            try
            {
                DrawImage(e.Graphics);
                DrawArrow(e.Graphics);
            }
            catch
            {
            }

            if (this.DesignMode)
            {
                using (var pen = new Pen(Color.Black))
                {
                    pen.DashStyle = DashStyle.Dot;
                    e.Graphics.DrawRectangle(pen, this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
                }
            }
        }

        /// <summary>
        /// The icon is anchored at x = 0 and centered vertically in the client height.
        /// </summary>
        void DrawImage(Graphics graphics)
        {
            var left = 0;
            var top = (this.ClientRectangle.Height - ImageSize.Height) / 2;
            var width = ImageSize.Width;
            var height = ImageSize.Height;
            Rectangle imgRect = new Rectangle(left, top, width, height);
            // Hover and pressed images are used only while enabled. A disabled button always shows
            // the greyed normal image.
            if (this.Enabled)
            {
                var img = (MouseIsDown ? ImageDown : (MouseIsOn ? ImageHover : ImageNormal));
                if (img != null)
                {
                    graphics.DrawImage(img, imgRect);
                }
            }
            else if (ImageNormal != null)
            {
                graphics.DrawImage(ImageNormal, imgRect, 0, 0, ImageNormal.Width, ImageNormal.Height, GraphicsUnit.Pixel, DisableMask.DisabledImgAttr);
            }
        }

        void DrawArrow(Graphics graphics)
        {
            // The arrow's left edge is the icon width plus 9 scaled pixels. The vertical centering
            // is computed in floats and then truncated. At 96 DPI with defaults: x = 24 + 9 = 33,
            // and y = (24 - 5) / 2 = 9.5, which becomes 9. The arrow then ends at 41 inside the
            // default 44-pixel width.
            Rectangle imgRect = new Rectangle(imageSize.Width + Zenvitor.VideoDownloadCapture.DpiHelper.GetScaledValue(9, Zenvitor.VideoDownloadCapture.ScaleXY.X), (int)((this.ClientRectangle.Height - arrowSize.Height) / 2f), (int)arrowSize.Width, (int)arrowSize.Height);
            if (this.Enabled)
            {
                graphics.DrawImage(MouseIsDown ? Zenvitor.VideoDownloadCapture.ResMgr.Table.DownloadDropDownArrowDown
                    : (MouseIsOn ? Zenvitor.VideoDownloadCapture.ResMgr.Table.DownloadDropDownArrowHover : Zenvitor.VideoDownloadCapture.ResMgr.Table.DownloadDropDownArrowNormal), imgRect);
            }
            else
            {
                // A disabled button shows the normal arrow with the disabled attributes, whatever
                // the mouse state.
                var arrowImg = Zenvitor.VideoDownloadCapture.ResMgr.Table.DownloadDropDownArrowNormal;
                graphics.DrawImage(arrowImg, imgRect, 0, 0, arrowImg.Width, arrowImg.Height, GraphicsUnit.Pixel, DisableMask.DisabledImgAttr);
            }
        }

        /// <summary>
        /// Places the menu's top-left corner at the button's left edge, 2 scaled pixels below its
        /// bottom.
        /// </summary>
        private void ShowDropDown()
        {
            if (DropDownMenu != null)
            {
                DropDownMenu.Show(this, 0, this.Height + Zenvitor.VideoDownloadCapture.DpiHelper.GetScaledValue(2, Zenvitor.VideoDownloadCapture.ScaleXY.Y));
            }
        }

        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // ImageDropDownButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Name = "ImageDropDownButton";
            this.Size = new System.Drawing.Size(44, 24);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ToolTip toolTip;
    }
}
