using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.Utils.ScreenRecorder.Controls
{
    /// <summary>
    /// 摄像头预览：显示 WebCamDevice 送来的画面，按比例缩放居中
    /// </summary>
    public class UCWebcamPlayer : UserControl
    {
        private readonly object frameLock = new object();
        private Image frame;
        private bool transparent;

        public UCWebcamPlayer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// 没有画面时透出父控件的背景
        /// </summary>
        public bool Transparent
        {
            get { return transparent; }
            set
            {
                transparent = value;
                BackColor = transparent ? Color.Transparent : Color.Black;
            }
        }

        /// <summary>
        /// 显示一帧画面（可在任意线程调用），画面归本控件所有；null 清除画面
        /// </summary>
        public void ShowFrame(Image newFrame)
        {
            Image old;
            lock (frameLock)
            {
                old = frame;
                frame = newFrame;
            }
            if (old != null)
                old.Dispose();
            if (IsHandleCreated && !IsDisposed)
            {
                try
                {
                    BeginInvoke(new MethodInvoker(Invalidate));
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            lock (frameLock)
            {
                if (frame == null || frame.Width == 0 || frame.Height == 0)
                    return;
                float scale = Math.Min((float)ClientSize.Width / frame.Width, (float)ClientSize.Height / frame.Height);
                int w = (int)(frame.Width * scale);
                int h = (int)(frame.Height * scale);
                e.Graphics.FillRectangle(Brushes.Black, ClientRectangle);
                e.Graphics.DrawImage(frame, (ClientSize.Width - w) / 2, (ClientSize.Height - h) / 2, w, h);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ShowFrame(null);
            base.Dispose(disposing);
        }
    }
}
