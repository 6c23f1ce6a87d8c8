namespace Zenvitor.VideoDownloadCapture.Download
{
	/// <summary>
	/// 下载任务预设参数
	/// </summary>
	public class DwonloaderPresetParams
	{
		public string PreferedFileTitle { get; set; }
		public string SubDir { get; set; }
	}
}
