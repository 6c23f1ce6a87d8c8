using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    public class DataGridViewProcessColumn : DataGridViewColumn
    {
        public DataGridViewProcessColumn()
            : base(new DataGridViewProcessCell())
        {
        }
    }

    /// <summary>
    /// Shows the state of a task: an icon when waiting, finished or failed, a bar with the percent while processing.
    /// </summary>
    public class DataGridViewProcessCell : DataGridViewCell
    {
        public enum CellStatus
        {
            Waiting,
            Processing,
            Finished,
            Error
        }

        private CellStatus status = CellStatus.Waiting;
        private int percent = 0;

        public CellStatus Status
        {
            get { return status; }
            set
            {
                if (status != value)
                {
                    status = value;
                    percent = 0;
                    InvalidateCell();
                }
            }
        }

        public int Percent
        {
            get { return percent; }
            set
            {
                if (percent != value)
                {
                    percent = Math.Max(0, Math.Min(100, value));
                    InvalidateCell();
                }
            }
        }

        public override Type FormattedValueType
        {
            get { return typeof(string); }
        }

        public override object Clone()
        {
            var cell = (DataGridViewProcessCell)base.Clone();
            cell.status = status;
            cell.percent = percent;
            return cell;
        }

        private void InvalidateCell()
        {
            if (DataGridView != null && RowIndex >= 0 && ColumnIndex >= 0)
            {
                DataGridView.InvalidateCell(ColumnIndex, RowIndex);
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
            {
                graphics.FillRectangle(back, cellBounds);
            }
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);

            Image img = null;
            switch (status)
            {
                case CellStatus.Waiting:
                    img = ResMgr.Table.AudioProcessWaiting;
                    break;
                case CellStatus.Finished:
                    img = ResMgr.Table.AudioProcessDone;
                    break;
                case CellStatus.Error:
                    img = ResMgr.Table.AudioProcessError;
                    break;
            }

            if (status != CellStatus.Processing)
            {
                if (img != null)
                {
                    graphics.DrawImage(img, cellBounds.Left + (cellBounds.Width - img.Width) / 2,
                        cellBounds.Top + (cellBounds.Height - img.Height) / 2, img.Width, img.Height);
                }
                return;
            }

            int height = DpiHelper.GetScaledValue(14, ScaleXY.Y);
            var bar = new Rectangle(cellBounds.Left + 8, cellBounds.Top + (cellBounds.Height - height) / 2, cellBounds.Width - 16, height);
            using (Brush track = new SolidBrush(Color.FromArgb(240, 242, 245)))
            using (Brush fill = new SolidBrush(Color.FromArgb(138, 212, 115)))
            {
                graphics.FillRectangle(track, bar);
                graphics.FillRectangle(fill, bar.Left, bar.Top, bar.Width * percent / 100, bar.Height);
            }
            TextRenderer.DrawText(graphics, percent + "%", cellStyle.Font, bar, cellStyle.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
