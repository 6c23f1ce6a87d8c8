using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 自绘的复选框：圆角方框加文字，可带提示
    /// </summary>
    public class CustomCheckBox : CheckBox
    {
        static readonly int boxSize = DpiHelper.GetScaledValue(14, ScaleXY.X);
        static readonly int spacing = DpiHelper.GetScaledValue(6, ScaleXY.X);
        static readonly Color borderColor = Color.FromArgb(182, 193, 204);

        readonly ToolTip toolTip = new ToolTip();

        public string TextStr
        {
            get { return Text; }
            set
            {
                Text = value;
                Invalidate();
            }
        }

        string tooltipText = "";
        public string TooltipText
        {
            get { return tooltipText; }
            set
            {
                tooltipText = value ?? "";
                toolTip.SetToolTip(this, tooltipText);
            }
        }

        public CustomCheckBox()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
            this.ForeColor = Color.FromArgb(85, 102, 118);
        }

        public void UpdateWidth()
        {
            this.Width = GetPreferredSize(Size.Empty).Width;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size textSize = TextRenderer.MeasureText(Text, Font, Size.Empty, TextFormatFlags.NoPadding);
            return new Size(boxSize + spacing + textSize.Width + 2, Math.Max(boxSize + 2, textSize.Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            OnPaintBackground(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle box = new Rectangle(0, (Height - boxSize) / 2, boxSize, boxSize);
            Color theme = Enabled ? ResMgr.Table.MainThemeColor : borderColor;
            if (Checked)
            {
                using (Brush b = new SolidBrush(theme))
                {
                    g.FillRectangle(b, box);
                }
                using (Pen p = new Pen(Color.White, Math.Max(1.5f, boxSize / 7f)))
                {
                    g.DrawLines(p, new PointF[] { new PointF(box.Left + boxSize * 0.2f, box.Top + boxSize * 0.5f), new PointF(box.Left + boxSize * 0.42f, box.Top + boxSize * 0.72f), new PointF(box.Left + boxSize * 0.8f, box.Top + boxSize * 0.28f) });
                }
            }
            else
            {
                g.FillRectangle(Brushes.White, box);
                using (Pen p = new Pen(Focused || ClientRectangle.Contains(PointToClient(MousePosition)) ? theme : borderColor))
                {
                    g.DrawRectangle(p, box.X, box.Y, box.Width - 1, box.Height - 1);
                }
            }

            Rectangle textRect = new Rectangle(boxSize + spacing, 0, Width - boxSize - spacing, Height);
            TextRenderer.DrawText(g, Text, Font, textRect, Enabled ? ForeColor : Color.FromArgb(170, 170, 170),
                TextFormatFlags.NoPadding | TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
