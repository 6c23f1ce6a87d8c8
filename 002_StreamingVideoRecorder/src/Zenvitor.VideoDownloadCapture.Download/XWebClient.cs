using System;
using System.Net;

namespace Zenvitor.VideoDownloadCapture.Download
{
	/// <summary>
	/// 带UserAgent、Cookie、Referer、断点续传和超时的WebClient
	/// </summary>
	public class XWebClient : WebClient
	{
		public XWebClient()
		{
			RangeFrom = -1;
			Timeout = 30 * 1000;
		}

		public string UserAgent { get; set; }
		public string Cookies { get; set; }
		public string Referer { get; set; }

		/// <summary>
		/// -1 为不续传
		/// </summary>
		public long RangeFrom { get; set; }

		/// <summary>
		/// 毫秒
		/// </summary>
		public int Timeout { get; set; }

		public Uri ResponseUri { get; private set; }

		public event EventHandler<DataEventArgs<Uri>> GotResponseUri;

		protected override WebRequest GetWebRequest(Uri address)
		{
			var request = base.GetWebRequest(address);
			var http = request as HttpWebRequest;
			if (http != null)
			{
				http.Timeout = Timeout;
				http.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
				if (!string.IsNullOrEmpty(UserAgent))
					http.UserAgent = UserAgent;
				if (!string.IsNullOrEmpty(Referer))
					http.Referer = Referer;
				if (!string.IsNullOrEmpty(Cookies))
					http.Headers[HttpRequestHeader.Cookie] = Cookies;
				if (RangeFrom >= 0)
					http.AddRange(RangeFrom);
			}
			return request;
		}

		protected override WebResponse GetWebResponse(WebRequest request)
		{
			return OnResponse(base.GetWebResponse(request));
		}

		protected override WebResponse GetWebResponse(WebRequest request, IAsyncResult result)
		{
			return OnResponse(base.GetWebResponse(request, result));
		}

		WebResponse OnResponse(WebResponse response)
		{
			ResponseUri = response.ResponseUri;
			GotResponseUri?.Invoke(this, new DataEventArgs<Uri>(ResponseUri));
			return response;
		}
	}
}
