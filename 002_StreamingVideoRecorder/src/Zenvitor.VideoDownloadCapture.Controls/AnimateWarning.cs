using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 输入有误时显示并闪烁的警告图标，鼠标悬停显示提示文字
    /// </summary>
    public class AnimateWarning : PictureBox
    {
        const int BlinkCount = 6;

        readonly ToolTip toolTip = new ToolTip();
        readonly Timer timer = new Timer { Interval = 150 };
        int blinkLeft;

        string tipText = "";
        public string TipText
        {
            get { return tipText; }
            set
            {
                tipText = value ?? "";
                toolTip.SetToolTip(this, tipText);
            }
        }

        public AnimateWarning()
        {
            timer.Tick += (s, e) =>
            {
                blinkLeft--;
                if (blinkLeft <= 0)
                {
                    timer.Stop();
                }
                Invalidate();
            };
        }

        /// <summary>
        /// 显示并闪烁几次
        /// </summary>
        public void Warn()
        {
            Visible = true;
            blinkLeft = BlinkCount;
            timer.Start();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (Image != null || blinkLeft % 2 == 1)
            {
                return;
            }
            Graphics g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillEllipse(Brushes.Red, 0, 0, Width - 1, Height - 1);
            using (var fmt = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(6, Height * 0.5f), FontStyle.Bold, GraphicsUnit.Pixel))
            {
                g.DrawString("!", font, Brushes.White, new RectangleF(0, 0, Width, Height), fmt);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
