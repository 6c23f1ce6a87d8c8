using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;
using Zenvitor.VideoDownloadCapture.Download;

namespace Tests.Download
{
	// Serves media files on 127.0.0.1 with Range requests, optionally slowly (bytes per 50 ms).
	sealed class MediaServer : IDisposable
	{
		readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		public readonly ConcurrentDictionary<string, byte[]> Files = new ConcurrentDictionary<string, byte[]>();
		public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();
		public int Slow;
		public bool Plain;   // 200 with the whole file: no length, no ranges

		public MediaServer()
		{
			listener.Start();
			new Thread(() => { try { while (true) { var c = listener.AcceptTcpClient(); ThreadPool.QueueUserWorkItem(_ => Serve(c)); } } catch (Exception) { } }) { IsBackground = true }.Start();
		}

		public string Url => "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;

		void Serve(TcpClient client)
		{
			using (client)
			using (var s = client.GetStream())
				try
				{
					var head = new StringBuilder();
					for (int b; !head.ToString().EndsWith("\r\n\r\n") && (b = s.ReadByte()) >= 0;)
						head.Append((char)b);
					var lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
					var path = new Uri(new Uri(Url), lines[0].Split(' ')[1]).AbsolutePath;
					var range = lines.FirstOrDefault(l => l.StartsWith("Range:", StringComparison.OrdinalIgnoreCase));
					Requests.Enqueue(path + (range != null ? " " + range.Substring(6).Trim() : ""));
					byte[] body;
					if (!Files.TryGetValue(path, out body))
					{
						var nf = Encoding.ASCII.GetBytes("HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
						s.Write(nf, 0, nf.Length);
						return;
					}
					if (Plain)
						range = null;
					long from = range != null ? long.Parse(range.Split('=')[1].Split('-')[0]) : 0;
					var ext = Path.GetExtension(path);
					var type = ext == ".m3u8" ? "application/vnd.apple.mpegurl" : ext == ".ts" ? "video/mp2t" : ext == ".html" ? "text/html" : "video/mp4";
					var h = Encoding.ASCII.GetBytes((range != null ? "HTTP/1.1 206 Partial Content\r\nContent-Range: bytes " + from + "-" + (body.Length - 1) + "/" + body.Length + "\r\n" : "HTTP/1.1 200 OK\r\n")
						+ "Content-Type: " + type + (Plain ? "" : "\r\nAccept-Ranges: bytes\r\nContent-Length: " + (body.Length - from)) + "\r\nConnection: close\r\n\r\n");
					s.Write(h, 0, h.Length);
					if (lines[0].StartsWith("HEAD"))
						return;
					for (long at = from; at < body.Length;)
					{
						int n = (int)Math.Min(Slow > 0 ? Slow : body.Length, body.Length - at);
						s.Write(body, (int)at, n);
						at += n;
						if (Slow > 0)
							Thread.Sleep(50);
					}
				}
				catch (Exception)
				{
				}
		}

		public void Dispose() => listener.Stop();
	}

	static class DownloadEngineEnv
	{
		// A short test clip made by ffmpeg (testsrc + sine).
		public static byte[] Clip(double seconds = 1)
		{
			var file = Path.Combine(Path.GetTempPath(), "i5a-" + Guid.NewGuid().ToString("N") + ".mp4");
			var p = Process.Start(new ProcessStartInfo("ffmpeg", "-v error -f lavfi -i testsrc=size=64x48:rate=10 -f lavfi -i sine -t " + seconds.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ " -c:v mpeg4 -c:a aac -y \"" + file + "\"") { UseShellExecute = false });
			p.WaitForExit();
			var bytes = File.ReadAllBytes(file);
			File.Delete(file);
			return bytes;
		}

		// An HLS playlist of 1 s segments (2 s in all) served as <name>.m3u8 beside its segments.
		public static void Hls(MediaServer server, string name)
		{
			var dir = Path.Combine(Path.GetTempPath(), "i5a-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			Process.Start(new ProcessStartInfo("ffmpeg", "-v error -f lavfi -i testsrc=size=64x48:rate=10 -f lavfi -i sine -t 2 -c:v mpeg2video -c:a mp2 -f hls -hls_time 1 -hls_list_size 0 -hls_segment_filename \"" + dir + "/" + name + "%d.ts\" \"" + dir + "/" + name + ".m3u8\"") { UseShellExecute = false }).WaitForExit();
			foreach (var f in Directory.GetFiles(dir))
				server.Files["/" + Path.GetFileName(f)] = File.ReadAllBytes(f);
			Directory.Delete(dir, true);
		}

