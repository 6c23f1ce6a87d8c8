using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.Utils.ScreenRecorder.Controls
{
    /// <summary>
    /// 颜色选择条：一排常用颜色，最后一格打开颜色对话框
    /// </summary>
    public class ToolStripColorBox : ToolStripItem, INotifyPropertyChanged
    {
        private static readonly Color[] colors = new Color[] {
            Color.Black, Color.White, Color.Gray, Color.Red, Color.Orange, Color.Yellow,
            Color.Lime, Color.Cyan, Color.Blue, Color.Magenta
        };

        private Color selectedColor = Color.Red;

        public event PropertyChangedEventHandler PropertyChanged = (sender, e) => { };

        public event EventHandler BeginChoosingColor = (sender, e) => { };

        public event EventHandler EndChoosingColor = (sender, e) => { };

        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                if (selectedColor != value)
                {
                    selectedColor = value;
                    Invalidate();
                    PropertyChanged(this, new PropertyChangedEventArgs("SelectedColor"));
                }
            }
        }

        private int CellSize
        {
            get { return Math.Max(8, Math.Min(Height - 8, (Width - 4) / (colors.Length + 2) - 4)); }
        }

        private Rectangle GetCellRect(int index)
        {
            int size = CellSize;
            return new Rectangle(4 + index * (size + 4), (Height - size) / 2, size, size);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            for (int i = 0; i < colors.Length; i++)
            {
                Rectangle rect = GetCellRect(i);
                using (var brush = new SolidBrush(colors[i]))
                    g.FillRectangle(brush, rect);
                g.DrawRectangle(colors[i].ToArgb() == selectedColor.ToArgb() ? Pens.White : Pens.DarkGray, rect);
            }

            // 自定义颜色格：显示当前颜色
            Rectangle more = GetCellRect(colors.Length);
            more.Width = more.Width * 2 + 4;
            using (var brush = new SolidBrush(selectedColor))
                g.FillRectangle(brush, more);
            g.DrawRectangle(Pens.White, more);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left)
                return;
            for (int i = 0; i < colors.Length; i++)
            {
                if (GetCellRect(i).Contains(e.Location))
                {
                    SelectedColor = colors[i];
                    return;
                }
            }
            if (e.X >= GetCellRect(colors.Length).Left)
                ChooseColor();
        }

        private void ChooseColor()
        {
            BeginChoosingColor(this, EventArgs.Empty);
            try
            {
                using (var dlg = new ColorDialog() { Color = selectedColor, FullOpen = true })
                {
                    if (dlg.ShowDialog(Owner) == DialogResult.OK)
                        SelectedColor = dlg.Color;
                }
            }
            finally
            {
                EndChoosingColor(this, EventArgs.Empty);
            }
        }
    }
}
