using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Zenvitor.Net.Video;

namespace Zenvitor.VideoDownloadCapture.Download
{
	/// <summary>
	/// 下载环境：列表保存与加载、默认设置、站点判断
	/// </summary>
	public static class DownloadEnv
	{
		static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(DownloadEnv));
		static readonly object saveMutex = new object();
		static readonly string[] mediaExtensions = { ".mp4", ".m4v", ".flv", ".f4v", ".webm", ".mkv", ".mov", ".avi", ".wmv", ".3gp", ".mp3", ".m4a", ".m3u8", ".f4m" };
		public enum ListType
		{
			Downlading,
			Completed,
			Trash,
		}

		public static string DefaultOutputDirectory
		{
			get
			{
				var videos = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
				if (string.IsNullOrEmpty(videos))
					videos = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				return Path.Combine(videos, App.Name);
			}
		}

		public static enumVideoQuality DefaultVideoQuality
		{
			get { return (enumVideoQuality)AppSettings.DownloadVideoQuality; }
		}

		/// <summary>
		/// 排除的扩展名（".swf" 形式）
		/// </summary>
		public static IEnumerable<string> ExcludeFileExtentions
		{
			get
			{
				return (AppSettings.DownloadExtensionFilter ?? string.Empty).Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries)
					.Select(s => "." + s.Trim().TrimStart('.'));
			}
		}

		static string GetListFile(ListType type)
		{
			return Path.Combine(AppSettings.UserAppDataPath, "Download" + type + ".xml");
		}

		public static void SaveStatus(ICollection<VideoDownloader> list, ListType type)
		{
			lock (saveMutex)
			{
				try
				{
					var root = new XElement("Downloaders", list.ToArray().Where(d => d != null).Select(d => d.ToXml()).Where(x => x != null));
					Directory.CreateDirectory(AppSettings.UserAppDataPath);
					root.Save(GetListFile(type));
				}
				catch (Exception ex)
				{
					log.ErrorFormat("Error in saving {0} list: {1}.", type, ex.Message);
				}
			}
		}

		public static void LoadStatus(ICollection<VideoDownloader> list, ListType type)
		{
			lock (saveMutex)
			{
				var file = GetListFile(type);
				if (!File.Exists(file))
					return;
				try
				{
					foreach (var element in XElement.Load(file).Elements())
					{
						var mode = element.Attribute("Mode")?.Value;
						VideoDownloader downloader = mode == "1" ? (VideoDownloader)VideoDownloaderActive.LoadFromXml(element, log)
							: mode == "-1" ? VideoDownloaderPassive.LoadFromXml(element, log) : null;
						if (downloader != null)
							list.Add(downloader);
					}
				}
				catch (Exception ex)
				{
					log.ErrorFormat("Error in loading {0} list: {1}.", type, ex.Message);
				}
			}
		}

		static string GetHost(string url)
		{
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
				return null;
			var host = uri.Host.ToLowerInvariant();
			return host.StartsWith("www.") ? host.Substring(4) : host;
		}

		static bool HostMatches(string host, string site)
		{
			site = site.Trim().ToLowerInvariant();
			if (site.StartsWith("www."))
				site = site.Substring(4);
			return site.Length > 0 && (host == site || host.EndsWith("." + site));
		}

		/// <summary>
		/// 支持的站点（VideoSpider.SupportedSites）或直接的媒体文件链接
		/// </summary>
		public static bool IsSupportedSiteUrl(string url)
		{
			var host = GetHost(url);
			if (host == null)
				return false;
			if (mediaExtensions.Contains(Path.GetExtension(new Uri(url).AbsolutePath).ToLowerInvariant()))
				return true;
			string[] sites = null;
			try
			{
				sites = VideoSpider.SupportedSites;
			}
			catch (Exception ex)
			{
				log.Error("Error in getting supported sites: " + ex.Message);
			}
			return sites != null && sites.Any(site => site != null && HostMatches(host, site));
		}

		/// <summary>
		/// 不提供下载的站点（受版权保护的流媒体）
		/// </summary>
		public static bool IsExcludedSiteUrl(string url)
		{
			// no site is named as excluded in the product's files
			return false;
		}
	}
}
