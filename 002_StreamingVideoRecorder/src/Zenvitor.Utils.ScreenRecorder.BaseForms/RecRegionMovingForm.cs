using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenvitor.VideoDownloadCapture.BaseForms;
using Zenvitor.WinAPI;

namespace Zenvitor.Utils.ScreenRecorder.BaseForms
{
    /// <summary>
    /// 暂停时显示在录制区域中央的移动手柄，按住拖动可移动录制区域
    /// </summary>
    public class RecRegionMovingForm : BaseForm
    {
        private bool mouseIsDown;
        private Point mouseDownPos = Point.Empty;

        /// <summary>
        /// 按住鼠标拖动时
        /// </summary>
        public event EventHandler MouseDownMoving = (sender, e) => { };

        public RecRegionMovingForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            DisableUserClose = true;
            WindowShape.Follow(this);
            BackColor = Color.FromArgb(57, 155, 212);
            Cursor = Cursors.SizeAll;
        }

        /// <summary>
        /// 按鼠标按下以来移动的距离计算新的录制区域
        /// </summary>
        public Rectangle CalculateNewRegion(Rectangle startBoundsOnScreen)
        {
            Point pos = Cursor.Position;
            Rectangle rect = startBoundsOnScreen;
            rect.Offset(pos.X - mouseDownPos.X, pos.Y - mouseDownPos.Y);

            Rectangle allBounds = SystemInformation.VirtualScreen;
            rect.X = Math.Max(allBounds.Left, Math.Min(allBounds.Right - rect.Width, rect.X));
            rect.Y = Math.Max(allBounds.Top, Math.Min(allBounds.Bottom - rect.Height, rect.Y));
            return rect;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseIsDown = true;
                mouseDownPos = Cursor.Position;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!mouseIsDown)
                return;
            MouseDownMoving(this, EventArgs.Empty);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            mouseIsDown = false;
            base.OnMouseUp(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateShape();
        }

        private void UpdateShape()
        {
            using (var path = new GraphicsPath())
            {
                path.AddEllipse(ClientRectangle);
                Region = new Region(path);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // 四向箭头
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int cx = ClientSize.Width / 2, cy = ClientSize.Height / 2, r = Math.Min(cx, cy) * 3 / 5, a = Math.Max(3, r / 3);
            using (var pen = new Pen(Color.White, 2))
            {
                g.DrawLine(pen, cx - r, cy, cx + r, cy);
                g.DrawLine(pen, cx, cy - r, cx, cy + r);
                g.DrawLines(pen, new[] { new Point(cx - r + a, cy - a), new Point(cx - r, cy), new Point(cx - r + a, cy + a) });
                g.DrawLines(pen, new[] { new Point(cx + r - a, cy - a), new Point(cx + r, cy), new Point(cx + r - a, cy + a) });
                g.DrawLines(pen, new[] { new Point(cx - a, cy - r + a), new Point(cx, cy - r), new Point(cx + a, cy - r + a) });
                g.DrawLines(pen, new[] { new Point(cx - a, cy + r - a), new Point(cx, cy + r), new Point(cx + a, cy + r - a) });
            }
        }
    }
}
