using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 可输入的下拉框：圆角文本框，右侧箭头弹出候选列表，选中项填入文本
    /// </summary>
    public class RoundDropDown : RoundTextBox
    {
        static readonly int arrowAreaWidth = DpiHelper.GetScaledValue(24, ScaleXY.X);

        readonly ListBoxEx listBox = new ListBoxEx();
        readonly ToolStripDropDown dropDown = new ToolStripDropDown();

        public ListBox ListBox
        {
            get { return listBox; }
        }

        public RoundDropDown()
        {
            this.Padding = new Padding(this.Padding.Left, 0, arrowAreaWidth, 0);
            listBox.BorderStyle = BorderStyle.FixedSingle;
            listBox.DrawMode = DrawMode.OwnerDrawFixed;
            listBox.ItemHeight = DpiHelper.GetScaledValue(24, ScaleXY.Y);
            listBox.MouseClick += (s, e) =>
            {
                if (listBox.SelectedItem != null)
                {
                    Text = listBox.GetItemText(listBox.SelectedItem);
                }
                dropDown.Close();
                TextBox.Focus();
            };
            dropDown.Padding = Padding.Empty;
            dropDown.Items.Add(new ToolStripControlHost(listBox) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false });
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.X >= Width - arrowAreaWidth && !ReadOnly && listBox.Items.Count > 0)
            {
                ShowDropDown();
            }
        }

        void ShowDropDown()
        {
            listBox.Font = Font;
            listBox.SelectedIndex = listBox.FindStringExact(Text);
            dropDown.Items[0].Size = new Size(Width, listBox.ItemHeight * Math.Min(listBox.Items.Count, 8) + 2);
            dropDown.Show(this, 0, Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int cx = Width - arrowAreaWidth / 2;
            int cy = Height / 2;
            int half = DpiHelper.GetScaledValue(4, ScaleXY.X);
            using (Brush brush = new SolidBrush(Color.FromArgb(85, 102, 118)))
            {
                e.Graphics.FillPolygon(brush, new Point[] { new Point(cx - half, cy - half / 2), new Point(cx + half, cy - half / 2), new Point(cx, cy + half / 2) });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                dropDown.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
