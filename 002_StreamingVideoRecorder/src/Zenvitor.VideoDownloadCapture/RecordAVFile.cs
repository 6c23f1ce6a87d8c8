using System.IO;
using Newtonsoft.Json;

namespace Zenvitor.VideoDownloadCapture
{
	/// <summary>
	/// 录制列表中的一个文件
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class RecordAVFile
	{
		[JsonProperty]
		public string FullPath { get; set; }

		[JsonProperty]
		public string Size { get; set; }

		[JsonProperty]
		public string Duration { get; set; }

		public bool CanOperate { get; set; }

		public RecordAVFile(string fullPath)
		{
			FullPath = fullPath;
			Size = "";
			Duration = "";
			CanOperate = true;
		}

		public string FileName
		{
			get { return string.IsNullOrEmpty(FullPath) ? "" : Path.GetFileName(FullPath); }
		}

		public string FileTitle
		{
			get { return string.IsNullOrEmpty(FullPath) ? "" : Path.GetFileNameWithoutExtension(FullPath); }
		}

		public string FileExt
		{
			get { return string.IsNullOrEmpty(FullPath) ? "" : Path.GetExtension(FullPath).TrimStart('.'); }
		}

		public string Directory
		{
			get { return string.IsNullOrEmpty(FullPath) ? "" : Path.GetDirectoryName(FullPath); }
		}

		public bool Exists
		{
			get { return File.Exists(FullPath); }
		}
	}
}
