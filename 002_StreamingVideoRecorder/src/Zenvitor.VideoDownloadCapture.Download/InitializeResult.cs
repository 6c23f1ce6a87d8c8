using System;
using System.Collections.Generic;

namespace Zenvitor.VideoDownloadCapture.Download
{
	/// <summary>
	/// 下载任务初始化结果
	/// </summary>
	public class InitializeResult
	{
		public DownloadStatus Status { get; set; }
		public string FileName { get; set; }
		public long Size { get; set; }
		public string Source { get; set; }
		public AggregateException Exception { get; set; }
		public LibDownload.VideoDownloadInformation[] RedirectTarget { get; set; }
		public IList<KeyValuePair<DateTime, string>> ExistsLogs { get; set; }
	}
}
