using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 录制控制工具栏：按钮只显示各自的图片，不画背景和边框
    /// </summary>
    public class RecControlToolStripRender : ToolStripProfessionalRenderer
    {
        private static readonly Color SeparatorColor = Color.FromArgb(221, 232, 237);

        public RecControlToolStripRender()
        {
            RoundedEdges = false;
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is ToolStripDropDown)
                base.OnRenderToolStripBorder(e);
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is ToolStripDropDown)
                base.OnRenderToolStripBackground(e);
            else
                using (var brush = new SolidBrush(e.ToolStrip.BackColor))
                    e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
        }

        protected override void OnRenderSplitButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripSplitButton button = e.Item as ToolStripSplitButton;
            if (button == null)
                return;
            DrawArrow(new ToolStripArrowRenderEventArgs(e.Graphics, button, button.DropDownButtonBounds, e.Item.Enabled ? Color.Gray : Color.LightGray, ArrowDirection.Down));
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            if (e.Item.DisplayStyle != ToolStripItemDisplayStyle.Image)
                base.OnRenderItemText(e);
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            if (!e.Vertical)
            {
                base.OnRenderSeparator(e);
                return;
            }
            int x = e.Item.Width / 2;
            using (var pen = new Pen(SeparatorColor))
                e.Graphics.DrawLine(pen, x, 4, x, e.Item.Height - 4);
        }
    }
}
