using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.Utils.ScreenRecorder.BaseForms;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Tests.Record
{
	[Collection("App")]
	public class RecordCaptureTests : RecordCaptureBase
	{
		public RecordCaptureTests(AppFixture app) : base(app) { }

		[Fact]
		public void RegionRecordingRecordsTheDraggedRectangleUnderTheOverlayAndPausesFromTheToolbar()
		{
			// what is to be recorded: a magenta window
			Form target = app.Run(() =>
			{
				var f = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(300, 200, 400, 300), BackColor = Color.Magenta, ShowInTaskbar = false };
				f.Show();
				return f;
			});
			try
			{
				RecorderConfig.RecShowHotkeyReminder = true;
				Click(Item<ToolStripItem>("tsmiRecRegion"));
				// the region is dragged on the picture of the screen
				Form selector = WaitForm("RegionSelectForm");
				Assert.False(app.Run(() => app.Main.Visible));
				app.Run(() =>
				{
					Call(selector, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 350, 250, 0));
					Call(selector, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 550, 400, 0));
					Call(selector, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 550, 400, 0));
				});
				DismissTrialReminder();
				var ready = app.WaitForm<RecConfirmForm>();
				app.Run(() => Field<IButtonControl>(ready, "btnOk").PerformClick());

				// countdown, then the border and the toolbar around the region
				app.WaitForm<RecCountdownForm>();
				WaitStatus(enumRecStatus.Recording);
				var overlay = WaitForm("RecBackgroundForm");
				var toolbar = app.WaitForm<VideoRecControlForm>();
				Assert.False(app.Run(() => overlay.Region.IsVisible(450, 325)));
				Assert.True(app.Run(() => overlay.Region.IsVisible(349, 249)));
				Assert.False(app.Run(() => toolbar.Bounds.IntersectsWith(new Rectangle(350, 250, 200, 150))));

				Thread.Sleep(1000);
				Click(toolbar, "tsbtnPause");
				WaitStatus(enumRecStatus.Paused);
				Thread.Sleep(2000);
				Click(toolbar, "tsbtnPause");
				WaitStatus(enumRecStatus.Recording);
				Thread.Sleep(1000);
				Click(toolbar, "tsbtnStop");

				RecordAVFile file = WaitListed();
				Assert.Contains("width=200\nheight=150", Probe(file.FullPath, "-select_streams v -show_entries stream=width,height"));
				double seconds = Duration(file.FullPath);
				Assert.InRange(seconds, 1.2, 3);	// the pause is left out
				Assert.Equal(TimeSpan.FromSeconds(Math.Round(seconds)).ToString(@"hh\:mm\:ss"), file.Duration);
				Assert.EndsWith("B", file.Size);
				Color c = Pixel(file.FullPath, 0.5, 100, 40);
				Assert.True(c.R > 200 && c.G < 60 && c.B > 200, "recorded " + c);
				Color mark = Pixel(file.FullPath, 0.5, 100, 136);	// the trial watermark at the bottom
				Assert.False(mark.R > 200 && mark.G < 60 && mark.B > 200, "no watermark");
				Assert.True(app.Wait(() => app.Main.Visible));
				Assert.False(app.Run(() => overlay.Visible || toolbar.Visible));
			}
			finally
			{
				app.Run(() => target.Dispose());
			}
		}
	}
}
