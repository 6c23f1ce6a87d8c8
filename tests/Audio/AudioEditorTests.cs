using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.AudioEditor;
using Zenvitor.VideoDownloadCapture;

namespace Tests.Audio
{
	[Collection("App")]
	public class AudioEditorTests
	{
		readonly AppFixture app;

		public AudioEditorTests(AppFixture app) { this.app = app; }

		// Job 1: load a file; the progress dialog closes when loading ends or is canceled; duration and wave shown.
		[Fact]
		public void LoadShowsDurationAndWaveAndCancelStopsIt()
		{
			using (var s = new AudioEditorSession(app))
			{
				string file = s.MakeSound("tone.mp3", 1.5);
				// the user cancels while the file is decoded (the decoding waits for the click)
				var editor = s.Get<Editor>("editor");
				var decoding = new ManualResetEventSlim();
				var clicked = new ManualResetEventSlim();
				EditorProcessChangedHandler hold = (e, p) => { decoding.Set(); clicked.Wait(10000); };
				editor.onProcessChanged += hold;
				s.Start(() => s.Call("btnLoadFile_RegionClick", null, EventArgs.Empty));
				s.PickFile(file);
				Assert.True(decoding.Wait(10000));
				editor.onProcessChanged -= hold;
				var dialog = app.WaitForm<AudioLoadingForm>();
				app.Run(() => ((Zenvitor.VideoDownloadCapture.Controls.RoundButton)typeof(AudioLoadingForm).GetField("btnCancel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog)).PerformClick());
				clicked.Set();
				s.Finish();
				Assert.Equal("00:00:00.000", s.Text("lblTotalDuration"));
				Assert.True(app.Run(() => s.Get<Control>("btnLoadFile").Enabled));

				s.Load(file);
				Assert.Equal(1.5, s.Duration("lblTotalDuration"), 1);
				var green = app.Run(() =>
				{
					var wave = s.Get<PictureBox>("picWave");
					using (var bmp = new System.Drawing.Bitmap(wave.Width, wave.Height))
					{
						wave.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, wave.Width, wave.Height));
						return Enumerable.Range(0, wave.Width).Count(x => bmp.GetPixel(x, wave.Height / 2 - 4) == System.Drawing.Color.FromArgb(94, 200, 120));
					}
				});
				Assert.True(green > 100, "no wave drawn");
			}
		}
	}
}
