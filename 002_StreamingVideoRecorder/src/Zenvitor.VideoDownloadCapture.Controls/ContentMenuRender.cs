using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 内容右键菜单、主菜单的绘制：白底、细边框、悬停色取自菜单项
    /// </summary>
    public class ContentMenuRender : ToolStripProfessionalRenderer
    {
        static readonly Color borderColor = Color.FromArgb(214, 221, 229);
        static readonly Color hoverBackColor = Color.FromArgb(243, 247, 250);

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            e.Graphics.Clear(Color.White);
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            using (Pen pen = new Pen(borderColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
            }
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            Color back = e.Item is ToolStripMenuItemEx ? e.Item.BackColor : (e.Item.Selected && e.Item.Enabled ? hoverBackColor : Color.White);
            using (Brush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, 1, 0, e.Item.Width - 2, e.Item.Height);
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            e.TextColor = e.Item.Enabled ? e.Item.ForeColor : Color.FromArgb(180, 180, 180);
            base.OnRenderItemText(e);
        }

        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            Rectangle r = e.ImageRectangle;
            r.Y = (e.Item.Height - r.Height) / 2;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(ResMgr.Table.MainThemeColor, 2))
            {
                e.Graphics.DrawLines(pen, new Point[] { new Point(r.Left + r.Width / 5, r.Top + r.Height / 2), new Point(r.Left + r.Width * 2 / 5, r.Bottom - r.Height / 4), new Point(r.Right - r.Width / 5, r.Top + r.Height / 4) });
            }
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            using (Pen pen = new Pen(borderColor))
            {
                int y = e.Item.Height / 2;
                e.Graphics.DrawLine(pen, 8, y, e.Item.Width - 8, y);
            }
        }
    }
}
