using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Tests.Audio
{
	// The Convert tab as the Download and Record tabs hand files to it (VDCMainForm.AddFilesToConvert).
	[Collection("App")]
	public class ConvertTabTests
	{
		readonly AppFixture app;

		public ConvertTabTests(AppFixture app) { this.app = app; }

		[Fact]
		public void FilesConvertToTheChosenFormatInTheOutputFolderAndAStartedConversionStops()
		{
			string dir = MediaKit.NewDir(), output = Path.Combine(dir, "out");
			var settings = new[] { "ConvertOutputDir", "ConvertPromptOnComplete", "ConvertOpenOnComplete", "ConvertConfirmOnStop", "ConvertConfirmOnDelete", "ConvertCurrentProfile" };
			var old = settings.Select(s => MediaKit.Setting(s)).ToArray();
			try
			{
				Opener.Forget();
				MediaKit.Setting("ConvertOutputDir", output);
				MediaKit.Setting("ConvertPromptOnComplete", true);
				MediaKit.Setting("ConvertOpenOnComplete", true);
				MediaKit.Setting("ConvertConfirmOnStop", true);
				MediaKit.Setting("ConvertConfirmOnDelete", false);
				var files = new[] { MediaKit.Make(dir, "clip.mkv", 2), MediaKit.Make(dir, "tone.wav", 300, video: false) };

				var page = app.Run(() => AppFixture.Descendants(app.Main).OfType<ConvertTabPage>().Single());
				var grid = MediaKit.Field<DataGridView>(page, "dgvFiles");
				var profiles = MediaKit.Field<ComboBox>(page, "cboProfile");
				Func<string, RoundButton> button = name => MediaKit.Field<RoundButton>(page, name);
				Func<int, string> row = i => string.Join("|", grid.Rows[i].Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue));
				Func<int, DataGridViewProcessCell> process = i => (DataGridViewProcessCell)grid.Rows[i].Cells[4];

				app.Run(() => app.Main.AddFilesToConvert(files));
				Assert.True(app.Run(() => page.Visible));
				app.Wait(() => grid.RowCount == 2 && row(1).StartsWith("tone.wav|00:05:00|"));
				app.Run(() => profiles.SelectedItem = "MP3");
				Assert.Equal("MP3", MediaKit.Setting("ConvertCurrentProfile"));
				Assert.EndsWith("|MP3||" + Lang.Get("waiting"), app.Run(() => row(0)));

				app.Begin(() => button("btnStart").PerformClick());
				MediaKit.DismissTrial(app);
				Assert.Equal(Lang.Get("completed"), MediaKit.Answer(app, seconds: 60));
				Assert.Equal(new[] { Lang.Get("completed"), Lang.Get("completed") }, app.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[5].Value).ToArray()));
				Assert.Equal(new[] { "clip.mp3", "tone.mp3" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
				var (streams, seconds) = MediaKit.Probe(Path.Combine(output, "clip.mp3"));
				Assert.Equal("audio", streams);
				Assert.InRange(seconds, 0.5, 0.8);   // the trial converts 30% of each file (2 s here)...
				Assert.InRange(MediaKit.Probe(Path.Combine(output, "tone.mp3")).duration, 59.5, 60.5);   // ...up to 1 minute (of 300 s)
				Opener.Opened(output);   // "open folder" runs xdg-open
				var bar = MediaKit.Field<Label>(app.Run(() => AppFixture.Descendants(app.Main).OfType<ConvertStatusBar>().Single()), "lblStatus");
				Assert.Equal($"{Lang.Get("total")}: 2    {Lang.Get("converting")}: 0    {Lang.Get("completed")}: 2    {Lang.Get("failed")}: 0", app.Run(() => bar.Text));

				// a long one, stopped (after confirming) while it runs: its row waits again and leaves no output
				string longFile = Path.Combine(dir, "long.avi");
				Assert.Equal(0, MediaKit.Run("ffmpeg", $"-v error -f lavfi -i testsrc=size=640x480:rate=25:duration=120 -q:v 10 \"{longFile}\""));
				app.Run(() => { app.Main.AddFilesToConvert(new[] { longFile }); profiles.SelectedItem = "MP4 (H.264, AAC)"; });
				app.Begin(() => button("btnStart").PerformClick());
				MediaKit.DismissTrial(app);
				app.Wait(() => process(2).Status == DataGridViewProcessCell.CellStatus.Processing && process(2).Percent > 0, 30);
				Assert.Contains($"{Lang.Get("converting")}: 1", app.Run(() => bar.Text));
				app.Begin(() => button("btnStop").PerformClick());
				MediaKit.Answer(app);
				app.Wait(() => button("btnStart").Enabled, 20);
				Assert.EndsWith(Lang.Get("waiting"), app.Run(() => row(2)));
				Assert.False(File.Exists(Path.Combine(output, "long.mp4")));

				app.Run(() => button("btnClear").PerformClick());
				Assert.Equal(0, app.Run(() => grid.RowCount));
			}
			finally
			{
				for (int i = 0; i < settings.Length; i++)
					MediaKit.Setting(settings[i], old[i]);
				app.Run(() => app.Main.ShowTabPage(Zenvitor.VideoDownloadCapture.VDCMainForm.MainPageIndex.Download));
			}
		}
	}
}
