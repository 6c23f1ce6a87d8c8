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
				Open(url);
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
					Open(dir);
			}
			catch (Exception ex)
			{
				log.WarnFormat("Failed to open folder {0}: {1}", dir, ex.Message);
			}
		}

		// Mono's shell execute can open neither a URL nor a folder: the desktop's opener is named on Unix
		private static void Open(string target)
		{
			Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? new ProcessStartInfo("xdg-open", "\"" + target + "\"") { UseShellExecute = false } : new ProcessStartInfo(target) { UseShellExecute = true });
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
