namespace Zenvitor.VideoDownloadCapture.Download
{
	/// <summary>
	///     下载方式
	/// </summary>
	public enum DownloadMode
	{
		None,
		Active,
		Multithreaded,
	}
}
