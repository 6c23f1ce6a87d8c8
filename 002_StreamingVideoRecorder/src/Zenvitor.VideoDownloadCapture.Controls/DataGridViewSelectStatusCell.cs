using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 行的选中状态格：Value为"1"选中（打勾），"2"正在编辑（方框高亮），其它未选中（空方框）
    /// </summary>
    public class DataGridViewSelectStatusCell : DataGridViewTextBoxCell
    {
        static readonly Color borderColor = Color.FromArgb(182, 193, 204);

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
            {
                graphics.FillRectangle(back, cellBounds);
            }
            DrawCheck(graphics, cellBounds, value as string == "1" ? CheckState.Checked : CheckState.Unchecked, value as string == "2");
        }

        /// <summary>
        /// 在区域中央画勾选框，列头的全选框也用它
        /// </summary>
        internal static void DrawCheck(Graphics g, Rectangle bounds, CheckState state, bool highlight)
        {
            int size = DpiHelper.GetScaledValue(14, ScaleXY.X);
            Rectangle box = new Rectangle(bounds.Left + (bounds.Width - size) / 2, bounds.Top + (bounds.Height - size) / 2, size, size);
            SmoothingMode mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Color theme = ResMgr.Table.MainThemeColor;
            if (state == CheckState.Checked)
            {
                using (Brush b = new SolidBrush(theme))
                {
                    g.FillRectangle(b, box);
                }
                using (Pen p = new Pen(Color.White, System.Math.Max(1.5f, size / 7f)))
                {
                    g.DrawLines(p, new PointF[] { new PointF(box.Left + size * 0.2f, box.Top + size * 0.5f), new PointF(box.Left + size * 0.42f, box.Top + size * 0.72f), new PointF(box.Left + size * 0.8f, box.Top + size * 0.28f) });
                }
            }
            else
            {
                g.FillRectangle(Brushes.White, box);
                using (Pen p = new Pen(highlight ? theme : borderColor))
                {
                    g.DrawRectangle(p, box.X, box.Y, box.Width - 1, box.Height - 1);
                }
                if (state == CheckState.Indeterminate)
                {
                    using (Brush b = new SolidBrush(theme))
                    {
                        g.FillRectangle(b, box.X + size / 4, box.Y + size / 4, size - size / 2, size - size / 2);
                    }
                }
            }
            g.SmoothingMode = mode;
        }
    }
}
