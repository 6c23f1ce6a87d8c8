using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;
using static Tests.Record.RecordToolsKit;

namespace Tests.Record
{
	[Collection("App")]
	public class RecordToolsSettingsTests
	{
		readonly AppFixture app;

		public RecordToolsSettingsTests(AppFixture app) { this.app = app; }

		static void Set(object o, string name, object value) => o.GetType().GetProperty(name).SetValue(o, value);

		static ComboBox Combo(Form f, string name) => ((RoundDropDownList)Get(f, name)).ComboBox;

		// Opens a settings dialog by its button on the recorder options page, sets its fields, presses OK.
		void Edit<T>(OptRecorderPage page, string button, string ok, Action<T> set) where T : Form
		{
			var click = (EventHandler)Get(Get(page, button), "RegionClick");
			app.Begin(() => click(page, EventArgs.Empty));
			var form = app.WaitForm<T>();
			app.Run(() => { set(form); Call(form, ok, form, EventArgs.Empty); });
			app.Wait(() => form.IsDisposed);
		}

		[Fact]
		public void SettingsDialogsKeepTheirValuesAndTheNextRecordingUsesThem()
		{
			string temp = Path.Combine(TestHome.Path, "RecTemp");
			var r = new Rectangle(100, 100, 160, 120);
			Form patch = Patch(app, r, Color.Lime);
			string oldCodec = CodecProcessor.GetPreferredCodec("MOV");
			using (Config("RecAudioInput", "Microphone", "RecShowBoundary", false, "OutputVideoFileFormat", RecorderConfig.OutputVideoFileFormat,
				"RecVideoBitrate", RecorderConfig.RecVideoBitrate, "RecVideoFrameRate", RecorderConfig.RecVideoFrameRate, "RecAudioQuality", RecorderConfig.RecAudioQuality,
				"RecHotspotEnabled", RecorderConfig.RecHotspotEnabled, "RecHotspotSize", RecorderConfig.RecHotspotSize, "OutputTempDir", RecorderConfig.OutputTempDir,
				"RecDeleteTempFile", RecorderConfig.RecDeleteTempFile, "RecIncludeMouse", RecorderConfig.RecIncludeMouse, "RecEditQuick", false))
			try
			{
				app.Begin(() => OptionsForm.ShowForm(app.Main, OptionsForm.PageIndex.Recorder));
				var options = app.WaitForm<OptionsForm>();
				var page = app.Run(() => AppFixture.Descendants(options).OfType<OptRecorderPage>().Single());
				Edit<VideoSettingForm>(page, "btnVideoSettings", "btnOk_Click", f =>
				{
					Combo(f, "cboVideoFileFormats").SelectedItem = "MOV";
					Combo(f, "cboAccessibleModeCodecs").SelectedItem = "mpeg4";
					Set(Get(f, "cboBitrate"), "Text", "800");
					Set(Get(f, "cboFrameRate"), "Text", "10");
					Set(Get(f, "chkEditQuick"), "Checked", true);
				});
				Edit<AudioInputSettingForm>(page, "btnAudioInputSettings", "btnOk_Click", f =>
					Combo(f, "cboAudioQuality").SelectedIndex = Array.IndexOf(RecordEnv.AudioQualities, "Low"));
				Edit<MouseSettingForm>(page, "btnMouseSettings", "btnOk_Click", f =>
				{
					Set(Get(f, "chkMouseHotSpot"), "Checked", true);
					((TrackBar)Get(f, "tkbHotSpotSize")).Value = ((TrackBar)Get(f, "tkbHotSpotSize")).Minimum;
				});
				Edit<TempFileSettingForm>(page, "btnTempFileSettings", "btnOk_RegionClick", f =>
				{
					Set(Get(f, "txtTempDir"), "Text", temp);
					Set(Get(f, "chkDeleteRecTemp"), "Checked", false);
				});
				app.Run(() =>
				{
					Set(Get(page, "chkIncludeMouse"), "Checked", false);
					Call(options, "btnOK_Click", options, EventArgs.Empty);
				});
				app.Wait(() => !options.Visible);

				// saved, and read back by the dialogs
				Assert.Equal(new object[] { "MOV", "mpeg4", 800, 10f, "Low", true, temp, false, false },
					new object[] { RecorderConfig.OutputVideoFileFormat, CodecProcessor.GetPreferredCodec("MOV"), RecorderConfig.RecVideoBitrate, RecorderConfig.RecVideoFrameRate,
						RecorderConfig.RecAudioQuality, RecorderConfig.RecHotspotEnabled, RecorderConfig.OutputTempDir, RecorderConfig.RecDeleteTempFile, RecorderConfig.RecIncludeMouse });
				using (var dialog = app.Run(() => new VideoSettingForm()))
				{
					app.Begin(() => dialog.ShowDialog(app.Main));
					app.Wait(() => dialog.Visible);
					Assert.Equal("MOV|800|10|True", app.Run(() => Combo(dialog, "cboVideoFileFormats").SelectedItem + "|"
						+ ((Control)Get(dialog, "cboBitrate")).Text + "|" + ((Control)Get(dialog, "cboFrameRate")).Text + "|" + ((CustomCheckBox)Get(dialog, "chkEditQuick")).Checked));
					app.Run(() => Call(dialog, "btnCancel_Click", dialog, EventArgs.Empty));
					app.Wait(() => !dialog.Visible);
				}

				// the next recording: the cursor sits in the region, but is left out
				Run("xdotool", "mousemove 180 160");
				StartRegion(app, r);
				Assert.Equal("800 Low True", string.Format("{0} {1} {2}", Rec.Options.VideoBitrate, Rec.Options.AudioQuality, Rec.Options.MouseOptions.ShowMouseHotSpot));
				Thread.Sleep(2500);
				string file = Stop(app).FileName;
				Assert.EndsWith(".mov", file);
				Assert.Equal("mpeg4\n10/1\naac", Probe(file, "-show_entries stream=codec_name,r_frame_rate -select_streams v -of default=nw=1:nk=1") + "\n"
					+ Probe(file, "-show_entries stream=codec_name -select_streams a"));
				Assert.NotEmpty(Directory.GetFiles(temp, "*.mkv"));
				var frame = LastFrame(file);
				Assert.True(Enumerable.Range(70, 20).All(x => Near(frame[x, 60], Color.Lime)), "no cursor");
			}
			finally
			{
				CodecProcessor.SetPreferredCodec("MOV", oldCodec);
				if (IsRecording)
					Stop(app);
				app.Run(() => patch.Close());
			}
		}
	}
}
