using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.CommUtilities;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.Utils.ScreenRecorder.BaseForms;
using Zenvitor.Utils.ScreenRecorder.Controls;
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
			Thread.Sleep(3000);
			Click(toolbar, "tsbtnPause");
			WaitStatus(enumRecStatus.Recording);
			Thread.Sleep(1000);
			Click(toolbar, "tsbtnStop");

			RecordAVFile file = WaitListed(1);
			Assert.Equal("200x150", Size(file.FullPath));
			double seconds = Duration(file.FullPath);
			Assert.InRange(seconds, 1.2, 4.5);	// the pause is left out
			Assert.Equal(TimeSpan.FromSeconds(Math.Round(seconds)).ToString(@"hh\:mm\:ss"), file.Duration);
			Assert.EndsWith("B", file.Size);
			Assert.Equal(new object[] { file.Size, file.Duration }, app.Run(() => { var row = Item<DataGridView>("dgvFileList").Rows[0]; return new[] { row.Cells[2].Value, row.Cells[3].Value }; }));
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

		[Fact]
		public void WebcamWindowPreviewsAndRecordsTheChosenCameraAndResolutionPausingFromItsButtons()
		{
			Click(Item<ToolStripItem>("tsmiRecWebcam"));
			var form = app.WaitForm<WebcamRecordForm>();
			var cameras = Field<ComboBox>(form, "cboCameras");
			var resolutions = Field<ComboBox>(form, "cboOutputReso");
			Assert.Equal(RecordEnv.WebCamDevices.Select(d => d.Name), app.Run(() => cameras.Items.Cast<object>().Select(o => o.ToString()).ToArray()));
			var player = app.Run(() => AppFixture.Descendants(form).OfType<UCWebcamPlayer>().Single());
			app.Wait(() => Field<Image>(player, "frame") != null && Field<ToolStripItem>(form, "tsbtnStart").Enabled);	// preview
			app.Run(() => resolutions.SelectedIndex = resolutions.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf("320x240"));

			Click(form, "tsbtnStart");
			DismissTrialReminder();
			WaitStatus(enumRecStatus.Recording);
			Thread.Sleep(1000);
			Click(form, "tsbtnStart");
			WaitStatus(enumRecStatus.Paused);
			string paused = Lang.Get("rec_record_Paused");
			Assert.StartsWith(paused + " 00:00:0", app.Wait(() => form.Text.StartsWith(paused) ? form.Text : null));
			Thread.Sleep(2000);
			Click(form, "tsbtnStart");
			WaitStatus(enumRecStatus.Recording);
			Thread.Sleep(1000);
			string elapsed = app.Run(() => form.Text);
			Assert.InRange(int.Parse(elapsed.Substring(elapsed.Length - 2)), 1, 3);	// the pause is left out
			Click(form, "tsbtnStop");

			RecordAVFile file = WaitListed(1);
			Assert.True(app.Run(() => form.IsDisposed));
			Assert.Equal("320x240", Size(file.FullPath));
			Assert.InRange(Duration(file.FullPath), 1.2, 3.5);
		}

		[Fact]
		public void WebcamWindowWithoutACameraAsksToConnectOneAndCannotStart()
		{
			var field = typeof(RecordEnv).GetField("WebCamDevices");
			object cameras = field.GetValue(null);
			field.SetValue(null, new WebCamDevice[0]);
			try
			{
				Click(Item<ToolStripItem>("tsmiRecWebcam"));
				var form = app.WaitForm<WebcamRecordForm>();
				var tip = Field<Label>(form, "lblConnectCam");
				Assert.True(app.Wait(() => tip.Visible));
				Assert.Equal(Lang.Get("rec_record_ConnectCameraTip"), app.Run(() => tip.Text));
				Assert.False(app.Run(() => Field<ToolStripItem>(form, "tsbtnStart").Enabled));
				app.Run(() => form.Close());
			}
			finally
			{
				field.SetValue(null, cameras);
			}
		}

		[Fact]
		public void AudioRecordingMakesAFileInEachOfferedFormatPausingFromItsPanel()
		{
			string[] codecs = { "mp3", "pcm_s16le", "wmav2", "aac", "aac", "vorbis", "flac" };
			RecorderConfig.RecAudioInput = enumAudioInput.Microphone.ToString();
			var formats = Item<ToolStripMenuItem>("tsmiRecAudio").DropDownItems.Cast<ToolStripItem>().ToArray();
			Assert.Equal(RecordEnv.AudioFormats, formats.Select(i => i.Text));
			for (int i = 0; i < formats.Length; i++)
			{
				Click(formats[i]);
				DismissTrialReminder();
				WaitStatus(enumRecStatus.Recording);
				Form panel = WaitForm("AudioRecControlForm");
				Assert.True(app.Run(() => app.Main.Visible));
				Thread.Sleep(1000);
				if (i == 0)
				{
					Click(panel, "tsbtnPause");
					WaitStatus(enumRecStatus.Paused);
					Thread.Sleep(2000);
					Click(panel, "tsbtnPause");
					WaitStatus(enumRecStatus.Recording);
					Thread.Sleep(1000);
				}
				Click(panel, "tsbtnStop");
				RecordAVFile file = WaitListed(i + 1);
				Assert.Equal(RecordEnv.AudioFormats[i].ToLower(), file.FileExt);
				Assert.Equal("codec_name=" + codecs[i] + "\ncodec_type=audio", Probe(file.FullPath, "-show_entries stream=codec_type,codec_name"));
				Assert.InRange(Duration(file.FullPath), 0.7, i == 0 ? 3 : 2);
				Assert.True(app.Run(() => panel.IsDisposed));
			}
		}

		[Fact]
		public void AudioInputChoiceIsCheckedKeptInTheSettingsAndGatesAudioOnlyRecording()
		{
			string ini = System.IO.Path.Combine(Config.UserAppDataPath, "Config.ini");
			foreach (var choice in new[] { "tsmiAudioNone:None", "tsmiAudioSysSound:SystemSound", "tsmiAudioMicrophone:Microphone", "tsmiAudioSysAndMic:SystemSoundAndMicrophone" })
			{
				string[] parts = choice.Split(':');
				app.Run(() => Item<ToolStripItem>(parts[0]).PerformClick());
				Assert.Contains("RecAudioInput=" + parts[1] + "\n", System.IO.File.ReadAllText(ini));
				Assert.Equal(parts[1], RecordEnv.UsingAudioInput.ToString());
				Assert.Equal(parts[0], app.Run(() => new[] { "tsmiAudioNone", "tsmiAudioSysSound", "tsmiAudioMicrophone", "tsmiAudioSysAndMic" }.Single(n => Item<ToolStripMenuItem>(n).Checked)));
				Assert.Equal(parts[1] != "None", app.Run(() => Item<ToolStripItem>("tsmiRecAudio").Enabled));
			}
		}

		[Fact]
		public void RecordButtonRepeatsTheLastRegionWithTheAudioInputNowChosenAndStopsIt()
		{
			RecorderConfig.RecShowHotkeyReminder = false;
			RecorderConfig.RecShowCountdown = false;
			app.Run(() => Item<ToolStripItem>("tsmiAudioNone").PerformClick());
			Click(Item<ToolStripItem>("tsmiRecRegion"));
			Form selector = WaitForm("RegionSelectForm");
			app.Run(() =>
			{
				Call(selector, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
				Call(selector, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 260, 220, 0));
				Call(selector, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 260, 220, 0));
			});
			DismissTrialReminder();
			WaitStatus(enumRecStatus.Recording);
			Thread.Sleep(1000);
			ClickRecordButton();
			RecordAVFile first = WaitListed(1);
			Assert.Equal("codec_type=video", Probe(first.FullPath, "-show_entries stream=codec_type"));

			app.Run(() => Item<ToolStripItem>("tsmiAudioMicrophone").PerformClick());
			ClickRecordButton();
			DismissTrialReminder();
			WaitStatus(enumRecStatus.Recording);
			Assert.Null(app.Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "RegionSelectForm")));
			Thread.Sleep(1000);
			ClickRecordButton();
			RecordAVFile second = WaitListed(2);
			Assert.NotEqual(first.FullPath, second.FullPath);
			Assert.Equal("160x120", Size(second.FullPath));
			Assert.Equal("codec_type=video\ncodec_type=audio", Probe(second.FullPath, "-show_entries stream=codec_type"));
		}

		[Fact]
		public void RecordingThatFailsClosesItsOverlayAndBringsTheMainWindowBack()
		{
			RecorderConfig.RecShowCountdown = false;
			RecorderConfig.RecShowHotkeyReminder = false;
			Click(Item<ToolStripItem>("tsmiRecFullscreen"));
			DismissTrialReminder();
			WaitStatus(enumRecStatus.Recording);
			app.WaitForm<VideoRecControlForm>();
			Assert.False(app.Run(() => app.Main.Visible));
			// the capture process ends by itself (a device gone, say)
			var session = typeof(Rec).GetField("session", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
			Field<System.Diagnostics.Process>(session, "Process").Kill();
			WaitStatus(enumRecStatus.RecClosed);
			Assert.True(app.Wait(() => app.Main.Visible && Item<Control>("btnRecord").Enabled));
			Assert.Empty(app.Run(() => Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name != "VDCMainForm").ToArray()));
		}

		[Fact]
		public void RecordingThatCannotStartClosesItsOverlayAndBringsTheMainWindowBack()
		{
			RecorderConfig.RecShowCountdown = false;
			RecorderConfig.RecShowHotkeyReminder = false;
			RecorderConfig.OutputAutoSaveDir = System.IO.Path.Combine(typeof(Rec).Assembly.Location, "out");	// a folder under a file
			Click(Item<ToolStripItem>("tsmiRecFullscreen"));
			DismissTrialReminder();
			Assert.True(app.Wait(() => app.Main.Visible && Item<Control>("btnRecord").Enabled));
			Assert.NotEqual(enumRecStatus.Recording, Rec.Status);
			Assert.Empty(app.Run(() => Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name != "VDCMainForm").ToArray()));
		}
	}
}
