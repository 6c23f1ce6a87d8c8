/*
 * A RoundButton variant that opens a context menu under itself on every RegionClick and draws a
 * drop-down arrow on its right. It uses DPI-scaled padding, spacing and icon size. The image, the
 * left-aligned text and the arrow are laid out in that order, and the width is computed to fit
 * them. The text is gray at rest and white on hover or press, while the fill and border still
 * follow the inherited ColorStyle.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 不支持自动换行
    /// </summary>
    public class RoundDropDownButton : RoundButton
    {
        IContainer components;

        /// <summary>
        /// 下拉菜单
        /// </summary>
        public ContextMenuStrip DropDownMenu { get; set; }

        public RoundDropDownButton()
        {
            InitializeComponent();
            // These overrides make the layout tighter than the base button: less padding, a fixed
            // gap, and an 18×18 icon slot.
            this.HPadding = DpiHelper.GetScaledValue(28, ScaleXY.X);
            this.ImageTextSpacing = DpiHelper.GetScaledValue(8, ScaleXY.X);
            this.ImageSize = DpiHelper.GetScaledSize(18, 18);
            //设置文本显示策略
            this.TextFormat.Alignment = StringAlignment.Near;

            // Any click inside the rounded outline opens the menu; other RegionClick subscribers
            // run as well.
            this.RegionClick += (c, e) =>
            {
                ShowDropDown();
            };
        }

        public override void UpdateWidth()
        {
            // Adds an arrow slot and a 4-pixel slack to the base formula. With scaled values of
            // 28, 18, 8 and 12 and a 50-pixel text: 56 + 26 + 20 + 50 + 4 = 156.
            int width = HPadding * 2;
            if (this.Image != null)
            {
                width += this.ImageSize.Width + this.ImageTextSpacing;
            }
            // The gap before the arrow and the arrow itself are always counted, even with no image
            // and no text.
            width += ImageTextSpacing + arrowSize.Width;
            if (!string.IsNullOrEmpty(this.TextStr))
            {
                using (Graphics g = this.CreateGraphics())
                {
                    Size textSize = g.MeasureString(this.TextStr, this.Font, 1000, this.TextFormat).ToSize();
                    width += textSize.Width;
                    width += DpiHelper.GetScaledValue(4, ScaleXY.X);
                }
            }
            this.Width = width;
        }

        public void ShowDropDown()
        {
            if (this.DropDownMenu != null)
            {
                // The menu opens at the button's left edge, 2 scaled pixels below its bottom.
                // Without a menu nothing happens.
                this.DropDownMenu.Show(this, 0, this.Height + DpiHelper.GetScaledValue(2, ScaleXY.Y));
            }
        }

        protected override void DrawImage(Graphics graphics)
        {
            if (this.Image != null)
            {
                Rectangle rect_img = new Rectangle(this.ClientRectangle.Left + HPadding, this.ClientRectangle.Top + (this.ClientRectangle.Height - ImageSize.Height) / 2, ImageSize.Width, ImageSize.Height);
                graphics.DrawImage(this.Image, rect_img);
            }
            // The arrow sits HPadding in from the right edge and is centered vertically; it turns
            // white on hover or press to match the text.
            Rectangle rect_menu = new Rectangle(this.ClientRectangle.Width - HPadding - arrowSize.Width, this.ClientRectangle.Top + (this.ClientRectangle.Height - arrowSize.Height) / 2, arrowSize.Width, arrowSize.Height);
            graphics.DrawImage(this.MouseInRegion || this.MouseDownRegion ? ResMgr.Table.RecordDropdownArrowWhite : ResMgr.Table.RecordDropdownArrowGray, rect_menu);
        }

        protected override void DrawText(Graphics graphics)
        {
            if (!string.IsNullOrEmpty(this.TextStr))
            {
                int contentStartX = this.ClientRectangle.Left + HPadding + (this.Image != null ? ImageSize.Width + ImageTextSpacing : 0);
                // The text runs from after the image to just before the arrow. With a width of 156
                // and an image: start 54, width 156 - 1 - 28 - 12 - 54 = 61.
                Rectangle textRect = new Rectangle(contentStartX, this.ClientRectangle.Top, this.ClientRectangle.Width - 1 - HPadding - arrowSize.Width - contentStartX, this.ClientRectangle.Height);
                using (Brush brush = new SolidBrush(this.GetForeColor()))
                {
                    graphics.DrawString(this.TextStr, this.Font, brush, textRect, this.TextFormat);
                }
            }
        }

        /// <summary>
        /// Used only for this class's text; it does not depend on ColorStyle.
        /// </summary>
        private Color GetForeColor()
        {
            if (!this.MouseInRegion && !this.MouseDownRegion)
            {
                return Color.FromArgb(85, 102, 118);
            }
            return Color.White;
        }

        /// <summary>
        /// Static, so it is scaled once for the process when the type is first initialized.
        /// </summary>
        static readonly Size arrowSize = DpiHelper.GetScaledSize(12, 8);

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
        void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RoundDropDownButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "RoundDropDownButton";
            this.Size = new System.Drawing.Size(150, 34);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
