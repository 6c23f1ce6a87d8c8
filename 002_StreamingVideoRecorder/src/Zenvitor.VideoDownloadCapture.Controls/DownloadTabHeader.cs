/*
 * A tab header that paints itself: an icon picked by state, a title to its right, and a thin
 * accent bar down the left edge while selected or hovered. IsSelected and IsHovered come from the
 * base class; OnPaint reads them to choose the image, the text brush and whether to draw the bar,
 * and OnIsSelectedChanged switches the background. The scaled icon size, the brushes and the
 * string format are built once in the static constructor and shared by every instance. Setting
 * Title or calling SetImages triggers a repaint.
 */
using System.Drawing;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    public class DownloadTabHeader : SelectableHoverableCtrl
    {
        /// <summary>
        /// Scaled once for the whole type, so every header uses the same icon box whatever image is
        /// assigned.
        /// </summary>
        static readonly Size imageSize;
        static Brush normalTextBrush;
        static Brush selectedTextBrush;
        static Brush selectedLineBrush;
        static StringFormat textFmt;

        /// <summary>
        /// Runs once before the first instance. Both the selected text brush and the bar brush use
        /// the theme color, so the title and the side bar match.
        /// </summary>
        static DownloadTabHeader()
        {
            imageSize = DpiHelper.GetScaledSize(24, 24);

            normalTextBrush = new SolidBrush(Color.FromArgb(0x55, 0x66, 0x76));
            selectedTextBrush = new SolidBrush(Zenvitor.VideoDownloadCapture.ResMgr.Table.MainThemeColor);
            selectedLineBrush = new SolidBrush(Zenvitor.VideoDownloadCapture.ResMgr.Table.MainThemeColor);
            textFmt = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
            textFmt.LineAlignment = StringAlignment.Center;
        }

        string title = "";
        public string Title
        {
            get { return title; }
            set
            {
                // Setting the same title again skips the repaint.
                if (title != value)
                {
                    title = value;
                    Invalidate();
                }
            }
        }

        public System.Drawing.Image ImageNormal { get; set; }
        public System.Drawing.Image ImageHover { get; set; }
        public System.Drawing.Image ImageSelected { get; set; }

        /// <summary>
        /// Assigns all three images and then invalidates once. Setting the image properties one by
        /// one does not repaint.
        /// </summary>
        public void SetImages(Image imgNormal, Image imgHover, Image imgSelected)
        {
            ImageNormal = imgNormal;
            ImageHover = imgHover;
            ImageSelected = imgSelected;
            Invalidate();
        }

        public DownloadTabHeader()
        {
            InitializeComponent();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            // The icon starts 32 logical pixels from the left, scaled for the horizontal DPI.
            int imgLeft = DpiHelper.GetScaledValue(32, ScaleXY.X);

            // Selected wins over hovered, so a selected header keeps its selected image while the
            // mouse is over it.
            var img = IsSelected ? ImageSelected : (IsHovered ? ImageHover : ImageNormal);
            if (img != null)
            {
                // Centers the icon vertically. For example, a height of 40 and an icon height of
                // 24 give a top of (40 - 24) / 2 = 8.
                var imgRect = new Rectangle(imgLeft, (this.ClientRectangle.Height - imageSize.Height) / 2, imageSize.Width, imageSize.Height);
                e.Graphics.DrawImage(img, imgRect);
            }

            if (!string.IsNullOrEmpty(Title))
            {
                // The text offset counts the icon width even when no image is drawn, so titles
                // line up across headers. At 96 DPI this gives 32 + 24 + 10 = 66.
                int textLeft = imgLeft + imageSize.Width + DpiHelper.GetScaledValue(10, ScaleXY.X);
                // Hovered and selected headers share the theme-colored text.
                e.Graphics.DrawString(Title, Fonts.Font12, IsSelected || IsHovered ? selectedTextBrush : normalTextBrush,
                    new Rectangle(textLeft, 0, Width - textLeft, Height), textFmt);
            }

            if (IsSelected || IsHovered)
            {
                // The bar is 2 scaled pixels wide and runs from the top to Height - 1.
                float lineWidth = Zenvitor.VideoDownloadCapture.DpiHelper.GetScaledValue(2f, Zenvitor.VideoDownloadCapture.ScaleXY.X);
                e.Graphics.FillRectangle(selectedLineBrush, 0, 0, lineWidth, Height - 1);
            }
        }

        protected override void OnIsSelectedChanged()
        {
            base.OnIsSelectedChanged();

            // Only the selected header gets the light fill. A header that is not selected gets
            // Color.Transparent.
            BackColor = IsSelected ? Color.FromArgb(0xf3, 0xf7, 0xfa) : Color.Transparent;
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
            this.SuspendLayout();
            // 
            // DownloadTabHeader
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Name = "DownloadTabHeader";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
