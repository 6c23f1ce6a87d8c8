using System;
using iTunesLib;
using log4net;
using Zenvitor.iTunes;
using Zenvitor.Media.FFMpeg;

namespace Zenvitor.VideoDownloadCapture
{
	/// <summary>
	/// Talks to the iTunes program.
	/// </summary>
	public static class iTunes
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(iTunes));

		public static bool IsAvailable()
		{
			return Connect() != null;
		}

		public static iTunesInfo GetInfo()
		{
			var app = Connect();
			return app == null ? null : new iTunesInfo { Version = app.Version };
		}

		/// <summary>
		/// Adds the file to the iTunes library.
		/// </summary>
		public static bool AddFile(string path)
		{
			var app = Connect();
			try
			{
				return app != null && app.AddFile(path, CommonClass.GetMediaDuration(path));
			}
			catch (Exception ex)
			{
				log.ErrorFormat("Failed to add file to iTunes, {0}, {1}.", path, ex.Message);
				return false;
			}
		}

		private static iTunesApp Connect()
		{
			try
			{
				return new iTunesApp();
			}
			catch (Exception ex)
			{
				log.WarnFormat("iTunes is not available: {0}.", ex.Message);
				return null;
			}
		}
	}
}
