using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Download;

namespace Zenvitor.VideoDownloadCapture.Controls
{
	public class DataGridViewDownloadStatusColumn : DataGridViewColumn
	{
		public DataGridViewDownloadStatusColumn() : base(new DataGridViewDownloadStatusCell())
		{
			ReadOnly = true;
		}
	}

	/// <summary>
	/// 状态单元格，Value 为 DownloadStatus；下载中时动画，失败且可检测时显示链接
	/// </summary>
	public class DataGridViewDownloadStatusCell : DataGridViewCell
	{
		static readonly Timer animationTimer = new Timer { Interval = 150 };
		static event EventHandler AnimationTick;
		int frame;

		static DataGridViewDownloadStatusCell()
		{
			animationTimer.Tick += (s, e) => AnimationTick?.Invoke(null, EventArgs.Empty);
			animationTimer.Start();
		}

		public DataGridViewDownloadStatusCell()
		{
			AnimationTick += OnAnimationTick;
		}

		public bool UnderLink { get; set; }

		public event EventHandler DownloadStatusChanged;
		public event EventHandler DetectLinkClick;

		public override Type ValueType
		{
			get { return typeof(DownloadStatus); }
		}

		public override Type FormattedValueType
		{
			get { return typeof(string); }
		}

		DownloadStatus Status
		{
			get { return Value is DownloadStatus ? (DownloadStatus)Value : DownloadStatus.None; }
		}

		bool ShowLink
		{
			get { return UnderLink && Status == DownloadStatus.Failed; }
		}

		void OnAnimationTick(object sender, EventArgs e)
		{
			if (DataGridView == null || RowIndex < 0 || RowIndex >= DataGridView.RowCount)
				return;
			var s = Status;
			if (s == DownloadStatus.Downloading || s == DownloadStatus.Initializing || s == DownloadStatus.Merging || s == DownloadStatus.Converting)
			{
				frame = (frame + 1) % 8;
				DownloadStatusChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		static string GetText(DownloadStatus status)
		{
			switch (status)
			{
			case DownloadStatus.Downloading:
			case DownloadStatus.Starting:
				return Lang.Get("downloading");
			case DownloadStatus.Initializing:
			case DownloadStatus.Initialized:
			case DownloadStatus.Redirecting:
			case DownloadStatus.None:
			case DownloadStatus.Paused:
				return Lang.Get("waiting");
			case DownloadStatus.Merging:
				return Lang.Get("merging");
			case DownloadStatus.Converting:
				return Lang.Get("converting");
			case DownloadStatus.Stopped:
				return Lang.Get("stopped");
			case DownloadStatus.Done:
				return Lang.Get("completed");
			default:
				return Lang.Get("failed");
			}
		}

		static Image GetImage(DownloadStatus status)
		{
			switch (status)
			{
			case DownloadStatus.Downloading:
			case DownloadStatus.Starting:
				return ResMgr.Table.DownloadStatusDownloading;
			case DownloadStatus.Merging:
			case DownloadStatus.Converting:
				return ResMgr.Table.DownloadStatusConverting;
			case DownloadStatus.Stopped:
				return ResMgr.Table.DownloadStatusStopped;
			case DownloadStatus.Done:
				return ResMgr.Table.DownloadStatusDone;
			case DownloadStatus.Failed:
				return ResMgr.Table.DownloadStatusFailed;
			default:
				return ResMgr.Table.DownloadStatusWaiting;
			}
		}

		protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
		{
			return value is DownloadStatus ? GetText((DownloadStatus)value) : string.Empty;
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
			var status = value is DownloadStatus ? (DownloadStatus)value : DownloadStatus.None;
			var image = GetImage(status);
			var size = DpiHelper.GetScaledSize(20, 20);
			var imageRect = new Rectangle(cellBounds.Left + 6, cellBounds.Top + (cellBounds.Height - size.Height) / 2, size.Width, size.Height);
			if (image != null)
			{
				var state = graphics.Save();
				if (status == DownloadStatus.Downloading || status == DownloadStatus.Converting || status == DownloadStatus.Merging)
				{
					graphics.TranslateTransform(imageRect.Left + imageRect.Width / 2f, imageRect.Top + imageRect.Height / 2f);
					graphics.RotateTransform(frame * 45);
					graphics.TranslateTransform(-(imageRect.Left + imageRect.Width / 2f), -(imageRect.Top + imageRect.Height / 2f));
				}
				graphics.DrawImage(image, imageRect);
				graphics.Restore(state);
			}
			var textRect = new Rectangle(imageRect.Right + 4, cellBounds.Top, cellBounds.Right - imageRect.Right - 4, cellBounds.Height);
			using (var font = ShowLink ? new Font(cellStyle.Font, FontStyle.Underline) : (Font)cellStyle.Font.Clone())
				TextRenderer.DrawText(graphics, ShowLink ? Lang.Get("try_to_detect") : GetText(status), font, textRect,
					ShowLink ? ResMgr.Table.MainThemeColor : Color.FromArgb(0x55, 0x66, 0x76), TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
		}

		protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (ShowLink && e.Button == MouseButtons.Left)
				DetectLinkClick?.Invoke(this, EventArgs.Empty);
		}

		protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (DataGridView != null)
				DataGridView.Cursor = ShowLink ? Cursors.Hand : Cursors.Default;
		}

		protected override void OnMouseLeave(int rowIndex)
		{
			base.OnMouseLeave(rowIndex);
			if (DataGridView != null)
				DataGridView.Cursor = Cursors.Default;
		}

		public override object Clone()
		{
			var cell = (DataGridViewDownloadStatusCell)base.Clone();
			cell.UnderLink = UnderLink;
			return cell;
		}

		protected override void Dispose(bool disposing)
		{
			AnimationTick -= OnAnimationTick;
			base.Dispose(disposing);
		}
	}
}
