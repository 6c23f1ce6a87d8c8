using System;
using System.IO;

namespace Zenvitor.VideoDownloadCapture.Download
{
	public static class DownloadIO
	{
		/// <summary>
		/// 重命名已下载的文件，新文件已存在时返回false并置fileExist
		/// </summary>
		public static bool RenameFile(VideoDownloader downloader, string newFileName, ref bool fileExist)
		{
			fileExist = false;
			if (downloader == null || string.IsNullOrEmpty(newFileName) || !File.Exists(downloader.OutFile))
				return false;
			var newPath = Path.Combine(Path.GetDirectoryName(downloader.OutFile), newFileName);
			if (string.Equals(newPath, downloader.OutFile, StringComparison.Ordinal))
				return false;
			if (File.Exists(newPath))
			{
				fileExist = true;
				return false;
			}
			try
			{
				File.Move(downloader.OutFile, newPath);
			}
			catch
			{
				return false;
			}
			downloader.OutFile = newPath;
			downloader.FileName = newFileName;
			return true;
		}
	}
}
