using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenvitor.VideoDownloadCapture.BaseForms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 圆角边框的标签
    /// </summary>
    public class RoundLabel : Label
    {
        public RoundLabel()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
            this.ForeColor = Color.FromArgb(85, 102, 118);
            this.Padding = new Padding(DpiHelper.GetScaledValue(6, ScaleXY.X), 0, DpiHelper.GetScaledValue(6, ScaleXY.X), 0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(ClientRectangle, DpiHelper.GetScaledValue(12, ScaleXY.X), RoundStyle.All, true))
            {
                e.Graphics.FillPath(Brushes.White, path);
                using (Pen pen = new Pen(Color.FromArgb(214, 221, 229)))
                {
                    e.Graphics.DrawPath(pen, path);
                }
            }

            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter |
                (AutoEllipsis ? TextFormatFlags.EndEllipsis : 0);
            switch (TextAlign)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    flags |= TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    flags |= TextFormatFlags.Right;
                    break;
            }
            Rectangle textRect = new Rectangle(Padding.Left, 0, Width - Padding.Horizontal, Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, textRect, Enabled ? ForeColor : Color.FromArgb(170, 170, 170), flags);
        }
    }
}
