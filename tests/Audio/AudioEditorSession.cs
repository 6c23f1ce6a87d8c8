using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.VideoDownloadCapture;

namespace Tests.Audio
{
	// The audio editor opened as the program opens it (Apps menu), driven as a user does, with a temp folder
	// for the sounds made by ffmpeg and for the exports.
	sealed class AudioEditorSession : IDisposable
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		readonly AppFixture app;
		readonly string oldOutputDir;
		public readonly AudioEditorForm Form;
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "svr-audio-" + Guid.NewGuid().ToString("N"));

		public AudioEditorSession(AppFixture app)
		{
			this.app = app;
			Directory.CreateDirectory(Dir);
			oldOutputDir = (string)Setting("AudioEditorOutputDir");
			Setting("AudioEditorOutputDir", Path.Combine(Dir, "out"));
			var item = (ToolStripMenuItem)typeof(VDCMainForm).GetField("tsmiAppsAudioEdit", Any).GetValue(app.Main);
			app.Begin(item.PerformClick);
			Form = app.WaitForm<AudioEditorForm>();
		}

		// A sine tone of the given length (s) made by ffmpeg.
		public string MakeSound(string name, double seconds, int frequency = 440)
		{
			string path = Path.Combine(Dir, name);
			Tool("ffmpeg", $"-v error -y -f lavfi -i sine=frequency={frequency}:duration={seconds.ToString(CultureInfo.InvariantCulture)} \"{path}\"");
			return path;
		}

		public static string Tool(string exe, string args)
		{
			var psi = new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true };
			using (var p = Process.Start(psi))
			{
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				Assert.Equal(0, p.ExitCode);
				return output.Trim();
			}
		}

		// format name and duration (s) of a file, from ffprobe
		public static (string format, double seconds) Probe(string path)
		{
			var v = Tool("ffprobe", $"-v error -show_entries format=format_name,duration -of default=nw=1:nk=1 \"{path}\"").Split('\n');
			return (v[0].Trim(), double.Parse(v[1], CultureInfo.InvariantCulture));
		}

		// A setting of the program (AppSettings, internal), read or set on the UI thread.
		public object Setting(string name, object value = null)
		{
			var p = typeof(AudioEditorForm).Assembly.GetType("Zenvitor.VideoDownloadCapture.AppSettings").GetProperty(name, BindingFlags.Static | BindingFlags.Public);
			return app.Run(() => { if (value != null) p.SetValue(null, value); return p.GetValue(null); });
		}

		public T Get<T>(string field) => (T)Form.GetType().GetField(field, Any).GetValue(Form);

		public string Text(string label) => app.Run(() => Get<Control>(label).Text);

		// Clicks a button of the editor window as a user does, only when it is enabled; one that opens dialogs is
		// only started (modal), Finish waits for it.
		public void Press(string name, bool modal = false)
		{
			var c = Get<Control>(name);
			Assert.True(app.Run(() => c.Enabled && c.Visible), name + " can't be pressed");
			var at = new object[] { new MouseEventArgs(MouseButtons.Left, 1, c.Width / 2, c.Height / 2, 0) };
			Action click = () =>
			{
				// the load button reacts to a click within its rounded region, the others to any click
				foreach (var m in c is Zenvitor.VideoDownloadCapture.Controls.RoundButton ? new[] { "OnMouseMove", "OnMouseClick" } : new[] { "OnClick" })
					typeof(Control).GetMethod(m, Any).Invoke(c, at);
			};
			if (modal)
				Start(click);
			else
				app.Run(click);
		}

		public void Click(string item) => app.Run(() => Get<ToolStripMenuItem>(item).PerformClick());

		// Starts an action that shows modal dialogs (file dialog, progress); Finish waits until it has returned.
		int pending;
		public void Start(Action a)
		{
			Interlocked.Increment(ref pending);
			app.Begin(() => { try { a(); } finally { Interlocked.Decrement(ref pending); } });
		}

		public void Finish(int seconds = 20)
		{
			app.Wait(() => pending == 0, seconds);
			Assert.False(app.Run(() => Application.OpenForms.OfType<AudioLoadingForm>().Any()), "the progress dialog stayed open");
		}

		// Picks a file in the program's open/save dialog (Mono's own) as a user types its path and presses the button;
		// or presses a button of another of Mono's dialogs (path null).
		public void PickFile(string path, string button = null, bool wait = true)
		{
			Func<Control, bool> wanted = b => b is Button && (button != null ? b.Text == button : new[] { "&Open", "Open", "&Save", "Save" }.Contains(b.Text));
			var dialog = app.Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Assembly == typeof(Form).Assembly && AppFixture.Descendants(f).Any(wanted)));
			var controls = app.Run(() => AppFixture.Descendants(dialog));
			var click = (Button)controls.First(wanted);
			app.Begin(() =>
			{
				if (path != null)
				{
					// first into the folder of the file, as a user goes there (the dialog refuses a start folder that is gone)
					var view = controls.First(c => c.GetType().Name == "MWFFileView");
					view.GetType().GetMethod("ChangeDirectory", Any, null, new[] { typeof(object), typeof(string) }, null).Invoke(view, new object[] { null, Path.GetDirectoryName(path) });
					controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				}
				click.PerformClick();
			});
			if (wait)
				app.Wait(() => !dialog.Visible);
		}

		// Clicks a menu item whose action shows dialogs (progress), and waits until it has returned.
		public void Do(string item)
		{
			Start(() => Get<ToolStripMenuItem>(item).PerformClick());
			Finish();
		}

		// Clicks Export, closes the trial reminder shown first as a user does, and waits for the export to end.
		public void Export(Action<AudioExportForm> details = null)
		{
			Press("btnExport", true);
			var reminder = app.WaitForm<RegisterBaseForm>();
			app.Run(() => reminder.GetType().GetMethod("OnCloseButtonClicked", Any).Invoke(reminder, null));
			details?.Invoke(app.WaitForm<AudioExportForm>());
			Finish();
		}

		// Chooses the file with the given menu item, or with the load button when item is null.
		public void Load(string path, string item = null)
		{
			if (item == null)
				Press("btnLoadFile", true);
			else
				Start(() => Get<ToolStripMenuItem>(item).PerformClick());
			PickFile(path);
			Finish();
		}

		// Drags the mouse over the wave from fraction a to fraction b of its width.
		public void Drag(double a, double b)
		{
			app.Run(() =>
			{
				var wave = Get<PictureBox>("picWave");
				int y = wave.Height / 2;
				MethodInfo M(string n) => typeof(Control).GetMethod(n, Any);
				M("OnMouseDown").Invoke(wave, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)(wave.Width * a), y, 0) });
				M("OnMouseMove").Invoke(wave, new object[] { new MouseEventArgs(MouseButtons.Left, 0, (int)(wave.Width * b), y, 0) });
				M("OnMouseUp").Invoke(wave, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)(wave.Width * b), y, 0) });
			});
		}

		public static double Seconds(string time) => TimeSpan.ParseExact(time, new[] { @"hh\:mm\:ss\.fff", @"mm\:ss\.fff" }, CultureInfo.InvariantCulture).TotalSeconds;

		public double Duration(string label) => Seconds(Text(label));

		public void Dispose()
		{
			app.Run(() => { if (!Form.IsDisposed) Form.Close(); });
			app.Wait(() => Form.IsDisposed);
			Setting("AudioEditorOutputDir", oldOutputDir);
			try { Directory.Delete(Dir, true); } catch (IOException) { }
		}
	}
}
