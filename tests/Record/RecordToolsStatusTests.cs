using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.Utils.Record;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;
using static Tests.Record.RecordToolsKit;

namespace Tests.Record
{
	[Collection("App")]
	public class RecordToolsStatusTests
	{
		readonly AppFixture app;

		public RecordToolsStatusTests(AppFixture app) { this.app = app; }

		string Status()
		{
			var bar = Page(app).Statusbar;
			return app.Run(() => Get(bar, "status") + " " + Get(bar, "seconds"));
		}

		[Fact]
		public void StatusBarShowsRecordingOrPausedWithTheTime()
		{
			using (Config("RecAudioInput", "None"))
			try
			{
				StartRegion(app, new Rectangle(100, 100, 160, 120));
				app.Wait(() => Status() == "Recording 1");
				app.Run(() => Call(Processor, "PauseRecording"));
				app.Wait(() => Status() == "Paused 1" || Status() == "Paused 2");
				Stop(app);
				Assert.Equal("None 0", Status());
			}
			finally
			{
				if (IsRecording)
					Stop(app);
			}
		}

		string Hotkey(string name) => (string)Get(typeof(VDCMainForm).Assembly.GetType("Zenvitor.VideoDownloadCapture.AppSettings"), name);

		// A hot key as xdotool names it ("Ctrl+Alt+E" -> "ctrl+alt+e").
		static void Press(string hotkey, Point at)
		{
			Run("xdotool", string.Format("mousemove {0} {1}", at.X, at.Y));
			Thread.Sleep(200);
			Run("xdotool", "key " + string.Join("+", hotkey.Split('+').Select(k => k.Length > 1 && k[0] == 'F' ? k : k.ToLower())));
		}

		[Fact]
		public void HotKeysStartPauseResumeToolbarAndStopTheRecording()
		{
			var page = Page(app);
			var inWindow = app.Run(() => app.Main.PointToScreen(new Point(app.Main.Width - 60, app.Main.Height - 60)));
			using (Config("RecAudioInput", "None", "RecHideInterface", false))
			try
			{
				// start: the quick record repeats the last record (here a region)
				var last = app.Run(() => NewRecord(Zenvitor.Utils.Record.enumRecType.Region, new Rectangle(100, 100, 160, 120)));
				app.Run(() => page.GetType().GetProperty("LastRecord", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(page, last));
				app.Run(() => app.Main.Activate());
				Press(Hotkey("HotkeyRecStart"), inWindow);
				CloseTrialReminder(app);
				app.Wait(() => Rec.Status == enumRecStatus.Recording);
				Thread.Sleep(1000);

				Press(Hotkey("HotkeyRecPauseResume"), inWindow);
				app.Wait(() => Rec.Status == enumRecStatus.Paused);
				Press(Hotkey("HotkeyRecPauseResume"), inWindow);
				app.Wait(() => Rec.Status == enumRecStatus.Recording);

				Assert.True(app.Run(() => RecordProcessorToolbarVisible()));
				Press(Hotkey("HotkeyRecToolbarShowHide"), inWindow);
				app.Wait(() => !RecordProcessorToolbarVisible());

				WaitCompleted(app, () => Press(Hotkey("HotkeyRecStop"), inWindow));
			}
			finally
			{
				if (IsRecording)
					Stop(app);
			}
		}

		static bool RecordProcessorToolbarVisible() => ((Zenvitor.VideoDownloadCapture.Recording.IRecord)Get(Processor, "CurRecord")).ToolbarVisible;
	}
}
