using System;
using System.Linq;

namespace Zenvitor.Net.Video
{
	public class SpideredVideoInfo : SpideredBasicVideoInfo
	{
		public SpideredVideoFormatItem[] Formats { get; set; }

		public SpideredVideoSegmentItem[] Segments { get; set; }

		public string ErrorMessage { get; set; } = string.Empty;

		public string Thumbnail { get; set; } = string.Empty;

		public string SuggestedName { get; set; } = string.Empty;

		public string DownloadHelperOutput { get; set; } = string.Empty;

		public string Host { get; set; } = string.Empty;

		public bool IsAutoTitle { get; private set; }

		// Fills what the helper left out at the top level from its best format, and makes up a title when there is none.
		public void CheckData()
		{
			SpideredVideoFormatItem best = Formats == null ? null : Formats.LastOrDefault(f => !string.IsNullOrEmpty(f.VideoUrl));
			if (string.IsNullOrEmpty(VideoUrl) && best != null)
			{
				VideoUrl = best.VideoUrl;
				ExtensionName = best.ExtensionName;
				FormatID = best.FormatID;
				FormatName = best.FormatName;
				FormatNote = best.FormatNote;
				FileSize = best.FileSize;
				Width = best.Width;
				Height = best.Height;
				VideoCodec = best.VideoCodec;
				AudioCodec = best.AudioCodec;
				ProtocolType = best.ProtocolType;
				HttpHeaderUserAgent = best.HttpHeaderUserAgent;
				HttpHeaderCookie = best.HttpHeaderCookie;
				HttpHeaderReferer = best.HttpHeaderReferer;
			}
			if (string.IsNullOrEmpty(Host) && Uri.IsWellFormedUriString(WebpageUrl, UriKind.Absolute))
			{
				Host = new Uri(WebpageUrl).Host.ToLower().Replace("www.", "");
			}
			IsAutoTitle = string.IsNullOrWhiteSpace(Title);
			if (IsAutoTitle)
			{
				Title = !string.IsNullOrEmpty(VideoID) ? VideoID : string.Format("{0} {1:yyyyMMddHHmmss}", string.IsNullOrEmpty(Host) ? "video" : Host, DateTime.Now);
			}
		}

		// The formats to download for a quality: one format with sound, or a video-only and an audio-only format (DASH).
		public SpideredVideoQualityInfo GetVideoQualityInfo(enumVideoQuality quality)
		{
			SpideredBasicVideoInfo[] formats = (Formats ?? new SpideredVideoFormatItem[0]).Where(f => f.ProtocolType == enumProtocolType.HTTP && !string.IsNullOrEmpty(f.VideoUrl) && !string.Equals(f.ExtensionName, "unknown_video", StringComparison.OrdinalIgnoreCase)).ToArray();
			SpideredBasicVideoInfo[] whole = formats.Where(f => string.IsNullOrEmpty(f.VideoCodec) == string.IsNullOrEmpty(f.AudioCodec)).ToArray();
			SpideredBasicVideoInfo[] videos = formats.Where(f => !string.IsNullOrEmpty(f.VideoCodec) && string.IsNullOrEmpty(f.AudioCodec)).ToArray();
			SpideredBasicVideoInfo audio = GetBestAudio(formats, null);
			if (whole.Length > 0)
			{
				return new SpideredVideoQualityInfo { Items = new[] { PickQuality(whole, quality) }, IsDash = false };
			}
			if (videos.Length > 0 && audio != null)
			{
				return new SpideredVideoQualityInfo { Items = new[] { PickQuality(videos, quality), audio }, IsDash = true };
			}
			return null;
		}

		public SpideredBasicVideoInfo GetYouTubeDashAudioItem(string ext)
		{
			string audioExt = string.Equals(ext, "mp4", StringComparison.OrdinalIgnoreCase) ? "m4a" : ext;
			return GetBestAudio(Formats, audioExt) ?? GetBestAudio(Formats, null);
		}

		public SpideredBasicVideoInfo GetFaceBookDashAudioItem()
		{
			return GetBestAudio(Formats, null);
		}

		private static SpideredBasicVideoInfo GetBestAudio(SpideredBasicVideoInfo[] formats, string ext)
		{
			return (formats ?? new SpideredBasicVideoInfo[0]).Where(f => !string.IsNullOrEmpty(f.VideoUrl) && !string.IsNullOrEmpty(f.AudioCodec) && string.IsNullOrEmpty(f.VideoCodec) && (ext == null || string.Equals(f.ExtensionName, ext, StringComparison.OrdinalIgnoreCase))).OrderBy(f => f.AudioBitrate).LastOrDefault();
		}

		private static SpideredBasicVideoInfo PickQuality(SpideredBasicVideoInfo[] formats, enumVideoQuality quality)
		{
			SpideredBasicVideoInfo[] sorted = formats.OrderBy(f => f.Height).ThenBy(f => f.FileSize).ToArray();
			return sorted[(int)Math.Round((double)quality / (double)enumVideoQuality.Highest * (sorted.Length - 1))];
		}
	}
}
