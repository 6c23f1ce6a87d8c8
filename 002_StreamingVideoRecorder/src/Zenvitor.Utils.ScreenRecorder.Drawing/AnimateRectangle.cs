using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.Utils.ScreenRecorder.Drawing
{
    /// <summary>
    /// 录制区域的动态边框（流动的虚线），画在区域外侧，不会被录进视频
    /// </summary>
    public class AnimateRectangle
    {
        /// <summary>
        /// 边框宽度，边框画在区域外侧这么宽的一圈里
        /// </summary>
        public const int BorderWidth = 4;

        private readonly Form host;
        private readonly Timer timer = new Timer() { Interval = 100 };
        private float dashOffset;

        public AnimateRectangle(Form host)
        {
            this.host = host;
            timer.Tick += (sender, e) =>
            {
                dashOffset = (dashOffset + 1) % 8;
                if (!host.IsDisposed)
                    host.Invalidate();
            };
        }

        /// <summary>
        /// 画出 rect 外侧的边框；moving 时用实线
        /// </summary>
        public void Draw(Graphics g, Rectangle rect, bool moving)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            Rectangle border = Rectangle.Inflate(rect, BorderWidth / 2, BorderWidth / 2);
            using (var back = new Pen(Color.White, BorderWidth))
                g.DrawRectangle(back, border);
            using (var pen = new Pen(moving ? Color.FromArgb(57, 155, 212) : Color.Red, BorderWidth))
            {
                if (!moving)
                {
                    pen.DashStyle = DashStyle.Dash;
                    pen.DashOffset = timer.Enabled ? dashOffset : 0;
                }
                g.DrawRectangle(pen, border);
            }
        }

        public void Start()
        {
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
            if (!host.IsDisposed)
                host.Invalidate();
        }
    }
}
