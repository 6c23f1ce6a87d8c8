using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Tests.Audio
{
	// Apps ▸ Add to iTunes (iTunesForm) over the iTunes stand-in, whose library lies in the music folder (XDG_MUSIC_DIR).
	[Collection("App")]
	public class ITunesTests
	{
		readonly AppFixture app;
		readonly string oldMusic = Environment.GetEnvironmentVariable("XDG_MUSIC_DIR");

		public ITunesTests(AppFixture app) { this.app = app; }

		// Opens the window as the Download tab hands files over to it; gives the window once it is shown.
		iTunesForm Open(string folder, List<string> files)
		{
			Environment.SetEnvironmentVariable("XDG_MUSIC_DIR", folder);
			app.Begin(() => iTunesForm.ShowForm(app.Main, files));
			return app.WaitForm<iTunesForm>();
		}

		// Closes the window as its Close button does.
		void Close()
		{
			var form = app.Run(() => Application.OpenForms.OfType<iTunesForm>().FirstOrDefault());
			if (form != null)
			{
				app.Run(() => form.DoClose());
				app.Wait(() => !form.Visible);
			}
		}

		[Fact]
		public void HandedOverFilesAreCountedRemovedAndTransferredConvertingWhatIsNeitherMp4NorMp3()
		{
			string dir = MediaKit.NewDir(), music = Path.Combine(dir, "Music"), output = Directory.CreateDirectory(Path.Combine(dir, "Convert")).FullName;
			var files = new List<string> { MediaKit.Make(dir, "clip.mkv", 2), MediaKit.Make(dir, "tone.mp3", 3, video: false), MediaKit.Make(dir, "extra.wav", 1, video: false) };
			object oldOutput = MediaKit.Setting("ConvertOutputDir", output);
			try
			{
				var form = Open(music, files);
				var grid = MediaKit.Field<DataGridView>(form, "dgvTasks");
				Func<string> tracks = () => MediaKit.Field<Label>(form, "lblTracksCount").Text + " | " + MediaKit.Field<Label>(form, "lblTotalDuration").Text;
				string shown = Lang.Get("iTunes_tracks_count") + ": {0} | " + Lang.Get("iTunes_tracks_duration") + ": 00:00:0{1}";
				app.Wait(() => grid.RowCount == 3 && tracks() == string.Format(shown, 3, 6));

				app.Run(() =>
				{
					grid.ClearSelection();
					grid.Rows[2].Selected = true;
					MediaKit.Field<RoundButton>(form, "btnRemove").PerformClick();
					grid.SelectAll();
				});
				Assert.Equal(string.Format(shown, 2, 5), app.Run(tracks));
				Assert.Equal(new[] { "clip.mkv", "tone.mp3" }, app.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray()));

				app.Begin(() => MediaKit.Field<RoundButton>(form, "btnStart").PerformClick());
				MediaKit.DismissTrial(app);
				app.Wait(() => grid.Rows.Cast<DataGridViewRow>().All(r => ((DataGridViewProcessCell)r.Cells[4]).Status == DataGridViewProcessCell.CellStatus.Finished), 60);

				string library = Path.Combine(music, "iTunes", "iTunes Media");
				Assert.Equal(new[] { "clip.mp4", "tone.mp3" }, Directory.GetFiles(library).Select(Path.GetFileName).OrderBy(n => n));
				Assert.Equal("video,audio", MediaKit.Probe(Path.Combine(output, "clip.mp4")).streams);
				Assert.Equal(2, File.ReadAllLines(Path.Combine(music, "iTunes", "iTunes Library.txt")).Length);

			}
			finally
			{
				MediaKit.Setting("ConvertOutputDir", oldOutput);
				Environment.SetEnvironmentVariable("XDG_MUSIC_DIR", oldMusic);
				Close();
			}
		}

		[Fact]
		public void WithoutITunesEverythingIsDisabledWithItsWarning()
		{
			try
			{
				var form = Open("/dev/null/Music", null);
				Assert.Equal(Lang.Get("iTunes_not_available"), MediaKit.Answer(app));
				Assert.Equal(new[] { false, false, false, false }, app.Run(() => new Control[] { MediaKit.Field<DataGridView>(form, "dgvTasks"),
					MediaKit.Field<RoundButton>(form, "btnAdd"), MediaKit.Field<RoundButton>(form, "btnRemove"), MediaKit.Field<RoundButton>(form, "btnStart") }
					.Select(c => c.Enabled).ToArray()));
			}
			finally
			{
				Environment.SetEnvironmentVariable("XDG_MUSIC_DIR", oldMusic);
				Close();
			}
		}
	}
}
