using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
	/// <summary>
	/// 下载页的标签页：标签头与列表
	/// </summary>
	public enum DownTabIndex
	{
		Downloading,
		Completed,
		Trash,
	}

	public class TabCtrls
	{
		public DownloadTabHeader Header { get; set; }
		public DataGridView DataGridView { get; set; }
	}
}
