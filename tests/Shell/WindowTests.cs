using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Tests.Shell
{
	[Collection("App")]
	public class WindowTests
	{
		readonly AppFixture app;

		public WindowTests(AppFixture app) { this.app = app; }

		// On the screen a pixel of the dialog's blue OK button shows blue: nothing covers the dialog.
		[Fact]
		public void ADialogShowsItsContentOnTopAndClosesWithItsDialogResultThoughUsersMayNotCloseIt()
		{
			var result = DialogResult.None;
			app.Begin(() => { using (var form = new RecConfirmForm()) result = form.ShowDialog(app.Main); });
			var dialog = app.WaitForm<RecConfirmForm>();
			var ok = app.Run(() => Ui.Get<RoundButton>(dialog, "btnOk"));
			var center = app.Wait(() => dialog.Visible && ok.Visible ? ok.PointToScreen(new Point(ok.Width / 2, 6)) : Point.Empty);
			app.Wait(() =>
			{
				Application.DoEvents();
				using (var shot = new Bitmap(1, 1))
				{
					using (var g = Graphics.FromImage(shot))
						g.CopyFromScreen(center, Point.Empty, shot.Size);
					var c = shot.GetPixel(0, 0);
					return c.B > c.R + 60;
				}
			});
			Assert.False(app.Run(() => Ui.Get<Form>(dialog, "shadow")?.Visible ?? false));
			Assert.True(app.Run(() => dialog.DisableUserClose));

			app.Run(() => Ui.Click(ok));
			Assert.Equal(DialogResult.OK, app.Wait(() => result));
			Assert.False(app.Run(() => dialog.Visible));
		}

		[Fact]
		public void DraggingTheHeaderMovesTheMainWindow()
		{
			var start = app.Run(() => app.Main.Location);
			try
			{
				app.Run(() =>
				{
					Ui.Call(app.Main, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 600, 20, 0));
					Ui.Call(app.Main, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 640, 50, 0));
					Ui.Call(app.Main, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 600, 20, 0));
					Ui.Call(app.Main, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 700, 90, 0));
				});
				Assert.Equal(new Point(start.X + 40, start.Y + 30), app.Run(() => app.Main.Location));
			}
			finally
			{
				app.Run(() => app.Main.Location = start);
			}
		}
	}
}
