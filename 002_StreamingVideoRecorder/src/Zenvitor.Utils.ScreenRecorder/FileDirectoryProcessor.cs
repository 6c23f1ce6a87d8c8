using System;
using System.IO;
using System.Windows.Forms;
using Zenvitor.VideoDownloadCapture;

namespace Zenvitor.Utils.ScreenRecorder
{
	public static class FileDirectoryProcessor
	{
		public static string DefaultOutputDirectory
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Application.CompanyName, Application.ProductName, "Record"); }
		}

		/// <summary>
		/// 路径所在的磁盘（挂载点）是否存在
		/// </summary>
		public static bool DriveOfPathExist(string path)
		{
			try
			{
				return !string.IsNullOrEmpty(path) && Directory.Exists(Path.GetPathRoot(Path.GetFullPath(path)));
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static void GetFileTitleAndExt(string path, out string title, out string ext)
		{
			title = Path.GetFileNameWithoutExtension(path);
			ext = Path.GetExtension(path).TrimStart('.');
		}

		public static void OpenDirectory(string dir, string fileToSelect)
		{
			FileDirectoryHelper.OpenDirectory(dir, fileToSelect);
		}
	}
}
