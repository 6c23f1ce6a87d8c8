using System;
using System.IO;
using log4net;

namespace Zenvitor.VideoDownloadCapture
{
	public static class RecordIO
	{
		static readonly ILog log = LogManager.GetLogger(typeof(RecordIO));

		/// <summary>
		/// 重命名录制文件（同一文件夹内），成功时更新 file 的路径
		/// </summary>
		public static bool RenameFile(RecordAVFile file, string newFileNameWithExt, ref bool nameAlreadyExist)
		{
			string newPath = Path.Combine(file.Directory, newFileNameWithExt);
			if (newPath == file.FullPath)
				return true;

			if (File.Exists(newPath))
			{
				nameAlreadyExist = true;
				return false;
			}

			try
			{
				File.Move(file.FullPath, newPath);
				file.FullPath = newPath;
				return true;
			}
			catch (Exception ex)
			{
				log.ErrorFormat("Failed to rename {0} to {1}, {2}.", file.FullPath, newPath, ex.Message);
				return false;
			}
		}
	}
}
