using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.VideoDownloadCapture.Download;

namespace Zenvitor.VideoDownloadCapture.Controls
{
	public class DataGridViewDownloadProgressColumn : DataGridViewColumn
	{
		public DataGridViewDownloadProgressColumn() : base(new DataGridViewDownloadProgressCell())
		{
			ReadOnly = true;
		}
	}

	/// <summary>
	/// 进度条单元格，Value 为 0-1
	/// </summary>
	public class DataGridViewDownloadProgressCell : DataGridViewCell
	{
		static readonly Brush barBackBrush = new SolidBrush(Color.FromArgb(226, 231, 237));
		static readonly Brush textBrush = new SolidBrush(Color.FromArgb(0x55, 0x66, 0x76));

		public DataGridViewDownloadStatusCell StatusCell { get; set; }

		public override Type ValueType
		{
			get { return typeof(double); }
		}

		public override Type FormattedValueType
		{
			get { return typeof(string); }
		}

		protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
		{
			return value is double ? ((double)value).ToString("P1") : string.Empty;
		}

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
			if ((paintParts & DataGridViewPaintParts.Background) != 0)
			{
				var selected = (cellState & DataGridViewElementStates.Selected) != 0 && (paintParts & DataGridViewPaintParts.SelectionBackground) != 0;
				using (var backBrush = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
					graphics.FillRectangle(backBrush, cellBounds);
			}
			if ((paintParts & DataGridViewPaintParts.Border) != 0)
				PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
			var progress = value is double ? Math.Max(0, Math.Min(1, (double)value)) : 0;
			var status = StatusCell?.Value is DownloadStatus ? (DownloadStatus)StatusCell.Value : DownloadStatus.None;
			var barHeight = DpiHelper.GetScaledValue(6, ScaleXY.Y);
			var bar = new Rectangle(cellBounds.Left + 8, cellBounds.Top + cellBounds.Height / 2 - barHeight, cellBounds.Width - 16 - DpiHelper.GetScaledValue(56, ScaleXY.X), barHeight);
			if (bar.Width <= 0)
				return;
			graphics.FillRectangle(barBackBrush, bar);
			using (var brush = new SolidBrush(status == DownloadStatus.Failed ? Color.FromArgb(235, 87, 87) : ResMgr.Table.MainThemeColor))
				graphics.FillRectangle(brush, new Rectangle(bar.Left, bar.Top, (int)(bar.Width * progress), bar.Height));
			TextRenderer.DrawText(graphics, progress.ToString("P1"), cellStyle.Font, new Rectangle(bar.Right + 4, cellBounds.Top, cellBounds.Right - bar.Right - 4, cellBounds.Height),
				Color.FromArgb(0x55, 0x66, 0x76), TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}
	}
}
