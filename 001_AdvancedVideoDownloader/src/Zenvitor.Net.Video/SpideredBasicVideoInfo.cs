namespace Zenvitor.Net.Video
{
	public class SpideredBasicVideoInfo
	{
		public string VideoID { get; set; } = string.Empty;

		public string Title { get; set; } = string.Empty;

		public string FormatName { get; set; } = string.Empty;

		public string FormatID { get; set; } = string.Empty;

		public string FormatNote { get; set; } = string.Empty;

		public string VideoUrl { get; set; } = string.Empty;

		public string WebpageUrl { get; set; } = string.Empty;

		public string ExtensionName { get; set; } = string.Empty;

		public string PlayPath { get; set; } = string.Empty;

		public string HttpHeaderUserAgent { get; set; } = string.Empty;

		public string HttpHeaderCookie { get; set; } = string.Empty;

		public string HttpHeaderReferer { get; set; } = string.Empty;

		public long FileSize { get; set; }

		public double Duration { get; set; }

		public int Width { get; set; }

		public int Height { get; set; }

		public double AudioBitrate { get; set; }

		public string VideoCodec { get; set; } = string.Empty;

		public string AudioCodec { get; set; } = string.Empty;

		public enumProtocolType ProtocolType { get; set; } = enumProtocolType.HTTP;
	}

	public class SpideredVideoFormatItem : SpideredBasicVideoInfo
	{
	}

	public class SpideredVideoSegmentItem : SpideredBasicVideoInfo
	{
		public SpideredVideoFormatItem[] Formats { get; set; }
	}

	public class SpideredVideoQualityInfo
	{
		public SpideredBasicVideoInfo[] Items { get; set; }

		public bool IsDash { get; set; }
	}

	public class SpiderVideoAuthenticationInfo
	{
		public string Domain { get; set; } = string.Empty;

		public string UserName { get; set; } = string.Empty;

		public string UserPassword { get; set; } = string.Empty;

		public string Viewpassword { get; set; } = string.Empty;
	}

	public class PlaylistVideoInfo
	{
		public string ErrorMessage { get; set; } = string.Empty;

		public string Title { get; set; } = string.Empty;

		public int TotalCount { get; set; }

		public int CountPerPage { get; set; }

		public int CurrentPage { get; set; }

		public System.Collections.Generic.Dictionary<string, string>[] Items { get; set; }
	}
}
