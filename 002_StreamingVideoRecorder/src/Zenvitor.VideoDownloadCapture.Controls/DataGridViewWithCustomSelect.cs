using System.Collections.Generic;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 带勾选列的列表：点击勾选格切换该行的选中而不影响其它行，点击勾选列的列头全选或全不选
    /// </summary>
    public class DataGridViewWithCustomSelect : DataGridViewEx
    {
        CheckState headerCheckState = CheckState.Unchecked;

        int checkColumnIndex = 0;
        public int CheckColumnIndex
        {
            get { return checkColumnIndex; }
            set
            {
                checkColumnIndex = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 选中行的行号，从小到大
        /// </summary>
        public List<int> GetSelectedRowsIndexOrdered()
        {
            var list = new List<int>();
            foreach (DataGridViewRow row in SelectedRows)
            {
                list.Add(row.Index);
            }
            list.Sort();
            return list;
        }

        /// <summary>
        /// 从index行开始，按行的选中状态更新勾选格
        /// </summary>
        public void RefreshFromIndex(int index)
        {
            if (checkColumnIndex < 0 || checkColumnIndex >= ColumnCount)
            {
                return;
            }
            for (int i = System.Math.Max(0, index); i < RowCount; i++)
            {
                var cell = Rows[i].Cells[checkColumnIndex];
                if ((cell.Value as string) != "2")
                {
                    cell.Value = Rows[i].Selected ? "1" : "";
                }
            }
            UpdateHeaderCheckStatus();
        }

        public void UpdateLayout()
        {
            if (checkColumnIndex >= 0 && checkColumnIndex < ColumnCount)
            {
                InvalidateCell(checkColumnIndex, -1);
            }
        }

        /// <summary>
        /// 按选中行数更新勾选列列头：全选、部分选中或未选
        /// </summary>
        public void UpdateHeaderCheckStatus()
        {
            int selected = SelectedRows.Count;
            CheckState state = selected == 0 ? CheckState.Unchecked : (selected == RowCount ? CheckState.Checked : CheckState.Indeterminate);
            if (state != headerCheckState)
            {
                headerCheckState = state;
                UpdateLayout();
            }
        }

        protected override void OnSelectionChanged(System.EventArgs e)
        {
            base.OnSelectionChanged(e);
            RefreshFromIndex(0);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Left && checkColumnIndex >= 0 && hit.ColumnIndex == checkColumnIndex)
            {
                if (hit.RowIndex >= 0)
                {
                    Rows[hit.RowIndex].Selected = !Rows[hit.RowIndex].Selected;
                    return;
                }
                if (hit.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    if (headerCheckState == CheckState.Checked)
                    {
                        ClearSelection();
                    }
                    else
                    {
                        SelectAll();
                    }
                    return;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (!e.Handled && e.RowIndex == -1 && e.ColumnIndex == checkColumnIndex && checkColumnIndex >= 0)
            {
                e.PaintBackground(e.ClipBounds, false);
                DataGridViewSelectStatusCell.DrawCheck(e.Graphics, e.CellBounds, headerCheckState, false);
                e.Handled = true;
            }
        }
    }
}
