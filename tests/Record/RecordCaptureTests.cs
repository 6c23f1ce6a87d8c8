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
			ShowTarget(new Rectangle(300, 200, 400, 300));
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

			RecordAVFile file = WaitListed(1);
			Assert.Equal("200x150", Size(file.FullPath));
			double seconds = Duration(file.FullPath);
			Assert.InRange(seconds, 1.2, 3);	// the pause is left out
			Assert.Equal(TimeSpan.FromSeconds(Math.Round(seconds)).ToString(@"hh\:mm\:ss"), file.Duration);
			Assert.EndsWith("B", file.Size);
			Assert.True(IsTarget(Pixel(file.FullPath, 0.5, 100, 40)), "the overlay is recorded");
			Assert.False(IsTarget(Pixel(file.FullPath, 0.5, 100, 136)), "no trial watermark");
			Assert.True(app.Wait(() => app.Main.Visible));
			Assert.False(app.Run(() => overlay.Visible || toolbar.Visible));
		}

		[Fact]
		public void FullScreenAndAroundTheMouseRecordTheScreenAndAPresetBoxAtTheCursorStoppedByTheRecordButton()
		{
			ShowTarget(new Rectangle(900, 500, 400, 300));
			RecorderConfig.RecShowHotkeyReminder = false;
			RecorderConfig.RecShowCountdown = false;
			Click(Item<ToolStripItem>("tsmiRecFullscreen"));
			DismissTrialReminder();
			WaitStatus(enumRecStatus.Recording);
			app.WaitForm<VideoRecControlForm>();
			Thread.Sleep(1000);
			ClickRecordButton();
			RecordAVFile full = WaitListed(1);
			Assert.Equal("1600x1000", Size(full.FullPath));
			Assert.True(IsTarget(Pixel(full.FullPath, 0.5, 1100, 650)));

			RecorderConfig.RecShowCountdown = true;
			app.Run(() => Cursor.Position = new Point(1100, 650));
			var presets = Item<ToolStripMenuItem>("tsmiRecAroundMouse").DropDownItems.Cast<ToolStripItem>();
			Assert.Equal(RecordEnv.PresetRegions, presets.Select(i => i.Text));
			Click(presets.First(i => i.Text == "320x240"));
			DismissTrialReminder();
			WaitStatus(enumRecStatus.Recording);
			Thread.Sleep(1000);
			ClickRecordButton();
			RecordAVFile box = WaitListed(2);
			Assert.Equal("320x240", Size(box.FullPath));
			Assert.True(IsTarget(Pixel(box.FullPath, 0.5, 40, 40)), "not around the mouse, or under an overlay");
		}
	}
}
