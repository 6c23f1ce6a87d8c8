/*
 * A button that draws an icon, optional text and a small arrow, and on click pops up a context
 * menu or a tool strip drop-down that opens upward above it. Mouse enter, leave, down and up set
 * two private flags whose setters invalidate only on change. OnPaint picks the icon, the arrow
 * image and the text color from those flags, with pressed taking priority over hover. When
 * AutoWidth is on, changing TextStr recomputes Width from the icon size, the spacing and the
 * measured text. The constructor turns on user painting with double buffering.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    public class DropDownButton : UserControl
    {
        /// <summary>
        /// The arrow is 9 by 6 scaled pixels and is drawn flush against the right edge.
        /// </summary>
        static readonly Size arrowSize;
        /// <summary>
        /// This gap separates the icon from the text in OnPaint and also pads each side in
        /// UpdateWidth.
        /// </summary>
        static readonly int imageTextSpacing;

        static readonly StringFormat textStrFormat;

        static DropDownButton()
        {
            arrowSize = Zenvitor.VideoDownloadCapture.DpiHelper.GetScaledSize(9, 6);
            imageTextSpacing = Zenvitor.VideoDownloadCapture.DpiHelper.GetScaledValue(9, Zenvitor.VideoDownloadCapture.ScaleXY.X);

            textStrFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
            textStrFormat.LineAlignment = StringAlignment.Center;
        }

        public ContextMenuStrip DropDownMenu { get; set; }

        public ToolStripDropDown DropDownCtrl { get; set; }

        /// <summary>
        /// The initial value is scaled for DPI, while the DefaultValue attribute names the unscaled
        /// 24, 24.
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

        string textStr = "";
        public string TextStr
        {
            get { return textStr; }
            set
            {
                if (textStr != value)
                {
                    textStr = value;
                    // Before the handle exists, the width update and the repaint are both skipped,
                    // because UpdateWidth needs CreateGraphics. The text is only stored and is
                    // picked up at the first paint.
                    if (IsHandleCreated)
                    {
                        if (AutoWidth)
                        {
                            UpdateWidth();
                        }
                        Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Only read by the TextStr setter. Toggling it by itself does not resize the button.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool AutoWidth { get; set; }

        public Image NormalImage { get; set; }
        public Image HoverImage { get; set; }
        public Image DownImage { get; set; }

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

        public DropDownButton()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        /// <summary>
        /// Unlike the other buttons' SetImages, this one does not invalidate, so new images appear
        /// at the next repaint.
        /// </summary>
        public void SetImages(Image imgNormal, Image imgHover, Image imgSelected)
        {
            NormalImage = imgNormal;
            HoverImage = imgHover;
            DownImage = imgSelected;
        }

        /// <summary>
        /// Width = icon width + 2 × spacing, plus the measured text and 8 scaled pixels when there
        /// is text. At 96 DPI with a 24-pixel icon and text measuring 50: 24 + 18 + 50 + 8 = 100.
        /// With no text: 24 + 18 = 42.
        /// </summary>
        public void UpdateWidth()
        {
            int w;
            w = ImageSize.Width + imageTextSpacing * 2; // 左右边距都是9

            if (!string.IsNullOrEmpty(TextStr))
            {
                using (var g = CreateGraphics())
                {
                    // A layout width of 1000 with NoWrap measures the text as a single line.
                    // ToSize truncates the fractional width.
                    var textLength = g.MeasureString(TextStr, this.Font, 1000, textStrFormat).ToSize();
                    w += textLength.Width;
                    w += Zenvitor.VideoDownloadCapture.DpiHelper.GetScaledValue(8, Zenvitor.VideoDownloadCapture.ScaleXY.X);
                }
            }

            Width = w;
        }

        /// <summary>
        /// A menu takes precedence when both are set. The menu is right-aligned to the button,
        /// while the control is left-aligned. Both are placed so their bottom sits 2 scaled pixels
        /// above the button's top.
        /// </summary>
        public void ShowDropDown()
        {
            if (DropDownMenu != null)
            {
                DropDownMenu.Show(this, Width - DropDownMenu.Width, 0 - Zenvitor.VideoDownloadCapture.DpiHelper.GetScaledValue(2, Zenvitor.VideoDownloadCapture.ScaleXY.Y) - DropDownMenu.Height);
            }
            else if (DropDownCtrl != null)
            {
                DropDownCtrl.Show(this, 0, 0 - Zenvitor.VideoDownloadCapture.DpiHelper.GetScaledValue(2, Zenvitor.VideoDownloadCapture.ScaleXY.Y) - DropDownCtrl.Height);
            }
        }

        /// <summary>
        /// Every click opens the drop-down after the base raises the Click handlers.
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

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Pressed outranks hover, and hover outranks normal.
            var img = (MouseIsDown ? DownImage : (MouseIsOn ? HoverImage : NormalImage));
            if (img != null)
            {
                // The icon sits at the left edge, centered vertically.
                Rectangle imgRect = new Rectangle(this.ClientRectangle.Left, this.ClientRectangle.Top + (this.ClientRectangle.Height - ImageSize.Height) / 2, ImageSize.Width, ImageSize.Height);
                e.Graphics.DrawImage(img, imgRect);
            }

            // The arrow is placed at the right edge and centered vertically, and its image follows
            // the same pressed, hover, normal order.
            Rectangle arrowRect = new Rectangle(this.ClientRectangle.Width - arrowSize.Width, this.ClientRectangle.Top + (this.ClientRectangle.Height - arrowSize.Height) / 2, arrowSize.Width, arrowSize.Height);
            e.Graphics.DrawImage(MouseIsDown ? Zenvitor.VideoDownloadCapture.ResMgr.Table.DropDownButtonUpArrowDown : (MouseIsOn ? Zenvitor.VideoDownloadCapture.ResMgr.Table.DropDownButtonUpArrowHover : Zenvitor.VideoDownloadCapture.ResMgr.Table.DropDownButtonUpArrowNormal), arrowRect);

            if (!string.IsNullOrEmpty(TextStr))
            {
                // The text box runs from the icon plus spacing to 1 pixel short of the arrow,
                // across the full client height.
                int textLeft = this.ClientRectangle.Left + ImageSize.Width + imageTextSpacing;
                var textRect = new Rectangle(textLeft, this.ClientRectangle.Top,
                    this.ClientRectangle.Width - 1 - arrowSize.Width - textLeft, (ClientRectangle.Height));
                // A new brush is created for each paint with the state color and is disposed right
                // after drawing.
                using (Brush b = new SolidBrush(GetForeColor()))
                {
                    e.Graphics.DrawString(TextStr, this.Font, b, textRect, textStrFormat);
                }
            }

            // The dotted outline appears only in the designer, so the button's bounds are visible
            // there.
            if (this.DesignMode)
            {
                using (var pen = new Pen(Color.Black))
                {
                    pen.DashStyle = DashStyle.Dot;
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        /// <summary>
        /// Returns the text color: a darker blue when pressed, a lighter blue on hover, and grey
        /// otherwise.
        /// </summary>
        Color GetForeColor()
        {
            if (MouseIsDown)
                return Color.FromArgb(0x3d, 0x8e, 0xdd);
            else if (MouseIsOn)
                return Color.FromArgb(0x41, 0x97, 0xeb);
            else
                return Color.FromArgb(0x55, 0x66, 0x76);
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
            // DropDownButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Name = "DropDownButton";
            this.Size = new System.Drawing.Size(200, 24);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
