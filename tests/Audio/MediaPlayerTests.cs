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
			string clip = MediaKit.Make(MediaKit.NewDir(), "clip.mkv", 2);
			PlayerHelper.PlayFile(clip);
			var player = app.WaitForm<FormPlayer>();
			Assert.Equal("clip.mkv", app.Run(() => player.Text));
			var frame = MediaKit.Field<PictureBox>(player, "picFrame");
			app.Wait(() => frame.Image != null);
			Assert.True(app.Run(() => frame.Image.Width) > 0);
			app.Wait(() => player.IsDisposed || !player.Visible, 15);
		}
	}
}
