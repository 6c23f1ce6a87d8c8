using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 音频输入下拉菜单：在选中的输入右侧画一个勾
    /// </summary>
    public class AudioInputMenuRender : RecordTypeMenuRender
    {
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            base.OnRenderMenuItemBackground(e);
            ToolStripMenuItem item = e.Item as ToolStripMenuItem;
            if (item == null || !item.Checked)
                return;
            int h = item.Height / 4;
            int x = item.Width - h * 3, y = item.Height / 2;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var pen = new Pen(CheckedColor, 2))
                e.Graphics.DrawLines(pen, new[] { new Point(x, y), new Point(x + h / 2, y + h / 2), new Point(x + h * 3 / 2, y - h / 2) });
        }
    }
}
