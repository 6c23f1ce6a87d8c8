using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenvitor.CommUtilities;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 录制页的状态栏：正在录制或已暂停，以及录制时长
    /// </summary>
    public class RecordStatusBar : UserControl
    {
        public enum RecStatus
        {
            None,
            Recording,
            Paused,
        }

        private RecStatus status = RecStatus.None;
        private int seconds;

        public RecordStatusBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public void UpdateStatus(RecStatus s, int seconds)
        {
            if (status == s && this.seconds == seconds)
                return;
            status = s;
            this.seconds = seconds;
            Invalidate();
        }

        public void Clear()
        {
            UpdateStatus(RecStatus.None, 0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (status == RecStatus.None)
                return;

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int d = Math.Max(6, Math.Min(12, Height / 3));
            Rectangle mark = new Rectangle(4, (Height - d) / 2, d, d);
            if (status == RecStatus.Recording)
                g.FillEllipse(Brushes.Red, mark);
            else
            {
                using (var brush = new SolidBrush(ForeColor))
                {
                    g.FillRectangle(brush, mark.Left, mark.Top, d / 3, d);
                    g.FillRectangle(brush, mark.Right - d / 3, mark.Top, d / 3, d);
                }
            }

            string text = string.Format("{0} {1:d2}:{2:d2}:{3:d2}",
                Lang.Get(status == RecStatus.Recording ? "rec_record_Recording" : "rec_record_Paused"),
                seconds / 3600, seconds / 60 % 60, seconds % 60);
            Rectangle textRect = new Rectangle(mark.Right + 6, 0, Math.Max(0, Width - mark.Right - 6), Height);
            TextRenderer.DrawText(g, text, Font, textRect, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }
}
