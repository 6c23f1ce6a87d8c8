using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// A flat progress bar: BackColor track, ForeColor bar.
    /// </summary>
    public class CustomProgressBar : Control
    {
        private int minimum = 0;
        private int maximum = 100;
        private int value = 0;

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Invalidate(); }
        }

        public int Value
        {
            get { return value; }
            set
            {
                this.value = Math.Max(minimum, Math.Min(maximum, value));
                Invalidate();
            }
        }

        public CustomProgressBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Brush back = new SolidBrush(BackColor))
            using (Brush fore = new SolidBrush(ForeColor))
            {
                e.Graphics.FillRectangle(back, ClientRectangle);
                if (maximum > minimum)
                {
                    int width = (int)((long)ClientSize.Width * (value - minimum) / (maximum - minimum));
                    e.Graphics.FillRectangle(fore, 0, 0, width, ClientSize.Height);
                }
            }
        }
    }
}
