using System;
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

        /// <summary>
        /// 设置文字，宽度随文字（和字体）调整
        /// </summary>
        public void SetTexts(string[] texts, string[] highlights)
        {
            texts = texts ?? new string[0];
            highlights = highlights ?? new string[0];
            string all = "";
            for (int i = 0; i < texts.Length || i < highlights.Length; i++)
            {
                all += (i < texts.Length ? texts[i] : "") + (i < highlights.Length ? highlights[i] : "");
            }
            Text = all;
            this.texts = texts;
            this.highlights = highlights;
            UpdateWidth();
            Invalidate();
        }

        void UpdateWidth()
        {
            using (Graphics g = CreateGraphics())
            {
                Width = (int)Math.Ceiling(DrawParts(g, false)) + Padding.Right;
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (texts != null)
            {
                UpdateWidth();
            }
        }

        /// <summary>
        /// 直接设置Text时按普通标签显示
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            texts = null;
            base.OnTextChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (texts == null)
            {
                base.OnPaint(e);
                return;
            }
            DrawParts(e.Graphics, true);
        }

        /// <summary>
        /// 依次画出各段文字（draw为false时只测量），返回右端位置
        /// </summary>
        float DrawParts(Graphics g, bool draw)
        {
            using (var fmt = new StringFormat(StringFormat.GenericTypographic))
            using (Brush normalBrush = new SolidBrush(NormalForeColor), highlightBrush = new SolidBrush(HighlightForeColor))
            {
                fmt.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
                float x = Padding.Left;
                float y = (Height - g.MeasureString("A", Font, PointF.Empty, fmt).Height) / 2;
                for (int i = 0; i < texts.Length || i < highlights.Length; i++)
                {
                    x = DrawPart(g, i < texts.Length ? texts[i] : null, normalBrush, x, y, fmt, draw);
                    x = DrawPart(g, i < highlights.Length ? highlights[i] : null, highlightBrush, x, y, fmt, draw);
                }
                return x;
            }
        }

        float DrawPart(Graphics g, string text, Brush brush, float x, float y, StringFormat fmt, bool draw)
        {
            if (string.IsNullOrEmpty(text))
            {
                return x;
            }
            if (draw)
            {
                g.DrawString(text, Font, brush, x, y, fmt);
            }
            return x + g.MeasureString(text, Font, PointF.Empty, fmt).Width;
        }
    }
}
