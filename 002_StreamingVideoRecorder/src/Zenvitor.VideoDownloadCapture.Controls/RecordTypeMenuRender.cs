using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 录制类型下拉菜单：白底、浅蓝悬停、不画勾选框
    /// </summary>
    public class RecordTypeMenuRender : ToolStripProfessionalRenderer
    {
        protected static readonly Color BorderColor = Color.FromArgb(204, 214, 220);
        protected static readonly Color HoverBackColor = Color.FromArgb(243, 247, 250);
        protected static readonly Color CheckedColor = Color.FromArgb(99, 168, 235);

        public RecordTypeMenuRender()
        {
            RoundedEdges = false;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            e.Graphics.Clear(Color.White);
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            using (var pen = new Pen(BorderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            Rectangle rect = new Rectangle(Point.Empty, e.Item.Size);
            using (var brush = new SolidBrush(e.Item.Selected && e.Item.Enabled ? HoverBackColor : Color.White))
                e.Graphics.FillRectangle(brush, rect);
        }

        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            int y = e.Item.Height / 2;
            using (var pen = new Pen(BorderColor))
                e.Graphics.DrawLine(pen, 4, y, e.Item.Width - 4, y);
        }
    }
}