		// A browser whose HTTP proxy is the capture proxy fetches url; gives the bytes of the body, -1 when it failed.
		public static long Browse(string url)
		{
			try
			{
				using (var c = new TcpClient("127.0.0.1", LibDownload.ProxyPort))
				using (var s = c.GetStream())
				{
					var req = Encoding.ASCII.GetBytes("GET " + url + " HTTP/1.1\r\nHost: " + new Uri(url).Authority + "\r\nUser-Agent: test-browser\r\nConnection: close\r\n\r\n");
					s.Write(req, 0, req.Length);
					var all = new MemoryStream();
					s.CopyTo(all);
					var text = Encoding.ASCII.GetString(all.ToArray());
					return text.StartsWith("HTTP/1.1 200") ? all.Length - text.IndexOf("\r\n\r\n") - 4 : -1;
				}
			}
			catch (SocketException)
			{
				return -1;
			}
		}

		// The kinds of the streams of a media file ("audio", "audio,video").
		public static string Probe(string file)
		{
			var p = Process.Start(new ProcessStartInfo("ffprobe", "-v error -show_entries stream=codec_type -of default=nw=1:nk=1 \"" + file + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			var text = string.Join(",", p.StandardOutput.ReadToEnd().Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).Distinct().OrderBy(l => l));
			p.WaitForExit();
			return text;
		}

		// The helper beside the settings folder, as Lib001Env puts it (the runner's folder is not the program's).
		public static void Helper()
		{
			string helper = Path.Combine(Directory.GetParent(Zenvitor.CommUtilities.Config.UserAppDataPath).FullName, "ZenvitorVideoHelper.dll");
			if (!File.Exists(helper))
				File.Copy(Path.Combine(Path.GetDirectoryName(typeof(DownloadEngineEnv).Assembly.Location), "ZenvitorVideoHelper.dll"), helper);
		}

		public static DownloadTabPage Page(AppFixture app) => app.Run(() => AppFixture.Descendants(app.Main).OfType<DownloadTabPage>().Single());

		public static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

		public static IList<VideoDownloader> List(DownloadTabPage page, string name = "downloadingVideos") => Field<IList<VideoDownloader>>(page, name);

		static readonly Type settings = typeof(DownloadTabPage).Assembly.GetType("Zenvitor.VideoDownloadCapture.AppSettings");

		// Sets an AppSettings property; returns the old value.
		public static object Setting(string name, object value)
		{
			var p = settings.GetProperty(name);
			var old = p.GetValue(null);
			p.SetValue(null, value);
			return old;
		}

		// Starts a handler of the page (as its button would) on the UI thread without waiting.
		public static void Click(AppFixture app, object target, string handler) =>
			app.Begin(() => target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { target, EventArgs.Empty }));

		// The user closes the trial reminder with its close button.
		public static void DismissTrial(AppFixture app)
		{
			var form = app.WaitForm<RegisterBaseForm>();
			app.Run(() => form.GetType().GetMethod("OnCloseButtonClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null));
			app.Wait(() => !form.Visible);
		}

		// The text of the open message box; the user answers it with its first (OK/Yes) or second (No) button.
		public static string Answer(AppFixture app, bool yes = true)
		{
			var box = app.WaitForm<MessageBoxForm>(20);
			var text = app.Run(() => Field<Label>(box, "lblMessage").Text);
			Click(app, box, yes ? "btnOk_Click" : "btnCancel_Click");
			app.Wait(() => !box.Visible);
			return text;
		}

		public static void Paste(AppFixture app, DownloadTabPage page, string text)
		{
			app.Run(() => Clipboard.SetText(text));
			Click(app, page, "btnPasteDownload_RegionClick");
			DismissTrial(app);
		}

		public static VideoDownloader Row(AppFixture app, DownloadTabPage page, string url, int seconds = 20) =>
			app.Wait(() => List(page).Concat(List(page, "completedVideos")).FirstOrDefault(d => d.Url == url), seconds);

		// Waits until d is in the Completed list; gives its file.
		public static string Completed(AppFixture app, DownloadTabPage page, VideoDownloader d, int seconds = 30)
		{
			for (var end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end && !app.Run(() => List(page, "completedVideos").Contains(d)) && d.Status != Zenvitor.VideoDownloadCapture.Download.DownloadStatus.Failed;)
				Thread.Sleep(100);
			Assert.True(d.Status == Zenvitor.VideoDownloadCapture.Download.DownloadStatus.Done, d.Status + ": " + string.Join("\n", d.DownloadLogs.Select(l => l.Value)));
			Assert.True(File.Exists(d.OutFile), d.OutFile);
			return d.OutFile;
		}

		// Takes the downloader out of the lists (as the program's delete does), file kept.
		public static void Remove(AppFixture app, DownloadTabPage page, VideoDownloader d) => app.Run(() =>
		{
			d.Stop(false);
			List(page).Remove(d);
			List(page, "completedVideos").Remove(d);
		});
	}
}
