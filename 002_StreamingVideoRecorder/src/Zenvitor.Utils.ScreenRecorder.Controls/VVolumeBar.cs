using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.Utils.ScreenRecorder.Controls
{
    /// <summary>
    /// 竖直的音量条，上大下小
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class VVolumeBar : UserControl
    {
        private int minimum;
        private int maximum = 100;
        private int value;
        private string toolTipText = "";
        private ToolTip toolTip = new ToolTip();

        public event EventHandler ValueChanged = (sender, e) => { };

        public VVolumeBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        [DefaultValue(0)]
        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; Value = Math.Max(this.value, minimum); Invalidate(); }
        }

        [DefaultValue(100)]
        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Value = Math.Min(this.value, maximum); Invalidate(); }
        }

        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(minimum, Math.Min(maximum, value));
                if (this.value != v)
                {
                    this.value = v;
                    Invalidate();
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value ?? ""; toolTip.SetToolTip(this, toolTipText); }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
                SetValueByMouse(e.Y);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                SetValueByMouse(e.Y);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Value += Math.Sign(e.Delta) * Math.Max(1, (maximum - minimum) / 20);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int w = Math.Max(2, Width / 3);
            Rectangle track = new Rectangle((Width - w) / 2, 2, w, Height - 4);
            using (var trackBrush = new SolidBrush(Enabled ? Color.FromArgb(200, 214, 222) : Color.FromArgb(230, 230, 230)))
                e.Graphics.FillRectangle(trackBrush, track);
            int h = maximum > minimum ? track.Height * (value - minimum) / (maximum - minimum) : 0;
            using (var valueBrush = new SolidBrush(Enabled ? Color.FromArgb(57, 155, 212) : Color.Silver))
                e.Graphics.FillRectangle(valueBrush, track.Left, track.Bottom - h, track.Width, h);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        private void SetValueByMouse(int y)
        {
            int trackHeight = Math.Max(1, Height - 4);
            Value = minimum + (maximum - minimum) * (Height - 2 - y) / trackHeight;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
