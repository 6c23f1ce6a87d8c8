using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;
using Zenvitor.VideoDownloadCapture.Download;
using static Tests.Download.DownloadEngineEnv;

namespace Tests.Download
{
	// The Download tab's jobs, through the page inside the running program's main window; media served on 127.0.0.1.
	[Collection("App")]
	public class DownloadEngineTests : IDisposable
	{
		readonly AppFixture app;
		readonly DownloadTabPage page;
		readonly string outDir = Path.Combine(TestHome.Path, "Downloads");
		readonly object oldDir;

		public DownloadEngineTests(AppFixture app)
		{
			this.app = app;
			page = Page(app);
			Helper();
			oldDir = Setting("DownloadOutputDir", outDir);
		}

		public void Dispose() => Setting("DownloadOutputDir", oldDir);

		[Fact]
		public void PasteUrl_DownloadsWithProgress_ThenCompleted_InvalidAndSecondInTrialRefused()
		{
			using (var server = new MediaServer { Slow = 300 })
			{
				server.Files["/job1.mp4"] = Clip(seconds: 2);
				string url = server.Url + "/job1.mp4";

				Paste(app, page, "no url here");
				Assert.Equal(Lang.Get("copy_url_to_download"), Answer(app));

				Paste(app, page, url);
				var d = Row(app, page, url);
				var cells = app.Wait(() => dgv(page).Rows.Cast<DataGridViewRow>().Where(r => r.Tag == d && d.Status == DownloadStatus.Downloading && d.Size > 0 && d.Speed > 0)
					.Select(r => new[] { r.Cells[3].Value, r.Cells[4].FormattedValue, r.Cells[5].FormattedValue }).FirstOrDefault(), 30);
				Assert.IsType<double>(cells[0]);
				Assert.Contains("/s", cells[1].ToString());
				Assert.NotEqual("", cells[2].ToString());

				// in trial (account mode) one download at a time: a second paste, the same URL too, is refused after the reminder
				Paste(app, page, url);
				Assert.Equal(d, app.Run(() => Assert.Single(List(page))));

				server.Slow = 0;
				string file = Completed(app, page, d);
				Assert.Equal(server.Files["/job1.mp4"], File.ReadAllBytes(file));
				Assert.Equal(0, app.Run(() => List(page).Count));
				Remove(app, page, d);
			}
		}

		[Fact]
		public void BatchUrls_EachSupportedBecomesRow_UnsupportedOfferedForDetection()
		{
			using (var server = new MediaServer())
			{
				server.Files["/job2a.mp4"] = Clip();
				server.Files["/job2b.mp4"] = server.Files["/job2a.mp4"];
				string[] urls = { server.Url + "/job2a.mp4", server.Url + "/job2b.mp4", server.Url + "/job2page.html" };
				Click(app, page, "btnBatch_Click");
				DismissTrial(app);
				var form = app.WaitForm<BatchUrlForm>();
				app.Run(() => Field<TextBox>(form, "txtUrls").Text = string.Join("\r\n", urls) + "\r\n" + urls[0]);
				Click(app, form, "btnOK_RegionClick");
				DismissTrial(app);
				Assert.Equal(Lang.Get("if_url_to_detecting"), Answer(app, yes: false));
				var rows = urls.Take(2).Select(u => Row(app, page, u)).ToArray();
				Assert.Equal(2, app.Run(() => List(page).Concat(List(page, "completedVideos")).Count(d => urls.Contains(d.Url))));
				foreach (var d in rows)
				{
					Completed(app, page, d);
					Remove(app, page, d);
				}
			}
		}

