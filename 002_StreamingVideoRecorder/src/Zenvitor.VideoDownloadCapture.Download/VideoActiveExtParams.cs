using Zenvitor.Net.Video;

namespace Zenvitor.VideoDownloadCapture.Download
{
	/// <summary>
	/// 添加主动下载任务的附加参数
	/// </summary>
	public class VideoActiveExtParams
	{
		public string SuggestFilaname { get; set; }
		public string OriginalUrl { get; set; }
		public bool IsDetected { get; set; }
		public string SubDir { get; set; }
		public bool IsFromPaste { get; set; }
		public DetectedVideoInfo DetectedVideoInfo { get; set; }
	}
}
