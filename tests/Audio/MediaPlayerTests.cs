using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.Utils.VideoConverter.UserControlConvert.Forms;
using Zenvitor.VideoDownloadCapture;

namespace Tests.Audio
{
	// Play a file as the Record and Download tabs do (PlayerHelper.PlayFile).
	[Collection("App")]
	public class MediaPlayerTests
	{
		readonly AppFixture app;

		public MediaPlayerTests(AppFixture app) { this.app = app; }

		[Fact]
		public void APlayedClipShowsItsFramesAndThePlayerClosesAtItsEnd()
		{
			string clip = MediaKit.Make(MediaKit.NewDir(), "clip.mkv", 4, size: "640x360");   // 16:9: its frames come as large as the picture box
			PlayerHelper.PlayFile(clip);
			var player = app.WaitForm<FormPlayer>();
			Assert.Equal("clip.mkv", app.Run(() => player.Text));
			var frame = MediaKit.Field<PictureBox>(player, "picFrame");
			app.Wait(() => frame.Image != null);
			app.Wait(() =>   // what the screen shows inside the picture box: not all black
			{
				Assert.False(frame.IsDisposed, "the picture box stayed black while the clip played");
				using (var shot = new Bitmap(frame.Width, frame.Height))
				{
					using (var g = Graphics.FromImage(shot))
						g.CopyFromScreen(frame.PointToScreen(Point.Empty), Point.Empty, frame.Size);
					return Enumerable.Range(0, shot.Width).Any(x => shot.GetPixel(x, shot.Height / 2).ToArgb() != Color.Black.ToArgb());
				}
			});
			app.Wait(() => player.IsDisposed || !player.Visible, 15);
		}
	}
}