		[Fact]
		public void Playlist_ChosenItemsDownloadIntoSubFolder()
		{
			using (var media = new MediaServer())
			using (var google = new Lib001.LocalServer((m, u, b) =>
			{
				var q = System.Web.HttpUtility.ParseQueryString(u.Query);
				string item = "{{\"snippet\":{{\"title\":\"{0}\",\"publishedAt\":\"2020-01-02T03:04:05Z\",\"channelTitle\":\"Job3 List\",\"resourceId\":{{\"videoId\":\"{1}\"}}}}}}";
				switch (u.AbsolutePath)
				{
					case "/youtube/v3/playlistItems":
						return "{\"pageInfo\":{\"totalResults\":3},\"items\":[" + string.Format(item, "One", "job3aaaaaa1") + "," + string.Format(item, "Two", "job3aaaaaa2") + "," + string.Format(item, "Three", "job3aaaaaa3") + "]}";
					case "/youtube/v3/videos":
						return "{\"items\":[" + string.Join(",", q["id"].Split(',').Select(id => "{\"id\":\"" + id + "\",\"contentDetails\":{\"duration\":\"PT1S\"}}")) + "]}";
					case "/get_video_info":
						return "status=ok&title=" + q["video_id"] + "&url_encoded_fmt_stream_map=" + Uri.EscapeDataString("itag=22&url=" + Uri.EscapeDataString(media.Url + "/" + q["video_id"] + ".mp4?itag=22&mime=video%2Fmp4&signature=S") + "&quality=hd720");
				}
				return null;
			}))
			{
				media.Files["/job3aaaaaa1.mp4"] = media.Files["/job3aaaaaa3.mp4"] = Clip();
				Config.GoogleApiHost = Config.YouTubeHost = google.Url;
				try
				{
					Paste(app, page, "https://www.youtube.com/playlist?list=PLjob3");
					var form = app.WaitForm<PlaylistForm>();
					var items = app.Wait(() => Field<ListView>(form, "lvItems").Items.Cast<ListViewItem>().ToArray().Length == 3 ? Field<ListView>(form, "lvItems").Items.Cast<ListViewItem>().ToArray() : null, 20);
					Assert.Equal(new[] { "One", "Two", "Three" }, items.Select(i => i.Text));
					Assert.Equal(new[] { "Title", "Duration", "Date" }, app.Run(() => Field<ListView>(form, "lvItems").Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray()));   // names, not keys
					app.Run(() => items[1].Checked = false);
					Click(app, form, "btnOK_RegionClick");
					var rows = new[] { "1", "3" }.Select(n => Row(app, page, "https://www.youtube.com/watch?v=job3aaaaaa" + n)).ToArray();
					foreach (var d in rows)
					{
						Assert.Equal(Path.Combine(outDir, "Job3 List"), Path.GetDirectoryName(Completed(app, page, d)));
						Remove(app, page, d);
					}
					Assert.DoesNotContain(app.Run(() => List(page).Concat(List(page, "completedVideos")).ToArray()), d => d.Url.EndsWith("job3aaaaaa2"));
				}
				finally
				{
					Config.GoogleApiHost = "https://www.googleapis.com";
					Config.YouTubeHost = "https://www.youtube.com";
				}
			}
		}

		[Fact]
		public void AudioChosen_FinishedFileConvertedToMp3()
		{
			using (var server = new MediaServer())
			{
				server.Files["/job4.mp4"] = Clip();
				string url = server.Url + "/job4.mp4";
				app.Run(() => Field<ToolStripItem>(page, "tsmiDownTypeAudio").PerformClick());
				try
				{
					Paste(app, page, url);
					var d = Row(app, page, url);
					Assert.True(d.OutputAsAudio);
					string file = Completed(app, page, d);
					Assert.Equal(".mp3", Path.GetExtension(file));
					Assert.Equal("audio", Probe(file));
					Remove(app, page, d);
				}
				finally
				{
					app.Run(() => Field<ToolStripItem>(page, "tsmiDownTypeVideo").PerformClick());
				}
			}
		}

		[Fact]
		public void PastedHlsPlaylist_HandedOverToLibDownload_SegmentsJoined()
		{
			using (var server = new MediaServer())
			{
				Hls(server, "job1hls");
				string url = server.Url + "/job1hls.m3u8";
				Paste(app, page, url);
				var d = app.Wait(() => List(page).Concat(List(page, "completedVideos")).FirstOrDefault(x => x is VideoDownloaderPassive && x.RealUrl == url), 30);
				string file = Completed(app, page, d);
				Assert.Equal("audio,video", Probe(file));
				Assert.Contains(server.Requests, r => r.StartsWith("/job1hls1.ts"));
				Remove(app, page, d);
			}
		}

		[Fact]
		public void TryToDetectFailedPastedItem_OpensBrowserWithCapture_DownloadActiveUrlHandOver()
		{
			Opener.Forget();
			using (var server = new MediaServer())
				try
				{
					string gone = server.Url + "/job6gone.mp4", url = server.Url + "/job6.mp4";
					Paste(app, page, gone);
					var failed = Row(app, page, gone);
					app.Wait(() => failed.Status == DownloadStatus.Failed, 30);
					var cell = app.Wait(() => dgv(page).Rows.Cast<DataGridViewRow>().Where(r => r.Tag == failed && r.Cells[1].ToolTipText == Lang.Get("try_to_detect")).Select(r => r.Cells[1]).FirstOrDefault());
					app.Run(() => cell.GetType().GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
						.Invoke(cell, new object[] { new DataGridViewCellMouseEventArgs(1, cell.RowIndex, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) }));
					Opener.Opened(gone);
					Assert.True(app.Run(() => DownloadDetecter.Detecting));
					Remove(app, page, failed);

					server.Files["/job6.mp4"] = Clip();
					app.Run(() => VDCMainForm.DownloadActiveUrl("Job6 Name", url, true));
					Assert.Equal("Job6 Name.mp4", Path.GetFileName(Completed(app, page, Row(app, page, url))));
					Remove(app, page, Row(app, page, url));
				}
				finally
				{
					app.Run(() => DownloadDetecter.StopDetect());
				}
		}

