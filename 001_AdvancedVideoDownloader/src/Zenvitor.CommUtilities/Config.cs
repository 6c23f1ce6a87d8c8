using System;
using System.IO;
using System.Windows.Forms;

namespace Zenvitor.CommUtilities
{
	public static class Config
	{
		// Sites the library fetches from; each may be pointed elsewhere (for example a stand-in on 127.0.0.1).
		public static string YouTubeHost = "https://www.youtube.com";

		public static string GoogleApiHost = "https://www.googleapis.com";

		public static string SupportHost = "https://support.vendor.example";

		public static string SupportServiceHost = "https://support.vendor-service.example";

		public static string SupportApiHost = "https://support.example";

		public static string YouTubeApiKey = string.Empty;

		public static string UserAppDataPath
		{
			get
			{
				return CreateDir(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Zenvitor", Application.ProductName));
			}
		}

		public static string CacheDir
		{
			get
			{
				return CreateDir(Path.Combine(UserAppDataPath, "Cache"));
			}
		}

		public static string TempDir
		{
			get
			{
				return CreateDir(Path.Combine(Path.GetTempPath(), "Zenvitor"));
			}
		}

		// The address to fetch instead of url: its site replaced by the setting for that site.
		internal static Uri MapHost(Uri url)
		{
			foreach (string[] site in new[] { new[] { "https://www.youtube.com", YouTubeHost }, new[] { "https://www.googleapis.com", GoogleApiHost }, new[] { "https://support.vendor.example", SupportHost }, new[] { "https://support.vendor-service.example", SupportServiceHost }, new[] { "https://support.example", SupportApiHost } })
			{
				if (url.AbsoluteUri.StartsWith(site[0] + "/", StringComparison.OrdinalIgnoreCase))
				{
					return new Uri(site[1] + url.AbsoluteUri.Substring(site[0].Length));
				}
			}
			return url;
		}

		private static string CreateDir(string path)
		{
			Directory.CreateDirectory(path);
			return path;
		}
	}
}
