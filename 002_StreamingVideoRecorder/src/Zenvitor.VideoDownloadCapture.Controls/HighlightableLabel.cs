using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 部分文字高亮的标签：texts与highlights交替排列，texts[0] highlights[0] texts[1] ...
    /// </summary>
    public class HighlightableLabel : Label
    {
        string[] texts;
        string[] highlights;

        Color highlightForeColor = Color.Red;
        public Color HighlightForeColor
        {
            get { return highlightForeColor; }
            set { highlightForeColor = value; Invalidate(); }
        }

        Color normalForeColor = Color.FromArgb(102, 102, 102);
        public Color NormalForeColor
        {
            get { return normalForeColor; }
            set { normalForeColor = value; Invalidate(); }
        }

        public void SetTexts(string[] texts, string[] highlights)
        {
            this.texts = texts ?? new string[0];
            this.highlights = highlights ?? new string[0];
            string all = "";
            for (int i = 0; i < this.texts.Length || i < this.highlights.Length; i++)
            {
                all += (i < this.texts.Length ? this.texts[i] : "") + (i < this.highlights.Length ? this.highlights[i] : "");
            }
            Text = all;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (texts == null)
            {
                base.OnPaint(e);
                return;
            }

            using (var fmt = new StringFormat(StringFormat.GenericTypographic))
            {
                fmt.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
                float x = Padding.Left;
                float y = (Height - e.Graphics.MeasureString("A", Font, PointF.Empty, fmt).Height) / 2;
                for (int i = 0; i < texts.Length || i < highlights.Length; i++)
                {
                    x = DrawPart(e.Graphics, i < texts.Length ? texts[i] : null, NormalForeColor, x, y, fmt);
                    x = DrawPart(e.Graphics, i < highlights.Length ? highlights[i] : null, HighlightForeColor, x, y, fmt);
                }
            }
        }

        float DrawPart(Graphics g, string text, Color color, float x, float y, StringFormat fmt)
        {
            if (string.IsNullOrEmpty(text))
            {
                return x;
            }
            using (Brush brush = new SolidBrush(color))
            {
                g.DrawString(text, Font, brush, x, y, fmt);
            }
            return x + g.MeasureString(text, Font, PointF.Empty, fmt).Width;
        }
    }
}
