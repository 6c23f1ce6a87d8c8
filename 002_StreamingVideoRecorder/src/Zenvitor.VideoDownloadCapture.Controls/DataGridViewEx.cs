using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 列表：Delete、F2、Ctrl+A以HotKeyEvent通知，可在右键时选中行，隔行变色
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        public class HotKeyEventArgs : EventArgs
        {
            public Keys KeyData { get; private set; }

            public HotKeyEventArgs(Keys keyData)
            {
                KeyData = keyData;
            }
        }

        public delegate void HotKeyEventHandler(DataGridViewEx sender, HotKeyEventArgs e);

        public event HotKeyEventHandler HotKeyEvent;

        static readonly Color alternateRowBackColor = Color.FromArgb(247, 250, 252);

        /// <summary>
        /// 右键点击未选中的行时，先单独选中该行
        /// </summary>
        public bool SelectRowOnRightClick { get; set; }

        public DataGridViewEx()
        {
            this.DoubleBuffered = true;
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (HotKeyEvent != null && !IsCurrentCellInEditMode
                && (e.KeyData == Keys.Delete || e.KeyData == Keys.F2 || e.KeyData == (Keys.Control | Keys.A)))
            {
                HotKeyEvent(this, new HotKeyEventArgs(e.KeyData));
                return true;
            }
            return base.ProcessDataGridViewKey(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (SelectRowOnRightClick && e.Button == MouseButtons.Right)
            {
                int index = GetRowIndexAt(e.Y);
                if (index >= 0 && !Rows[index].Selected)
                {
                    ClearSelection();
                    Rows[index].Selected = true;
                }
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// 纵坐标y处显示的行，没有则返回-1
        /// </summary>
        public int GetRowIndexAt(int y)
        {
            for (int i = Math.Max(0, FirstDisplayedScrollingRowIndex); i < RowCount; i++)
            {
                Rectangle rect = GetRowDisplayRectangle(i, false);
                if (rect.Height == 0)
                {
                    break;
                }
                if (y >= rect.Top && y < rect.Bottom)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 按行号设置行高和隔行背景色
        /// </summary>
        public void SetRowStyle(int row)
        {
            if (row < 0 || row >= RowCount)
            {
                return;
            }
            Rows[row].Height = RowTemplate.Height;
            Rows[row].DefaultCellStyle.BackColor = row % 2 == 0 ? BackgroundColor : alternateRowBackColor;
        }
    }
}
