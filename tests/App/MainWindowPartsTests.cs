using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenvitor.CommUtilities;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;
using static Tests.App.MainWindowKit;

namespace Tests.App
{
	// The parts reached from the running window (each tested in depth elsewhere): a region recording under the tray's
	// control, a download of a pasted URL with the countdown after it, a conversion.
	[Collection("App")]
	public class MainWindowPartsTests
	{
		readonly AppFixture app;

		public MainWindowPartsTests(AppFixture app) { this.app = app; }

		static readonly Type Processor = typeof(Program).Assembly.GetType("Zenvitor.VideoDownloadCapture.Recording.RecordProcessor");

		[Fact]
		public void TrayMenuShowsOptionsAboutAndControlsARegionRecordingStartedFromTheRecordTab()
		{
			var menu = Get<ContextMenuStrip>(app.Main, "notifyIconMenu");
			var pause = Get<ToolStripItem>(app.Main, "tsmiPauseRec");
			Func<bool> recordingItems = () => { menu.Show(0, 0); bool shown = pause.Visible && pause.Enabled && Get<ToolStripItem>(app.Main, "tsmiStopRec").Visible; menu.Close(); return shown; };
			Assert.False(app.Run(recordingItems));
			app.Item("tsmiOptions");
			app.End<OptionsForm>();
			app.Item("tsmiAbout");
			app.End<AboutForm>();

			bool countdown = RecorderConfig.RecShowCountdown;
			RecorderConfig.RecShowCountdown = false;
			try
			{
				var page = Get<Control>(app.Main, "recordTabPage");
				app.Begin(() => Get<ToolStripItem>(page, "tsmiRecRegion").PerformClick());
				var select = app.Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "RegionSelectForm" && f.Visible));
				app.Run(() =>
				{
					Call(select, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
					Call(select, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 260, 220, 0));
					Call(select, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 260, 220, 0));
				});
				app.End<TrialReminderFormNew>();
				if (RecorderConfig.RecShowHotkeyReminder)
					app.End<RecConfirmForm>(DialogResult.OK);
				app.Wait(() => Rec.Status == enumRecStatus.Recording, 20);
				Assert.True(app.Run(recordingItems));
				Assert.NotNull(Get<object>(app.Main, "notifyIconTimer"));   // the tray icon blinks

				System.Threading.Thread.Sleep(2000);   // a segment of some length
				app.Run(() => pause.PerformClick());
				app.Wait(() => Rec.Status == enumRecStatus.Paused && pause.Text == Lang.Get("rec_record_Resume"));
				app.Run(() => Get<ToolStripItem>(app.Main, "tsmiShowRecToolbar").PerformClick());
				var record = Get<object>(Processor, "CurRecord");
				Assert.True(app.Run(() => Get<bool>(record, "ToolbarVisible")));
				app.Run(() => pause.PerformClick());
				app.Wait(() => Rec.Status == enumRecStatus.Recording && pause.Text == Lang.Get("rec_record_Pause"));

				System.Threading.Thread.Sleep(2000);
				string output = Get<Rec.Option>(record, "RecOptions").OutputFile;
				app.Run(() => Get<ToolStripItem>(app.Main, "tsmiStopRec").PerformClick());
				app.Wait(() => !Get<bool>(Processor, "IsRecording") && app.Main.Visible, 30);
				Assert.Null(app.Run(() => Get<object>(app.Main, "notifyIconTimer")));
				app.Wait(() => File.Exists(output) && new FileInfo(output).Length > 0, 30);   // joined after the stop
			}
			finally
			{
				RecorderConfig.RecShowCountdown = countdown;
				Call(Processor, "StopAll");
			}
		}
			[Fact]
		public void APastedUrlDownloadsThenTheCountdownFollowsAndTheFileConverts()
		{
			string dir = Path.Combine(TestHome.Path, "parts");
			Directory.CreateDirectory(dir);
			string clip = Path.Combine(dir, "clip.mp4");
			Process.Start(new ProcessStartInfo("ffmpeg", "-v error -y -f lavfi -i testsrc=size=160x120:rate=10 -t 1 -pix_fmt yuv420p \"" + clip + "\"") { UseShellExecute = false }).WaitForExit();
			// the library looks for its helper beside the exe (here the test runner) or in the common folder
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZenvitorVideoHelper.dll"), Path.Combine(Directory.GetParent(Config.UserAppDataPath).FullName, "ZenvitorVideoHelper.dll"), true);
			var settings = new[] { "DownloadOutputDir", "ConvertOutputDir", "DownloadFinishTask" }.ToDictionary(n => n, n => Get<object>(Settings, n));
			using (var server = new Tests.Lib001.LocalServer((method, url, body) => new Tests.Lib001.LocalServer.Reply { Type = "video/mp4", Body = File.ReadAllBytes(clip) }))
			{
				try
				{
					app.Run(() =>
					{
						Set(Settings, "DownloadOutputDir", Path.Combine(dir, "downloads"));
						Set(Settings, "ConvertOutputDir", Path.Combine(dir, "converted"));
						Set(Settings, "DownloadFinishTask", 2);   // lock the screen (a stand-in that only notes it)
						Clipboard.SetText(server.Url + "/clip.mp4");
					});
					var page = Get<Control>(app.Main, "downloadTabPage");
					app.Begin(() => Call(page, "btnPasteDownload_RegionClick", Get<Control>(page, "btnPasteDownload"), EventArgs.Empty));
					app.End<TrialReminderFormNew>();
					var countdown = app.WaitForm<ScheduleTaskCountDownForm>(25);
					app.Run(() => countdown.Close());
					string file = Directory.GetFiles(Path.Combine(dir, "downloads"), "*.mp4", SearchOption.AllDirectories).Single();
					Assert.Equal(new FileInfo(clip).Length, new FileInfo(file).Length);

					app.Run(() => app.Main.AddFilesToConvert(new[] { file }));
					var convert = Get<Control>(app.Main, "convertTabPage");
					Assert.True(app.Run(() => convert.Visible));
					app.Begin(() => Get<RoundButton>(convert, "btnStart").PerformClick());
					app.End<TrialReminderFormNew>();
					var row = app.Run(() => Get<DataGridView>(convert, "dgvFiles").Rows[0].Tag);
					app.Wait(() => Get<object>(row, "Status").ToString() == "Finished", 60);
					app.End<MessageBoxForm>();   // "completed"
					Assert.True(new FileInfo(Get<string>(row, "Output")).Length > 0);
				}
				finally
				{
					app.Run(() => { foreach (var pair in settings) Set(Settings, pair.Key, pair.Value); });
				}
			}
		}
	}
}
