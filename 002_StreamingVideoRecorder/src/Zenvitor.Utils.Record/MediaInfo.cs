namespace Zenvitor.Utils.Record
{
	/// <summary>
	/// 录制完成的文件信息
	/// </summary>
	public class MediaInfo
	{
		public string FileName;
		public string SizeString;
		public string DurationString;
	}
}
