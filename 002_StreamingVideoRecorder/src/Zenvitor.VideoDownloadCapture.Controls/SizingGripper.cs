using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 窗口右下角的调整大小手柄：按住拖动改变所在窗口的大小
    /// </summary>
    public class SizingGripper : Control
    {
        Point downScreenPos;
        Size downFormSize;
        bool sizing;

        public SizingGripper()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Form form = FindForm();
            if (e.Button == MouseButtons.Left && form != null && form.WindowState == FormWindowState.Normal)
            {
                sizing = true;
                downScreenPos = Control.MousePosition;
                downFormSize = form.Size;
                Capture = true;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Form form = FindForm();
            if (sizing && form != null)
            {
                Point pos = Control.MousePosition;
                form.Size = new Size(downFormSize.Width + pos.X - downScreenPos.X, downFormSize.Height + pos.Y - downScreenPos.Y);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            sizing = false;
            Capture = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush dotBrush = new SolidBrush(Color.FromArgb(170, 180, 190)))
            {
                int dot = System.Math.Max(1, Width / 4);
                for (int i = 0; i < 3; i++)
                {
                    for (int j = 2 - i; j < 3; j++)
                    {
                        e.Graphics.FillRectangle(dotBrush, Width - (3 - j) * dot - (2 - j) * (dot / 2), Height - (3 - i) * dot - (2 - i) * (dot / 2), dot, dot);
                    }
                }
            }
        }
    }
}
