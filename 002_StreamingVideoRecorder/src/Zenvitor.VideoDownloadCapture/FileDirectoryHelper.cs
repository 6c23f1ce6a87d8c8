using System.IO;
using Zenvitor.CommUtilities;

namespace Zenvitor.VideoDownloadCapture
{
	public static class FileDirectoryHelper
	{
		/// <summary>
		/// The extension with its dot, e.g. ".mp4".
		/// </summary>
		public static string GetFileExt(string path)
		{
			return Path.GetExtension(path);
		}

		public static string GetFileTitle(string path)
		{
			return Path.GetFileNameWithoutExtension(path);
		}

		public static void GetFileDirAndName(string path, out string dir, out string name)
		{
			dir = Path.GetDirectoryName(path);
			name = Path.GetFileName(path);
		}

		public static void GetFileTitleAndExt(string name, out string title, out string ext)
		{
			title = Path.GetFileNameWithoutExtension(name);
			ext = Path.GetExtension(name);
		}

		public static void CreateDirForFilePath(string path)
		{
			var dir = Path.GetDirectoryName(path);
			if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
				Directory.CreateDirectory(dir);
		}

		public static void OpenDirectory(string dir, string fileToSelect)
		{
			FileManager.OpenFolderAndSelectFiles(dir, string.IsNullOrEmpty(fileToSelect) ? new string[0] : new[] { fileToSelect });
		}
	}
}
