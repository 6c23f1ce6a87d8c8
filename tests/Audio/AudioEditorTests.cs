using System;
using System.Collections.Generic;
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

		// Load a file; the progress dialog closes when loading ends or is canceled; duration and wave shown.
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
				s.Press("btnLoadFile", true);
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

		// Select, select all, deselect; cut, copy, paste (insert, append, mix), delete, reduce; insert silence;
		// append, insert, mix, overwrite with a file: the total duration and the selection labels follow.
		[Fact]
		public void EditingChangesTheSoundAndItsDurations()
		{
			using (var s = new AudioEditorSession(app))
			{
				string a = s.MakeSound("a.wav", 2), b = s.MakeSound("b.wav", 0.5, 880);
				s.Load(a);
				double total = 2;
				Action<double> expect = t => Assert.Equal(total = t, s.Duration("lblTotalDuration"), 2);

				s.Drag(0.25, 0.5);
				double sel = s.Duration("lblSelectionDuration");
				Assert.Equal(0.5, sel, 1);
				Assert.Equal(0.5, s.Duration("lblSelectionBegin"), 1);
				s.Click("tsmiEditCopy");
				s.Do("tsmiEditAppend");
				expect(2 + sel);
				Assert.Equal(2, s.Duration("lblSelectionBegin"), 2);
				s.Do("tsmiEditCut");
				expect(2);
				Assert.Equal(0, s.Duration("lblSelectionDuration"));

				s.Click("tsmiEditSelAll");
				Assert.Equal(2, s.Duration("lblSelectionDuration"), 2);
				s.Click("tsmiEditInvert");
				Assert.Equal(0, s.Duration("lblSelectionDuration"));

				s.Drag(0.25, 0.5);
				s.Do("tsmiEditInsert");
				expect(2 + sel);
				s.Drag(0.9, 0.95);
				double mixAt = s.Duration("lblSelectionBegin");
				s.Do("tsmiEditMix");
				expect(Math.Max(total, mixAt + sel));
				s.Do("tsmiEditDelSel");
				expect(total - sel);
				s.Drag(0, 0.5);
				sel = s.Duration("lblSelectionDuration");
				s.Do("tsmiEditReduceSel");
				expect(sel);

				s.Start(() => s.Get<ToolStripMenuItem>("tsmiToolsSilence").PerformClick());
				var silence = app.WaitForm<AudioSilenceForm>();
				app.Run(() =>
				{
					var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
					((NumericUpDown)typeof(AudioSilenceForm).GetField("nudLength", flags).GetValue(silence)).Value = 250;
					((Zenvitor.VideoDownloadCapture.Controls.RoundButton)typeof(AudioSilenceForm).GetField("btnOK", flags).GetValue(silence)).PerformClick();
				});
				s.Finish();
				expect(total + 0.25);

				s.Load(b, "tsmiToolsAppend");
				expect(total + 0.5);
				s.Load(b, "tsmiToolsInsert");
				expect(total + 0.5);
				s.Drag(0.9, 0.95);
				mixAt = s.Duration("lblSelectionBegin");
				s.Load(b, "tsmiToolsMix");
				expect(mixAt + 0.5);
				s.Load(a, "tsmiToolsOverwrite");
				expect(2);
			}
		}

		// Zoom: in, out, to the selection, full; the visible range labels follow.
		[Fact]
		public void ZoomChangesTheVisibleRange()
		{
			using (var s = new AudioEditorSession(app))
			{
				s.Load(s.MakeSound("a.wav", 2));
				Assert.Equal(2, s.Duration("lblRangeDuration"), 2);
				s.Press("btnZoomIn");
				Assert.Equal(1, s.Duration("lblRangeDuration"), 2);
				Assert.Equal(0.5, s.Duration("lblRangeBegin"), 2);
				s.Click("tsmiZoomIn");
				Assert.Equal(0.5, s.Duration("lblRangeDuration"), 2);
				s.Click("tsmiZoomOut");
				Assert.Equal(1, s.Duration("lblRangeDuration"), 2);
				s.Click("tsmiZoomToFull");
				Assert.Equal(2, s.Duration("lblRangeDuration"), 2);
				s.Drag(0.5, 0.75);
				s.Click("tsmiZoomToSel");
				Assert.Equal(s.Text("lblSelectionBegin"), s.Text("lblRangeBegin"));
				Assert.Equal(s.Text("lblSelectionEnd"), s.Text("lblRangeEnd"));
				Assert.Equal(0.5, s.Duration("lblRangeDuration"), 2);
			}
		}

		// Play all, pause, resume, stop, play the selection; the position is shown.
		[Fact]
		public void PlayPauseResumeStopShowThePosition()
		{
			using (var s = new AudioEditorSession(app))
			{
				s.Load(s.MakeSound("a.wav", 2));
				Func<double> position = () => AudioEditorSession.Seconds(s.Text("lblPlayerPosition"));
				s.Press("btnPlayAll");
				app.Wait(() => position() > 0.2);
				Assert.True(app.Run(() => s.Get<Control>("btnStop").Enabled));
				s.Press("btnPlayAll");
				Thread.Sleep(150);
				double paused = position();
				Thread.Sleep(300);
				Assert.Equal(paused, position(), 2);
				s.Press("btnPlayAll");
				app.Wait(() => position() > paused + 0.1);
				s.Press("btnStop");
				app.Wait(() => !s.Get<Control>("btnStop").Enabled);
				Assert.True(position() < 1.5, "played on to the end");

				s.Drag(0.5, 0.75);
				s.Press("btnPlaySelection");
				app.Wait(() => position() >= 1.5 && !s.Get<Control>("btnStop").Enabled, 5);
				Assert.True(position() <= 1.51);
			}
		}

		// Export after the trial reminder, the whole sound in each format and quality offered straight to the output
		// folder, the selection through the export options (format, quality, folder, asked name); the source stays.
		[Fact]
		public void ExportWritesEachFormatAndNeverTheSource()
		{
			using (var s = new AudioEditorSession(app))
			{
				string source = s.MakeSound("a.wav", 1);
				byte[] original = System.IO.File.ReadAllBytes(source);
				s.Load(source);
				string format0 = (string)s.Setting("AudioEditorOutputFormat"), quality0 = (string)s.Setting("AudioEditorOutputQuality");
				bool ask0 = (bool)s.Setting("AudioEditorExportAskFileName");
				try
				{
					app.Run(() => s.Get<CheckBox>("chkExportDetail").Checked = false);
					var sizes = new Dictionary<string, long>();
					foreach (var format in Editor.ExportFormats)
						foreach (var quality in format == "MP3" ? Editor.ExportQualitys : new[] { "Standard" })
						{
							s.Setting("AudioEditorOutputFormat", format);
							s.Setting("AudioEditorOutputQuality", quality);
							// the WAV export goes to the folder of the source, under its name
							s.Setting("AudioEditorOutputDir", System.IO.Path.Combine(s.Dir, format == "WAV" ? "" : "out"));
							s.Export();
							string file = s.Text("lnkFileExported");
							Assert.Equal(System.IO.Path.GetDirectoryName(file), (string)s.Setting("AudioEditorOutputDir"));
							Assert.StartsWith("a", System.IO.Path.GetFileName(file));
							Assert.EndsWith("." + format.ToLowerInvariant(), file);
							var probe = AudioEditorSession.Probe(file);
							Assert.Contains(new Dictionary<string, string> { ["WMA"] = "asf", ["M4A"] = "mp4" }.TryGetValue(format, out var f) ? f : format.ToLowerInvariant(), probe.format);
							Assert.Equal(1, probe.seconds, 1);
							sizes[format + quality] = new System.IO.FileInfo(file).Length;
						}
					Assert.True(sizes["MP3High"] > sizes["MP3Standard"] && sizes["MP3Standard"] > sizes["MP3Low"]);

					// the selection, through the export options: OGG, low, into the output folder they show
					s.Setting("AudioEditorOutputDir", s.Dir);
					Assert.Equal(s.Dir, Editor.ExportFolder);
					s.Drag(0.25, 0.75);
					double sel = s.Duration("lblSelectionDuration");
					app.Run(() => { s.Get<CheckBox>("chkExportDetail").Checked = true; s.Get<RadioButton>("rbtnExportSelection").Checked = true; });
					Action<string, string> exportAs = (format, name) => s.Export(form =>
					{
						var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
						Func<string, object> field = n => typeof(AudioExportForm).GetField(n, flags).GetValue(form);
						app.Run(() =>
						{
							((Zenvitor.VideoDownloadCapture.Controls.RoundDropDownList)field("cboFormats")).ComboBox.SelectedIndex = Array.IndexOf(Editor.ExportFormats, format);
							((Zenvitor.VideoDownloadCapture.Controls.RoundDropDownList)field("cboQuality")).ComboBox.SelectedIndex = Array.IndexOf(Editor.ExportQualitys, "Low");
							((CheckBox)field("chkAskFileName")).Checked = name != null;
						});
						Assert.Equal(s.Dir, app.Run(() => ((Control)field("lblExportFolder")).Text));
						app.Begin(((Zenvitor.VideoDownloadCapture.Controls.RoundButton)field("btnOK")).PerformClick);
						if (name != null)
						{
							// the user names the file, then confirms replacing it
							s.PickFile(name, wait: false);
							s.PickFile(null, "OK");
						}
					});
					exportAs("OGG", null);
					string exported = s.Text("lnkFileExported");
					Assert.Equal(s.Dir, System.IO.Path.GetDirectoryName(exported));
					var selProbe = AudioEditorSession.Probe(exported);
					Assert.Equal("ogg", selProbe.format);
					Assert.Equal(sel, selProbe.seconds, 1);

					// the user names the source file itself: the editor refuses
					exportAs("WAV", source);
					Assert.Contains("overwritten", s.Text("lblStatus"));
					Assert.Equal(original, System.IO.File.ReadAllBytes(source));
				}
				finally
				{
					s.Setting("AudioEditorOutputFormat", format0);
					s.Setting("AudioEditorOutputQuality", quality0);
					s.Setting("AudioEditorExportAskFileName", ask0);
				}
			}
		}
	}
}