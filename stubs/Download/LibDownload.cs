// Stands in for LibDownload.dll, the maker's native capture-and-download library: HTTP(S) downloads with
// pause and resume by range, HLS through ffmpeg, and passive capture through a small HTTP proxy on 127.0.0.1
// that hands request headers to FunFilter and media responses to FunGetVideo.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Zenvitor.VideoDownloadCapture.Download
{
	public static class LibDownload
	{
		public delegate void CallbackGetVideo(VideoDownloadInformation video);
		public delegate void CallbackReportVideo(VideoDownloadStatus status);
		public delegate void CallbackRecordLog(IntPtr pLog);
		public delegate bool CallbackFilter(IntPtr pHeader);
		public delegate bool CallbackGetFileUseWebClient(IntPtr pUrl, IntPtr pPath, IntPtr pRequest,
			[MarshalAs(UnmanagedType.FunctionPtr)] CallbackReportVideo pReport);

		public class CallBackFunctions
		{
			public CallbackGetVideo FunGetVideo;
			public CallbackReportVideo FunReport;
			public CallbackRecordLog FunLog;
			public CallbackFilter FunFilter;
			public CallbackGetFileUseWebClient FunGetFileUseWebClient;
			public string LogPath;
		}

		public class VideoDownloadInformation : ICloneable, IDisposable
		{
			string url;
			public string Url
			{
				get { return url ?? RealUrl; }
				set { url = value; }
			}
			public string RealUrl;
			public string OutFile;
			public Zenvitor.Net.Video.enumProtocolType VideoType;
			public double Size;
			public string Request;
			public string Response;

			public object Clone()
			{
				return MemberwiseClone();
			}

			public void Dispose()
			{
				PauseDownload(this);
			}

			public override bool Equals(object obj)
			{
				var other = obj as VideoDownloadInformation;
				return other != null && string.Equals(Url, other.Url, StringComparison.OrdinalIgnoreCase) && string.Equals(RealUrl, other.RealUrl, StringComparison.OrdinalIgnoreCase);
			}

			public override int GetHashCode()
			{
				return (Url ?? string.Empty).ToLowerInvariant().GetHashCode();
			}
		}

		public class VideoDownloadStatus
		{
			public enum DownloadStatus { Unknown, Downloading, Stopping, Done, Fail }

			public string Url;
			public DownloadStatus Status;
			public double Size;
			public double Progress;
			public string OutFile;
		}

		static CallBackFunctions callbacks;
		static TcpListener listener;
		static readonly ConcurrentDictionary<string, Job> jobs = new ConcurrentDictionary<string, Job>(StringComparer.OrdinalIgnoreCase);
		static readonly ConcurrentDictionary<string, object> variantPlaylists = new ConcurrentDictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		static readonly string[] mediaExtensions = { ".mp4", ".m4v", ".m4a", ".flv", ".f4v", ".webm", ".mkv", ".mov", ".avi", ".wmv", ".3gp", ".mp3", ".aac", ".ogg", ".oga", ".ogv", ".wav", ".m3u8" };

		/// <summary>Port of the capture proxy (127.0.0.1) while capture runs; set the browser's HTTP proxy to it.</summary>
		public static int ProxyPort { get; private set; } = 8888;

		public static int InitDownload(CallBackFunctions functions)
		{
			callbacks = functions;
			return 0;
		}

		public static int StartFindVideo(int mode)
		{
			if (mode != 0)
				return 0;   // HTTPS pages pass through CONNECT tunnels; their headers are not readable
			lock (jobs)
			{
				if (listener != null)
					return 0;
				try
				{
					listener = new TcpListener(IPAddress.Loopback, ProxyPort);
					listener.Start();
				}
				catch (SocketException)
				{
					listener = new TcpListener(IPAddress.Loopback, 0);
					listener.Start();
				}
				ProxyPort = ((IPEndPoint)listener.LocalEndpoint).Port;
				var l = listener;
				new Thread(() => AcceptLoop(l)) { IsBackground = true, Name = "LibDownload proxy" }.Start();
			}
			return 0;
		}

		public static int StopFindVideo()
		{
			lock (jobs)
			{
				listener?.Stop();
				listener = null;
			}
			return 0;
		}

		public static bool CertIsTrustedByUser()
		{
			return false;   // no root certificate is installed here
		}

		public static void StartDownload(VideoDownloadInformation video)
		{
			if (video == null || string.IsNullOrEmpty(video.RealUrl ?? video.Url))
				return;
			var job = new Job { Video = video };
			jobs.AddOrUpdate(video.Url, job, (k, o) => { o.Cancel(); return job; });
			new Thread(job.Run) { IsBackground = true, Name = "LibDownload job" }.Start();
		}

		public static void PauseDownload(VideoDownloadInformation video)
		{
			Job job;
			if (video != null && video.Url != null && jobs.TryRemove(video.Url, out job))
				job.Cancel();
		}

		static void Report(VideoDownloadInformation v, VideoDownloadStatus.DownloadStatus status, double bytes, double progress)
		{
			callbacks?.FunReport?.Invoke(new VideoDownloadStatus
			{
				Url = v.Url,
				Status = status,
				Size = bytes / 1024.0 / 1024.0,
				Progress = progress,
				OutFile = v.OutFile
			});
		}

		static bool IsHls(VideoDownloadInformation v)
		{
			return v.VideoType == Zenvitor.Net.Video.enumProtocolType.HLS
				|| (v.RealUrl ?? v.Url).IndexOf(".m3u8", StringComparison.OrdinalIgnoreCase) >= 0;
		}

		static string Header(string block, string name)
		{
			return (block ?? string.Empty).Split('\n').Select(s => s.Trim())
				.Where(s => s.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase))
				.Select(s => s.Substring(name.Length + 1).Trim()).FirstOrDefault();
		}

		class Job
		{
			public VideoDownloadInformation Video;
			volatile bool cancelled;
			Process ffmpeg;
			HttpWebRequest request;

			public void Cancel()
			{
				cancelled = true;
				try { request?.Abort(); } catch { }
				try
				{
					if (ffmpeg != null && !ffmpeg.HasExited)
					{
						ffmpeg.StandardInput.Write("q");
						ffmpeg.StandardInput.Flush();
						if (!ffmpeg.WaitForExit(5000))
							ffmpeg.Kill();
					}
				}
				catch { }
			}

			public void Run()
			{
				var v = Video;
				try
				{
					var dir = Path.GetDirectoryName(v.OutFile);
					if (!string.IsNullOrEmpty(dir))
						Directory.CreateDirectory(dir);
					if (IsHls(v))
						RunHls(v);
					else
						RunHttp(v);
				}
				catch (Exception)
				{
					if (!cancelled)
						Report(v, VideoDownloadStatus.DownloadStatus.Fail, 0, 0);
				}
				finally
				{
					Job self;
					if (jobs.TryGetValue(v.Url, out self) && self == this)
						jobs.TryRemove(v.Url, out self);
				}
			}

			void RunHttp(VideoDownloadInformation v)
			{
				long have = File.Exists(v.OutFile) ? new FileInfo(v.OutFile).Length : 0;
				request = (HttpWebRequest)WebRequest.Create(v.RealUrl ?? v.Url);
				request.Proxy = null;
				request.UserAgent = Header(v.Request, "User-Agent");
				request.Referer = Header(v.Request, "Referer");
				var cookie = Header(v.Request, "Cookie");
				if (!string.IsNullOrEmpty(cookie))
					request.Headers[HttpRequestHeader.Cookie] = cookie;
				if (have > 0)
					request.AddRange(have);
				using (var response = (HttpWebResponse)request.GetResponse())
				{
					if (response.StatusCode != HttpStatusCode.PartialContent)
						have = 0;
					double total = response.ContentLength >= 0 ? response.ContentLength + have : v.Size;
					using (var input = response.GetResponseStream())
					using (var output = new FileStream(v.OutFile, have > 0 ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.Read))
					{
						var buffer = new byte[64 * 1024];
						int read, last = 0;
						while (!cancelled && (read = input.Read(buffer, 0, buffer.Length)) > 0)
						{
							output.Write(buffer, 0, read);
							have += read;
							if (Environment.TickCount - last >= 250)
							{
								last = Environment.TickCount;
								Report(v, VideoDownloadStatus.DownloadStatus.Downloading, total, total > 0 ? have / total : 0);
							}
						}
					}
					if (!cancelled)
						Report(v, VideoDownloadStatus.DownloadStatus.Done, have, 1);
				}
			}

			void RunHls(VideoDownloadInformation v)
			{
				var output = Path.ChangeExtension(v.OutFile, ".ts");
				var headers = string.Join("", new[] { "User-Agent", "Referer", "Cookie" }
					.Select(h => new { h, value = Header(v.Request, h) }).Where(x => !string.IsNullOrEmpty(x.value))
					.Select(x => x.h + ": " + x.value + "\r\n"));
				var psi = new ProcessStartInfo("ffmpeg")
				{
					Arguments = string.Format("-hide_banner -loglevel error -progress pipe:1 -y {0}-i \"{1}\" -c copy -f mpegts \"{2}\"",
						headers.Length > 0 ? "-headers \"" + headers.Replace("\"", "") + "\" " : "", v.RealUrl ?? v.Url, output),
					UseShellExecute = false,
					RedirectStandardInput = true,
					RedirectStandardOutput = true,
					RedirectStandardError = true,
					CreateNoWindow = true
				};
				v.OutFile = output;
				ffmpeg = Process.Start(psi);
				ffmpeg.ErrorDataReceived += (s, e) => { };
				ffmpeg.BeginErrorReadLine();
				string line;
				double bytes = 0;
				while ((line = ffmpeg.StandardOutput.ReadLine()) != null)
				{
					if (line.StartsWith("total_size=", StringComparison.Ordinal))
					{
						double.TryParse(line.Substring(11), NumberStyles.Any, CultureInfo.InvariantCulture, out bytes);
						Report(v, VideoDownloadStatus.DownloadStatus.Downloading, bytes, 0);
					}
				}
				ffmpeg.WaitForExit();
				var ok = File.Exists(output) && new FileInfo(output).Length > 0;
				if (cancelled)
					Report(v, ok ? VideoDownloadStatus.DownloadStatus.Stopping : VideoDownloadStatus.DownloadStatus.Fail, bytes, 0);
				else
					Report(v, ok && ffmpeg.ExitCode == 0 ? VideoDownloadStatus.DownloadStatus.Done : VideoDownloadStatus.DownloadStatus.Fail, bytes, 1);
			}
		}

		#region capture proxy

		static void AcceptLoop(TcpListener l)
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = l.AcceptTcpClient();
				}
				catch
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(_ => Serve(client));
			}
		}

		static string ReadHead(Stream s)
		{
			var bytes = new List<byte>();
			int b;
			while ((b = s.ReadByte()) >= 0)
			{
				bytes.Add((byte)b);
				int n = bytes.Count;
				if (n >= 4 && bytes[n - 4] == '\r' && bytes[n - 3] == '\n' && bytes[n - 2] == '\r' && bytes[n - 1] == '\n')
					break;
				if (n > 65536)
					return null;
			}
			return bytes.Count == 0 ? null : Encoding.ASCII.GetString(bytes.ToArray());
		}

		static bool Filter(string head)
		{
			var f = callbacks?.FunFilter;
			if (f == null)
				return false;
			var p = Marshal.StringToHGlobalAnsi(head.TrimEnd().Replace("\r\n", Environment.NewLine));
			try
			{
				return f(p);
			}
			catch
			{
				return false;
			}
			finally
			{
				Marshal.FreeHGlobal(p);
			}
		}

		static void Serve(TcpClient client)
		{
			using (client)
			{
				try
				{
					var cs = client.GetStream();
					var head = ReadHead(cs);
					if (head == null)
						return;
					var lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
					var first = lines[0].Split(' ');
					if (first.Length < 3)
						return;
					var handled = Filter(head);
					if (string.Equals(first[0], "CONNECT", StringComparison.OrdinalIgnoreCase))
					{
						Tunnel(cs, first[1]);
						return;
					}
					var uri = new Uri(first[1].StartsWith("/") ? "http://" + Header(head, "Host") + first[1] : first[1]);
					using (var server = new TcpClient(uri.Host, uri.Port))
					{
						var ss = server.GetStream();
						var sb = new StringBuilder();
						sb.Append(first[0]).Append(' ').Append(uri.PathAndQuery).Append(" HTTP/1.1\r\n");
						foreach (var h in lines.Skip(1).Where(h => h.Length > 0
							&& !h.StartsWith("Proxy-", StringComparison.OrdinalIgnoreCase) && !h.StartsWith("Connection:", StringComparison.OrdinalIgnoreCase)))
							sb.Append(h).Append("\r\n");
						sb.Append("Connection: close\r\n\r\n");
						var req = Encoding.ASCII.GetBytes(sb.ToString());
						ss.Write(req, 0, req.Length);
						long length;
						if (long.TryParse(Header(head, "Content-Length"), out length) && length > 0)
							Copy(cs, ss, length);
						var respHead = ReadHead(ss);
						if (respHead == null)
							return;
						var raw = Encoding.ASCII.GetBytes(respHead);
						cs.Write(raw, 0, raw.Length);
						var body = new MemoryStream();
						var isPlaylist = IsPlaylist(uri, respHead);
						CopyAll(ss, cs, isPlaylist ? body : null);
						if (!handled)
							Detect(uri, head, respHead, isPlaylist ? Encoding.UTF8.GetString(body.ToArray()) : null);
					}
				}
				catch
				{
				}
			}
		}

		static void Tunnel(NetworkStream cs, string target)
		{
			var parts = target.Split(':');
			using (var server = new TcpClient(parts[0], parts.Length > 1 ? int.Parse(parts[1]) : 443))
			{
				var ok = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
				cs.Write(ok, 0, ok.Length);
				var ss = server.GetStream();
				var up = Task.Run(() => CopyAll(cs, ss, null));
				CopyAll(ss, cs, null);
				up.Wait(1000);
			}
		}

		static void Copy(Stream from, Stream to, long count)
		{
			var buffer = new byte[16 * 1024];
			int read;
			while (count > 0 && (read = from.Read(buffer, 0, (int)Math.Min(buffer.Length, count))) > 0)
			{
				to.Write(buffer, 0, read);
				count -= read;
			}
		}

		static void CopyAll(Stream from, Stream to, Stream copy)
		{
			var buffer = new byte[64 * 1024];
			int read;
			try
			{
				while ((read = from.Read(buffer, 0, buffer.Length)) > 0)
				{
					to.Write(buffer, 0, read);
					copy?.Write(buffer, 0, read);
				}
			}
			catch
			{
			}
		}

		static bool IsPlaylist(Uri uri, string respHead)
		{
			var type = Header(respHead, "Content-Type") ?? string.Empty;
			return uri.AbsolutePath.EndsWith(".m3u8", StringComparison.OrdinalIgnoreCase) || type.IndexOf("mpegurl", StringComparison.OrdinalIgnoreCase) >= 0;
		}

		static void Detect(Uri uri, string reqHead, string respHead, string playlist)
		{
			var status = respHead.Split(' ');
			if (status.Length < 2 || (status[1] != "200" && status[1] != "206"))
				return;
			var type = (Header(respHead, "Content-Type") ?? string.Empty).ToLowerInvariant();
			var ext = Path.GetExtension(uri.AbsolutePath).ToLowerInvariant();
			Zenvitor.Net.Video.enumProtocolType videoType;
			if (playlist != null)
			{
				if (variantPlaylists.ContainsKey(uri.AbsoluteUri) || playlist.IndexOf("#EXT", StringComparison.Ordinal) < 0)
					return;
				foreach (var line in playlist.Split('\n').Select(s => s.Trim()).Where(s => s.Length > 0 && !s.StartsWith("#")))
					if (playlist.Contains("#EXT-X-STREAM-INF"))
						variantPlaylists.TryAdd(new Uri(uri, line).AbsoluteUri, null);
				videoType = Zenvitor.Net.Video.enumProtocolType.HLS;
				ext = ".m3u8";
			}
			else if (type.StartsWith("video/") || type.StartsWith("audio/") || (type.Contains("octet-stream") && mediaExtensions.Contains(ext)))
			{
				if (ext == ".ts" || type == "video/mp2t" || type.Contains("mp4") && ext == ".m4s")
					return;   // HLS/DASH segments
				videoType = ext == ".mp4" ? Zenvitor.Net.Video.enumProtocolType.HTTP_MP4 : Zenvitor.Net.Video.enumProtocolType.HTTP;
			}
			else
				return;
			double size;
			var range = Header(respHead, "Content-Range");
			if (!(range != null && double.TryParse(range.Substring(range.LastIndexOf('/') + 1), NumberStyles.Any, CultureInfo.InvariantCulture, out size))
				&& !double.TryParse(Header(respHead, "Content-Length"), NumberStyles.Any, CultureInfo.InvariantCulture, out size))
				size = 0;
			var name = Path.GetFileName(uri.AbsolutePath);
			var video = new VideoDownloadInformation
			{
				Url = uri.AbsoluteUri,
				RealUrl = uri.AbsoluteUri,
				OutFile = string.IsNullOrEmpty(Path.GetExtension(name)) ? name + (ext.Length > 0 ? ext : ".mp4") : name,
				VideoType = videoType,
				Size = playlist != null ? 0 : size,
				Request = reqHead.TrimEnd(),
				Response = respHead.TrimEnd()
			};
			ThreadPool.QueueUserWorkItem(_ =>
			{
				try { callbacks?.FunGetVideo?.Invoke(video); } catch { }
			});
		}

		#endregion
	}
}
