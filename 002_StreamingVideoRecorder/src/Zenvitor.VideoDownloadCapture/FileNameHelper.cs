using System;
using System.IO;
using System.Linq;

namespace Zenvitor.VideoDownloadCapture
{
	/// <summary>
	/// 文件命名规则
	/// </summary>
	public enum FileNameRule
	{
		Datetime,
	}

	public static class FileNameHelper
	{
		/// <summary>
		/// 文件名中不允许的字符
		/// </summary>
		public static readonly string FileNameErrorChars = new string(Path.GetInvalidFileNameChars().Union("\\/:*?\"<>|").ToArray());

		public static string RemoveErrorChars(string s)
		{
			if (string.IsNullOrEmpty(s))
				return string.Empty;
			return new string(s.Where(c => FileNameErrorChars.IndexOf(c) == -1).ToArray()).Trim();
		}

		public static string GetFileNameFromTime(DateTimeOffset time, bool withMilliseconds)
		{
			return time.ToString(withMilliseconds ? "yyyyMMdd_HHmmss_fff" : "yyyyMMdd_HHmmss");
		}

		public static string GenerateFileName(FileNameRule rule)
		{
			return GetFileNameFromTime(DateTimeOffset.Now, false);
		}
	}
}
