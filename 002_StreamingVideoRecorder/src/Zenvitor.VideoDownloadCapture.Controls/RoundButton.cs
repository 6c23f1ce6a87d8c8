/*
 * A rounded WinForms button that picks its image and its fill, border and text colours from the
 * pressed and hover flags of its RoundCtrl base, and lays out an optional icon followed by
 * centered text. Painting runs in a fixed order: fill and border along the base's OutLine path,
 * then the icon, then the text, then a mask when the control is disabled. When AutoWidth is set,
 * UpdateWidth sizes the control from the padding, the icon and the measured text. It implements
 * IButtonControl, so PerformClick and OnClick pass its DialogResult to the parent form, while
 * RegionClick is raised separately and only for mouse clicks inside the base's region.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// DefaultEvent makes RegionClick, not Click, the event the designer wires up on double-click.
    /// </summary>
    [DefaultEvent("RegionClick"), ToolboxItem(true)]
    public class RoundButton : RoundCtrl, IButtonControl
    {
        /// <summary>
        /// GetBackColor, GetForeColor and GetBorderColor switch on these values, and any value
        /// outside the list takes the HollowedGray branch.
        /// </summary>
        public enum ButtonColorStyle
        {
            /// <summary>
            /// 空心带灰色文字
            /// </summary>
            HollowedGray,
            /// <summary>
            /// 确认键
            /// </summary>
            SolidBlue,
            /// <summary>
            /// 取消键
            /// </summary>
            HollowedCancel,
            /// <summary>
            /// 前往
            /// </summary>
            SolidGreen
        }

        IContainer components;

        /// <summary>
        /// NoWrap keeps the text on one line, so UpdateWidth's measurement with a 1000-pixel limit
        /// gives a single-line width. NoClip lets glyphs draw past the layout rectangle. The same
        /// instance is used for both measuring and drawing, so a change made through TextFormat
        /// affects both.
        /// </summary>
        readonly StringFormat textStrFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);

        /// <summary>
        /// 由子类使用
        /// </summary>
        protected StringFormat TextFormat
        {
            get
            {
                return this.textStrFormat;
            }
        }

        /// <summary>
        /// Scaled from 32 logical pixels on the X axis. UpdateWidth counts it once on each side,
        /// and DrawImage uses it as the icon's left offset.
        /// </summary>
        int hPadding = DpiHelper.GetScaledValue(32, ScaleXY.X);
        public int HPadding
        {
            get
            {
                return hPadding;
            }
            set
            {
                // Only a repaint is requested here; the width changes when UpdateWidth next runs
                // with the new padding.
                if (hPadding != value)
                {
                    hPadding = value;
                    this.Invalidate();
                }
            }
        }

        bool autoWidth = true;
        /// <summary>
        /// 当自动宽度被设为true，则水平填充始终是指定的，包括与图标和文本呈现相关的水平位置。
        /// </summary>
        [DefaultValue(true)]
        public bool AutoWidth
        {
            get
            {
                return autoWidth;
            }
            set
            {
                if (autoWidth != value)
                {
                    autoWidth = value;
                    // UpdateWidth runs whenever the flag changes, including when it is switched
                    // off, so that change also recomputes the width once.
                    UpdateWidth();
                    this.Invalidate();
                }
            }
        }

        string textStr = "";
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public string TextStr
        {
            get
            {
                return textStr;
            }
            set
            {
                if (textStr != value)
                {
                    textStr = value;
                    // Until the handle exists, the text is only stored and no width or repaint
                    // happens. Text set in the constructor or the designer therefore does not
                    // resize the button through this path.
                    if (this.IsHandleCreated)
                    {
                        if (AutoWidth)
                        {
                            UpdateWidth();
                        }
                        this.Invalidate();
                    }
                }
            }
        }

        Size imageSize = Size.Empty;

        /// <summary>
        /// 图标大小
        /// </summary>
        public Size ImageSize
        {
            get
            {
                return imageSize;
            }
            set
            {
                // A new image size repaints but leaves Width as it is until UpdateWidth is called.
                if (imageSize != value)
                {
                    imageSize = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Defaults to 0. UpdateWidth and DrawText add it between icon and text only when Image is
        /// non-null.
        /// </summary>
        int imageTextSpacing;
        /// <summary>
        /// 由子类使用
        /// </summary>
        protected int ImageTextSpacing
        {
            get
            {
                return imageTextSpacing;
            }
            set
            {
                this.imageTextSpacing = value;
            }
        }

        public Image NormalImage { get; set; }

        public Image HoverImage { get; set; }

        public Image DownImage { get; set; }

        /// <summary>
        /// Pressed takes priority over hover. For example, pressed while inside the region returns
        /// DownImage. If the image for the current state was never set, the result is null, and
        /// both the width and the text position are then computed as if there were no icon.
        /// </summary>
        protected Image Image
        {
            get
            {
                if (!this.MouseDownRegion)
                {
                    if (!this.MouseInRegion)
                    {
                        return this.NormalImage;
                    }
                    else
                    {
                        return this.HoverImage;
                    }
                }
                else
                {
                    return this.DownImage;
                }
            }
        }

        /// <summary>
        /// 按钮的配色样式
        /// </summary>
        [DefaultValue(typeof(ButtonColorStyle), "HollowedGray")]
        public ButtonColorStyle ColorStyle { get; set; }

        bool isDefault;
        DialogResult myDialogResult;

        /// <summary>
        /// Notifies a control that it is the default button so that its appearance and behavior is adjusted accordingly.
        /// </summary>
        /// <param name="value"></param>
        public void NotifyDefault(bool value)
        {
            if (this.isDefault != value)
            {
                this.isDefault = value;
            }
        }

        /// <summary>
        /// Generates a click event for a control, simulating a click by a user.
        /// </summary>
        public void PerformClick()
        {
            // Goes through OnClick, so the DialogResult is pushed to the form just as for a real
            // click. Nothing happens when the control cannot be selected.
            if (this.CanSelect)
            {
                this.OnClick(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the value returned to the parent form when the button is clicked.
        /// </summary>
        [DefaultValue(typeof(DialogResult), "None")]
        public DialogResult DialogResult
        {
            get
            {
                return this.myDialogResult;
            }
            set
            {
                // Undefined values such as (DialogResult)99 are ignored and the previous value is
                // kept.
                if (Enum.IsDefined(typeof(DialogResult), value))
                {
                    this.myDialogResult = value;
                }
            }
        }

        public RoundButton()
        {
            this.InitializeComponent();
            // The control paints itself, skips a separate background erase and draws into an
            // off-screen buffer; UpdateStyles applies these flags to the existing window.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.Font = Fonts.Font12;
            this.ColorStyle = ButtonColorStyle.HollowedGray;
            // Centering in both directions is what places the text in the middle of the rectangle
            // that DrawText computes.
            this.TextFormat.Alignment = StringAlignment.Center;
            this.TextFormat.LineAlignment = StringAlignment.Center;
        }

        /// <summary>
        /// Only stores the three images; it neither repaints nor recomputes the width.
        /// </summary>
        public void SetImages(Image imgNormal, Image imgHover, Image imgDown)
        {
            this.NormalImage = imgNormal;
            this.HoverImage = imgHover;
            this.DownImage = imgDown;
        }

        /// <summary>
        /// Worked example: HPadding 32, a current image with ImageSize width 16, spacing 8 and text
        /// measuring 60 give 64 + 16 + 8 + 60 = 148. The image check uses the image for the current
        /// mouse state at the moment of the call.
        /// </summary>
        public virtual void UpdateWidth()
        {
            int width = HPadding * 2;
            if (this.Image != null)
            {
                width += this.ImageSize.Width;
                width += ImageTextSpacing;
            }
            if (!string.IsNullOrEmpty(this.TextStr))
            {
                using (Graphics g = this.CreateGraphics())
                {
                    // ToSize truncates, so a measured width of 59.7 adds 59.
                    Size textSize = g.MeasureString(this.TextStr, this.Font, 1000, this.TextFormat).ToSize();
                    width += textSize.Width;
                }
            }
            // Only the width is set; Height is left unchanged.
            this.Width = width;
        }

        /// <summary>
        /// 点击
        /// </summary>
        public event EventHandler RegionClick = delegate { };

        protected override void OnClick(EventArgs e)
        {
            Form form = this.FindForm();
            // The form's DialogResult is set before the base Click handlers run, so they already
            // see it. On a modally shown form, this setting closes the form.
            if (form != null && this.DialogResult != DialogResult.None)
            {
                form.DialogResult = this.DialogResult;
            }
            base.OnClick(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // The base handling runs first. RegionClick follows only when the base reports the
            // pointer inside its region, so a click elsewhere in the client area raises Click but
            // not RegionClick.
            base.OnMouseClick(e);
            if (this.MouseInRegion)
            {
                // The empty delegate assigned at declaration lets this call run without a null
                // check.
                this.RegionClick(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 绘制按钮
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Anti-aliasing smooths the curved outline's fill and border.
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Any exception thrown while drawing is swallowed, so the parts drawn before it stay
            // visible and the disabled mask below is still applied.
            try
            {
                DrawBackground(e.Graphics);
                DrawImage(e.Graphics);
                DrawText(e.Graphics);
            }
            catch { }
            if (!this.Enabled)
            {
                // The mask covers the whole client rectangle on top of the content.
                e.Graphics.FillRectangle(DisableMask.DisabledMaskBrush, this.ClientRectangle);
            }
        }

        protected virtual void DrawBackground(Graphics graphics)
        {
            // With no outline path, neither fill nor border is drawn, but DrawImage and DrawText
            // still run.
            if (this.OutLine == null)
            {
                return;
            }

            var backColor = GetBackColor();
            // A Transparent result skips creating the brush and filling the region.
            if (backColor != Color.Transparent)
            {
                using (Region region = new Region(this.OutLine))
                {
                    using (Brush backBrush = new SolidBrush(backColor))
                    {
                        graphics.FillRegion(backBrush, region);
                    }
                }
            }

            var borderColor = GetBorderColor();
            if (borderColor != Color.Transparent)
            {
                using (Pen borderPen = new Pen(borderColor))
                {
                    // The border is drawn after the fill, so it lies on top of the fill's edge.
                    graphics.DrawPath(borderPen, this.OutLine);
                }
            }
        }

        protected virtual void DrawImage(Graphics graphics)
        {
            if (this.Image != null)
            {
                // Both dimensions must be positive. With the default Size.Empty no icon is drawn,
                // even though UpdateWidth still adds the spacing. The icon is centered vertically;
                // for example, a height of 34 and an icon of 16 give a top of 9.
                if (this.ImageSize.Width > 0 && this.ImageSize.Height > 0)
                {
                    Rectangle rect_img = new Rectangle(this.ClientRectangle.Left + HPadding, this.ClientRectangle.Top + (this.ClientRectangle.Height - ImageSize.Height) / 2, ImageSize.Width, ImageSize.Height);
                    graphics.DrawImage(this.Image, rect_img);
                }
            }
        }

        protected virtual void DrawText(Graphics graphics)
        {
            if (string.IsNullOrEmpty(this.TextStr))
            {
                return;
            }

            Rectangle textRectangle = this.ClientRectangle;
            if (this.Image != null)
            {
                // Continuing the UpdateWidth example: X = 32 + 16 + 8 = 56 and width = 148 − 56 −
                // 32 = 60, so the text is centered exactly in the space it was measured for.
                // Without an image, the whole client rectangle is used and no padding is applied.
                textRectangle.X += HPadding + ImageSize.Width + ImageTextSpacing;
                textRectangle.Width = this.ClientRectangle.Width - textRectangle.X - HPadding;
            }

            var foreColor = GetForeColor();
            if (foreColor != Color.Transparent)
            {
                using (Brush textBrush = new SolidBrush(foreColor))
                {
                    graphics.DrawString(this.TextStr, this.Font, textBrush, textRectangle, this.TextFormat);
                }
            }
        }

        /// <summary>
        /// Each branch tests pressed first, then hover, and only then returns the idle colour.
        /// SolidBlue's idle fill comes from the theme table, while both hollow styles fill white
        /// when idle.
        /// </summary>
        private Color GetBackColor()
        {
            switch (this.ColorStyle)
            {
                case ButtonColorStyle.SolidBlue:
                    if (!this.MouseDownRegion)
                    {
                        if (!this.MouseInRegion)
                        {
                            return ResMgr.Table.MainThemeColor;
                        }
                        return Color.FromArgb(65, 151, 235);
                    }
                    return Color.FromArgb(61, 142, 221);

                case ButtonColorStyle.SolidGreen:
                    if (!this.MouseDownRegion)
                    {
                        if (!this.MouseInRegion)
                        {
                            return Color.FromArgb(34, 190, 30);
                        }
                        return Color.FromArgb(29, 163, 26);
                    }
                    return Color.FromArgb(31, 142, 25);

                case ButtonColorStyle.HollowedCancel:
                    if (!this.MouseDownRegion)
                    {
                        if (!this.MouseInRegion)
                        {
                            return Color.White;
                        }
                        return Color.FromArgb(214, 221, 229);
                    }
                    return Color.FromArgb(85, 102, 118);

                default:
                // Pairing default with HollowedGray gives any unlisted style value these colours.
                case ButtonColorStyle.HollowedGray:
                    if (!this.MouseDownRegion)
                    {
                        if (!this.MouseInRegion)
                        {
                            return Color.White;
                        }
                        return Color.FromArgb(65, 151, 235);
                    }
                    return Color.FromArgb(61, 142, 221);
            }
        }

        /// <summary>
        /// The solid styles always use white text. HollowedCancel switches to white only while
        /// pressed, and HollowedGray switches to white on hover or press.
        /// </summary>
        private Color GetForeColor()
        {
            switch (this.ColorStyle)
            {
                case ButtonColorStyle.SolidBlue:
                case ButtonColorStyle.SolidGreen:
                    return Color.White;
                case ButtonColorStyle.HollowedCancel:
                    if (!this.MouseDownRegion)
                    {
                        return Color.FromArgb(85, 102, 118);
                    }
                    return Color.White;
                default:
                case ButtonColorStyle.HollowedGray:
                    if (!this.MouseInRegion && !this.MouseDownRegion)
                    {
                        return Color.FromArgb(85, 102, 118);
                    }
                    return Color.White;
            }
        }

        /// <summary>
        /// For the solid styles the border returns the same colour as the fill in every state, so
        /// it blends into the fill. HollowedCancel's border changes only when pressed and ignores
        /// hover.
        /// </summary>
        private Color GetBorderColor()
        {
            switch (this.ColorStyle)
            {
                case ButtonColorStyle.SolidBlue:
                    if (!this.MouseDownRegion)
                    {
                        if (!this.MouseInRegion)
                        {
                            return ResMgr.Table.MainThemeColor;
                        }
                        return Color.FromArgb(65, 151, 235);
                    }
                    return Color.FromArgb(61, 142, 221);

                case ButtonColorStyle.SolidGreen:
                    if (!this.MouseDownRegion)
                    {
                        if (!this.MouseInRegion)
                        {
                            return Color.FromArgb(34, 190, 30);
                        }
                        return Color.FromArgb(29, 163, 26);
                    }
                    return Color.FromArgb(31, 142, 25);

                case ButtonColorStyle.HollowedCancel:
                    if (!this.MouseDownRegion)
                    {
                        return Color.FromArgb(214, 221, 229);
                    }
                    return Color.FromArgb(85, 102, 118);

                default:
                case ButtonColorStyle.HollowedGray:
                    if (!this.MouseDownRegion)
                    {
                        if (!this.MouseInRegion)
                        {
                            return Color.FromArgb(214, 221, 229);
                        }
                        return Color.FromArgb(65, 151, 235);
                    }
                    return Color.FromArgb(61, 142, 221);
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on the disposing path, not when called
            // with false from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RoundButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "RoundButton";
            this.Size = new System.Drawing.Size(124, 34);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
