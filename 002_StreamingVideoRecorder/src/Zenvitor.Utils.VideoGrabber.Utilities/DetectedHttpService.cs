using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Zenvitor.Net.Video;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Download;

namespace Zenvitor.Utils.VideoGrabber.Utilities
{
	/// <summary>
	/// 处理捕获到的HTTP视频：丢弃分片，交给站点处理器或加入被动下载
	/// </summary>
	public static class DetectedHttpService
	{
		static readonly string[] segmentExtensions = { ".ts", ".m4s", ".f4f" };

		public static void Process(LibDownload.VideoDownloadInformation video, string realUrl, NameValueCollection req, NameValueCollection resp)
		{
			if (video == null || string.IsNullOrEmpty(video.Url))
				return;
			var url = realUrl ?? video.RealUrl ?? video.Url;
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
				return;
			if (segmentExtensions.Contains(Path.GetExtension(uri.AbsolutePath).ToLowerInvariant()))
				return;

			var info = new DetectedVideoInfo
			{
				Url = url,
				UserAgent = req?["User-Agent"] ?? string.Empty,
				Cookie = req?["Cookie"] ?? string.Empty,
				Referer = req?["Referer"] ?? string.Empty,
				VideoType = video.VideoType,
				SuggestedExtensionName = Path.GetExtension(video.OutFile ?? string.Empty).TrimStart('.'),
				NeedSpideAgain = false
			};
			if (DownloadFiltersInner.Handle(video.OutFile, info.Referer, info) != null)
				return;
			VDCMainForm.DownloadPassive(video);
		}

		/// <summary>
		/// 处理HTTPS中过滤出的清单地址（m3u8、f4m）
		/// </summary>
		public static void Process(bool isManifest, string url, NameValueCollection req, NameValueCollection resp)
		{
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
				return;
			var ext = Path.GetExtension(uri.AbsolutePath).ToLowerInvariant();
			Process(new LibDownload.VideoDownloadInformation
			{
				Url = url,
				RealUrl = url,
				OutFile = Path.GetFileName(uri.AbsolutePath),
				VideoType = !isManifest ? enumProtocolType.HTTP : ext == ".f4m" ? enumProtocolType.HDS : enumProtocolType.HLS
			}, url, req, resp);
		}
	}
}
