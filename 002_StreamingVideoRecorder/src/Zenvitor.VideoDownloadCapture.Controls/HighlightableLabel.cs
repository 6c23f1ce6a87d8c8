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

            const TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
            int x = Padding.Left;
            int y = (Height - TextRenderer.MeasureText(e.Graphics, "A", Font, Size.Empty, flags).Height) / 2;
            for (int i = 0; i < texts.Length || i < highlights.Length; i++)
            {
                x = DrawPart(e.Graphics, i < texts.Length ? texts[i] : null, NormalForeColor, x, y, flags);
                x = DrawPart(e.Graphics, i < highlights.Length ? highlights[i] : null, HighlightForeColor, x, y, flags);
            }
        }

        int DrawPart(Graphics g, string text, Color color, int x, int y, TextFormatFlags flags)
        {
            if (string.IsNullOrEmpty(text))
            {
                return x;
            }
            TextRenderer.DrawText(g, text, Font, new Point(x, y), color, flags);
            return x + TextRenderer.MeasureText(g, text, Font, Size.Empty, flags).Width;
        }
    }
}
