using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;

namespace Zenvitor.CommUtilities
{
	public class EasyHttp
	{
		public delegate void ProgressChangedDelegate(object sender, ProgressChangedEventArgs e);

		public delegate void CompletedDelegate(object sender, CompletedEventArgs e);

		public class Response
		{
			public string Html { get; internal set; }
		}

		public class ProgressChangedEventArgs : EventArgs
		{
		}

		public class CompletedEventArgs : EventArgs
		{
			public Exception Error { get; internal set; }

			public string FileName { get; internal set; }
		}

		public EasyHttp()
		{
		}

		public static Response Get(string url)
		{
			Response response = new Response { Html = string.Empty };
			try
			{
				using (WebClient client = new WebClient())
				{
					client.Encoding = Encoding.UTF8;
					response.Html = client.DownloadString(Config.MapHost(new Uri(url)));
				}
			}
			catch (Exception)
			{
			}
			return response;
		}

		public void DownloadFileAsync(string url, ProgressChangedDelegate onProgress, CompletedDelegate onCompleted, bool overwrite, string saveFileName, bool resume, object userState)
		{
			if (overwrite && File.Exists(saveFileName))
			{
				File.Delete(saveFileName);
			}
			WebClient client = new WebClient();
			client.DownloadProgressChanged += (s, e) =>
			{
				if (onProgress != null)
				{
					onProgress(this, new ProgressChangedEventArgs());
				}
			};
			client.DownloadFileCompleted += (s, e) =>
			{
				client.Dispose();
				if (onCompleted != null)
				{
					onCompleted(this, new CompletedEventArgs { Error = e.Error, FileName = saveFileName });
				}
			};
			client.DownloadFileAsync(Config.MapHost(new Uri(url)), saveFileName, userState);
		}
	}
}
