using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.Utils.ScreenRecorder.Controls;
using static Tests.Record.RecordToolsKit;

namespace Tests.Record
{
	[Collection("App")]
	public class RecordToolsOverlayTests
	{
		readonly AppFixture app;

		public RecordToolsOverlayTests(AppFixture app) { this.app = app; }

		// Rows of the level meter's picture that hold a drawn point (a flat line: one or two).
		static int MeterRows(PictureBox box)
		{
			var image = box.Image as Bitmap;
			if (image == null)
				return 0;
			return Enumerable.Range(0, image.Height).Count(y => Enumerable.Range(0, image.Width).Any(x => image.GetPixel(x, y).A > 0));
		}

		static bool Colourful(Color[,] frame, Rectangle r)
		{
			int count = 0;
			for (int x = r.Left; x < r.Right; x += 4)
				for (int y = r.Top; y < r.Bottom; y += 4)
					count += frame[x, y].GetSaturation() > 0.5f ? 1 : 0;
			return count > r.Width * r.Height / 16 / 3;
		}

		[Fact]
		public void ToolbarVolumeMeterWebcamDrawingAndMovedRegionGoIntoTheVideo()
		{
			var r1 = new Rectangle(100, 100, 320, 240);
			Form patch = Patch(app, new Rectangle(510, 110, 90, 60), Color.Lime); // where the region is moved to
			using (Config("RecAudioInput", "Microphone", "RecShowBoundary", true, "RecEnableMoveRegion", true))
			using (Config(typeof(EditConfig), "LineColor", Color.Red))
			try
			{
				object rec = StartRegion(app, r1);
				var bkg = (Form)Get(rec, "recBkgForm");
				var bar = app.Wait(() => Get(bkg, "toolBar") is Form f && f.Visible ? f : null);

				// level meter follows the microphone; its volume bar turned down to 0 makes it flat
				var meter = (PictureBox)Get(bar, "picVuMeter");
				app.Wait(() => MeterRows(meter) > 3);
				app.Run(() => ((VVolumeBar)Get(bar, "tkbMicrophone")).Value = 0);
				Assert.Equal(0, RecAudio.VolumeGet(enumAudioDeviceType.Microphone, RecordEnv.UsingMicrophoneDevice));
				app.Wait(() => MeterRows(meter) <= 2);

				// webcam picture in picture from the toolbar
				app.Run(() => Call(bar, "tsbtnWebcams_ButtonClick", bar, EventArgs.Empty));
				app.Wait(() => Get(AppFixture.Descendants(bkg).OfType<UCWebcamPlayer>().Single(), "frame") != null);

				// drawing: a thick rectangle, a text taken back by undo
				var edit = (Form)Get(bar, "editForm");
				app.Run(() =>
				{
					Call(bar, "tsbtnEdit_Click", bar, EventArgs.Empty);
					Call(bar, "tsbtnEditCfgThick_Click", bar, EventArgs.Empty);
					Call(bar, "tsbtnEditRect_Click", bar, EventArgs.Empty);
					Mouse(edit, "Down", MouseButtons.Left, edit.PointToClient(new Point(120, 120)));
					Mouse(edit, "Move", MouseButtons.Left, edit.PointToClient(new Point(190, 170)));
					Mouse(edit, "Up", MouseButtons.Left, edit.PointToClient(new Point(190, 170)));
					Call(bar, "tsbtnEditText_Click", bar, EventArgs.Empty);
					Mouse(edit, "Down", MouseButtons.Left, edit.PointToClient(new Point(110, 300)));
					((TextBox)Get(edit, "textBox")).Text = "Text";
					Call(bar, "tsbtnEditUndo_Click", bar, EventArgs.Empty);
					Call(bar, "tsbtnEditText_Click", bar, EventArgs.Empty);
				});
				Assert.Equal(1, app.Run(() => ((IList)Get(edit, "elements")).Count));
				Thread.Sleep(1200);

				// paused: clear the drawing, move the region by its border onto the patch, resume
				app.Run(() => Call(Processor, "PauseRecording"));
				app.Wait(() => Rec.Status == enumRecStatus.Paused);
				app.Run(() =>
				{
					Call(bar, "tsbtnEditClear_Click", bar, EventArgs.Empty);
					Mouse(bkg, "Down", MouseButtons.Left, bkg.PointToClient(new Point(98, 200)));
					Mouse(bkg, "Move", MouseButtons.Left, bkg.PointToClient(new Point(498, 200)));
					Mouse(bkg, "Up", MouseButtons.Left, bkg.PointToClient(new Point(498, 200)));
				});
				Assert.Equal(0, app.Run(() => ((IList)Get(edit, "elements")).Count));
				app.Run(() => Call(Processor, "ResumeRecording"));
				app.Wait(() => Rec.Status == enumRecStatus.Recording);
				Thread.Sleep(1200);
				string file = Stop(app).FileName;

				Assert.Equal("video\naudio", Probe(file, "-show_entries stream=codec_type"));
				// a frame before the pause holds the rectangle and the webcam; the last one the patch, without the rectangle
				var frames = Frames(file, "", "-vf fps=5");
				Assert.True(frames.Any(f => Near(f[20, 50], Color.Red) && Colourful(f, new Rectangle(120, 90, 180, 130))),
					string.Join(" ", frames.Select(f => f[20, 50].Name + (Colourful(f, new Rectangle(120, 90, 180, 130)) ? "+" : "-"))));
				var after = frames.Last();
				Assert.True(Near(after[20, 50], Color.Lime), "moved, cleared region: " + after[20, 50]);
			}
			finally
			{
				if (IsRecording)
					Stop(app);
				RecAudio.VolumeSet(enumAudioDeviceType.Microphone, 100, RecordEnv.UsingMicrophoneDevice);
				app.Run(() => patch.Close());
			}
		}
	}
}
