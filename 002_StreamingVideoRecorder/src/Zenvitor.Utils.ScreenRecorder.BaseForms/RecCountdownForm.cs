using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenvitor.VideoDownloadCapture.BaseForms;
using Zenvitor.WinAPI;

namespace Zenvitor.Utils.ScreenRecorder.BaseForms
{
    /// <summary>
    /// 录制前的倒计时 3、2、1：在给定范围的中央显示一个圆形数字
    /// </summary>
    public class RecCountdownForm : BaseForm
    {
        private int countdown;

        public RecCountdownForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            DisableUserClose = true;
            WindowShape.Follow(this);
            BackColor = Color.FromArgb(57, 155, 212);
            ForeColor = Color.White;
        }

        public void UpdateCountdown(int n)
        {
            countdown = n;
            Invalidate();
            Update();
        }

        private Rectangle CircleRect
        {
            get
            {
                int d = Math.Min(160, Math.Min(ClientSize.Width, ClientSize.Height));
                return new Rectangle((ClientSize.Width - d) / 2, (ClientSize.Height - d) / 2, d, d);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateShape();
        }

        private void UpdateShape()
        {
            // 只有中间的圆是窗口，其余部分透出下面的屏幕
            using (var path = new GraphicsPath())
            {
                path.AddEllipse(CircleRect);
                Region = new Region(path);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (countdown <= 0)
                return;
            Rectangle rect = CircleRect;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(8, rect.Height / 2), FontStyle.Bold, GraphicsUnit.Pixel))
            using (var format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (var brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(countdown.ToString(), font, brush, rect, format);
        }
    }
}
