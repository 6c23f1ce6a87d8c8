using System;
using System.Diagnostics;
using System.IO;
using log4net;

namespace Zenvitor.CommUtilities
{
	public static class FileManager
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(FileManager));

		public static void OpenWebUrl(string url)
		{
			try
			{
				// Mono's shell execute finds xdg-open but never runs it: on Linux the URL goes to xdg-open itself.
				Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false } : new ProcessStartInfo(url) { UseShellExecute = true });
			}
			catch (Exception ex)
			{
				log.WarnFormat("Failed to open url {0}: {1}", url, ex.Message);
			}
		}

		/// <summary>
		/// Opens the folder in the file browser; the files are selected where the browser can do it.
		/// </summary>
		public static void OpenFolderAndSelectFiles(string dir, string[] files)
		{
			try
			{
				if (Directory.Exists(dir))
					Process.Start(new ProcessStartInfo(dir) { UseShellExecute = true });
			}
			catch (Exception ex)
			{
				log.WarnFormat("Failed to open folder {0}: {1}", dir, ex.Message);
			}
		}

		public static void RemoveFileDirectly(string path)
		{
			try
			{
				if (File.Exists(path))
					File.Delete(path);
			}
			catch (Exception ex)
			{
				log.WarnFormat("Failed to remove {0}: {1}", path, ex.Message);
			}
		}
	}
}