		[Fact]
		public void OneAtATimeInTrial_StopKeepsPartialData_StartResumesByRange()
		{
			using (var server = new MediaServer { Slow = 300 })
			{
				server.Files["/job7a.mp4"] = Clip(seconds: 2);
				server.Files["/job7b.mp4"] = Clip();
				string a = server.Url + "/job7a.mp4", b = server.Url + "/job7b.mp4";
				Paste(app, page, a);
				var da = Row(app, page, a);
				app.Wait(() => da.Status == DownloadStatus.Downloading && da.Progress > 0.2, 30);
				app.Run(() => VDCMainForm.DownloadActiveUrl(null, b, false));
				var db = Row(app, page, b);
				System.Threading.Thread.Sleep(1000);
				Assert.Equal(DownloadStatus.None, db.Status);   // min(DownloadLimit 1 in trial, concurrency) = 1

				Select(da);
				Click(app, page, "btnStop_Click");
				app.Wait(() => da.Status == DownloadStatus.Stopped && da.DownloadLogs.Any(l => l.Value.EndsWith("end read.")));   // the partial file is closed
				var partial = Directory.GetFiles(da.TempPath).Select(f => new FileInfo(f).Length).Sum();
				Assert.InRange(partial, 1, server.Files["/job7a.mp4"].Length - 1);
				server.Slow = 0;
				Completed(app, page, db);   // the manager started the waiting one

				Select(da);
				Click(app, page, "btnStart_Click");
				string file = Completed(app, page, da);
				Assert.Equal(server.Files["/job7a.mp4"], File.ReadAllBytes(file));
				Assert.Contains(server.Requests, r => r.StartsWith("/job7a.mp4 bytes=") && r != "/job7a.mp4 bytes=0-");
				Remove(app, page, da);
				Remove(app, page, db);
			}
		}

		// A server that sends no length and ignores Range: the stopped download starts again from 0 and still completes
		[Fact]
		public void ServerWithoutLengthOrRanges_StopThenStart_WholeFile()
		{
			using (var server = new MediaServer { Slow = 100, Plain = true })
			{
				server.Files["/plain.mp4"] = Clip(seconds: 2);
				string url = server.Url + "/plain.mp4";
				Paste(app, page, url);
				var d = Row(app, page, url);
				app.Wait(() => d.Status == DownloadStatus.Downloading, 30);
				System.Threading.Thread.Sleep(1500);
				Select(d);
				Click(app, page, "btnStop_Click");
				app.Wait(() => d.Status == DownloadStatus.Stopped && d.DownloadLogs.Any(l => l.Value.EndsWith("end read.")));   // the partial file is closed
				Assert.InRange(Directory.GetFiles(d.TempPath).Select(f => new FileInfo(f).Length).Sum(), 1, server.Files["/plain.mp4"].Length - 1);
				server.Slow = 0;
				Select(d);
				Click(app, page, "btnStart_Click");
				Assert.Equal(server.Files["/plain.mp4"], File.ReadAllBytes(Completed(app, page, d)));
				Remove(app, page, d);
			}
		}

		[Fact]
		public void PassiveCapture_MediaThroughProxyBecomesRows_HlsJoined_ExtensionFilter()
		{
			using (var server = new MediaServer())
			{
				server.Files["/job5.mp4"] = server.Files["/job5.flv"] = Clip();
				Hls(server, "job5hls");
				var filter = new[] { Setting("DownloadExtensionFilterEnabled", true), Setting("DownloadExtensionFilter", "swf, flv") };
				try
				{
					Assert.True(app.Run(() => DownloadDetecter.StartDetect(false)));
					foreach (var path in new[] { "/job5.flv", "/job5.mp4", "/job5hls.m3u8", "/job5hls0.ts" })
						Assert.Equal(server.Files[path].Length, Browse(server.Url + path));
					var mp4 = app.Wait(() => List(page).Concat(List(page, "completedVideos")).OfType<VideoDownloaderPassive>().FirstOrDefault(x => x.Url == server.Url + "/job5.mp4"));
					var hls = app.Wait(() => List(page).Concat(List(page, "completedVideos")).OfType<VideoDownloaderPassive>().FirstOrDefault(x => x.Url == server.Url + "/job5hls.m3u8"));
					Assert.Equal(server.Files["/job5.mp4"], File.ReadAllBytes(Completed(app, page, mp4)));
					Assert.Equal("audio,video", Probe(Completed(app, page, hls)));
					Assert.DoesNotContain(app.Run(() => List(page).Concat(List(page, "completedVideos")).ToArray()), x => x.Url.EndsWith(".flv") || x.Url.EndsWith(".ts"));
					app.Run(() => System.Windows.Forms.Application.OpenForms.OfType<DetectedPromptForm>().ToList().ForEach(f => f.Close()));
					Remove(app, page, mp4);
					Remove(app, page, hls);
				}
				finally
				{
					app.Run(() => DownloadDetecter.StopDetect());
					Setting("DownloadExtensionFilterEnabled", filter[0]);
					Setting("DownloadExtensionFilter", filter[1]);
				}
				Assert.False(DownloadDetecter.Detecting);
				Assert.Equal(-1, Browse(server.Url + "/job5.mp4"));
			}
		}

		void Select(VideoDownloader d) => app.Run(() =>
		{
			dgv(page).ClearSelection();
			dgv(page).Rows.Cast<DataGridViewRow>().Single(r => r.Tag == d).Selected = true;
		});

		static DataGridView dgv(DownloadTabPage page) => Field<DataGridView>(page, "dgvDownloading");
	}
}
