using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Tests.Record
{
	// The Record tab of the running program, an output folder of its own, and ffprobe over the files it makes.
	public abstract class RecordCaptureBase : IDisposable
	{
		protected readonly AppFixture app;
		protected readonly RecordTabPage page;
		protected readonly string outDir = Path.Combine(Path.GetTempPath(), "svr-rec-" + Guid.NewGuid().ToString("N"));
		readonly string oldOutDir, oldInput;
		readonly bool oldCountdown, oldReminder;

		protected RecordCaptureBase(AppFixture app)
		{
			this.app = app;
			page = app.Run(() => AppFixture.Descendants(app.Main).OfType<RecordTabPage>().Single());
			oldOutDir = RecorderConfig.OutputAutoSaveDir;
			oldInput = RecorderConfig.RecAudioInput;
			oldCountdown = RecorderConfig.RecShowCountdown;
			oldReminder = RecorderConfig.RecShowHotkeyReminder;
			RecorderConfig.OutputAutoSaveDir = outDir;
			app.Run(() => app.Main.ShowTabPage(VDCMainForm.MainPageIndex.Record));
		}

		Form target;

		// What is to be recorded: a magenta window at bounds.
		protected void ShowTarget(Rectangle bounds) => target = app.Run(() =>
		{
			var f = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = bounds, BackColor = Color.Magenta, ShowInTaskbar = false };
			f.Show();
			return f;
		});

		public static bool IsTarget(Color c) => c.R > 200 && c.G < 60 && c.B > 200;

		public void Dispose()
		{
			if (Rec.Status == enumRecStatus.Recording || Rec.Status == enumRecStatus.Paused)
				app.Run(() => Rec.Cancel());
			app.Run(() =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is WebcamRecordForm || f.GetType().Name == "AudioRecControlForm").ToArray())
					f.Dispose();
				Field<System.Collections.Generic.List<RecordAVFile>>(page, "avFileList").RemoveAll(f => f.FullPath.StartsWith(outDir));
				Call(page, "RefreshFileListCtrlRows");
				target?.Dispose();
				app.Main.ShowTabPage(VDCMainForm.MainPageIndex.Download);
				VDCMainForm.ShowForm();
			});
			RecorderConfig.OutputAutoSaveDir = oldOutDir;
			RecorderConfig.RecAudioInput = oldInput;
			RecorderConfig.RecShowCountdown = oldCountdown;
			RecorderConfig.RecShowHotkeyReminder = oldReminder;
			try { Directory.Delete(outDir, true); } catch (IOException) { }
		}

		public static T Field<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
					return (T)f.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		public static object Call(object o, string name, params object[] args)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				var m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (m != null)
					return m.Invoke(o, args);
			}
			throw new MissingMethodException(o.GetType().Name, name);
		}

		protected T Item<T>(string name) => Field<T>(page, name);

		// Clicks a menu item or button of a window on the UI thread without waiting (it may open modal dialogs).
		protected void Click(ToolStripItem item) => app.Begin(() => item.PerformClick());

		// Clicks a button of a window: a tool strip button, or a plain control (as a mouse click raises it).
		protected void Click(Control owner, string name) => app.Begin(() =>
		{
			object button = Field<object>(owner, name);
			if (button is ToolStripItem item)
				item.PerformClick();
			else
				Call(button, "OnClick", EventArgs.Empty);
		});

		// The trial reminder that comes before every recording: dismissed as a user does.
		protected void DismissTrialReminder()
		{
			var reminder = app.Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.StartsWith("TrialReminderForm") && f.Visible));
			app.Run(() => Field<IButtonControl>(reminder, reminder is TrialReminderForm ? "btnCancel" : "btnEvaluate").PerformClick());
		}

		// An open, visible window of a type the program keeps internal.
		protected Form WaitForm(string typeName, int seconds = 10) => app.Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible), seconds);

		protected void WaitStatus(enumRecStatus status, int seconds = 15) => app.Wait(() => Rec.Status == status, seconds);

		// The n-th finished recording of this test as the list shows it (size and duration filled in).
		protected RecordAVFile WaitListed(int n, int seconds = 20)
		{
			var deadline = DateTime.Now.AddSeconds(seconds);
			for (; ; Thread.Sleep(100))
			{
				var files = app.Run(() => Field<System.Collections.Generic.List<RecordAVFile>>(page, "avFileList").Where(f => f.FullPath.StartsWith(outDir)).ToList());
				if (files.Count == n && files.All(f => f.CanOperate && File.Exists(f.FullPath)))
					return files[0];
				Assert.True(DateTime.Now < deadline, "listed: " + string.Join(", ", files.Select(f => f.FileName + " " + f.Size + " " + f.CanOperate)) + "; " + Rec.Status + string.Join("\n", File.ReadAllLines(Path.Combine(Zenvitor.CommUtilities.Config.UserAppDataPath, "Log.txt")).Where(l => l.Contains("ERROR") || l.Contains("Rec"))));
			}
		}

		// The Record button (its button part, not the drop-down).
		protected void ClickRecordButton() => app.Begin(() => Call(page, "btnRecord_ButtonClick", page, EventArgs.Empty));

		public static string Probe(string file, string entries)
		{
			var p = Process.Start(new ProcessStartInfo("ffprobe", "-v error " + entries + " -of default=nw=1 \"" + file + "\"")
			{ UseShellExecute = false, RedirectStandardOutput = true });
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return output.Trim();
		}

		public static string Size(string file) => Probe(file, "-select_streams v -show_entries stream=width,height").Replace("width=", "").Replace("\nheight=", "x");

		public static double Duration(string file) => double.Parse(Probe(file, "-show_entries format=duration").Split('=')[1], CultureInfo.InvariantCulture);

		// Colour of one pixel of the frame at the given second.
		public static Color Pixel(string file, double second, int x, int y)
		{
			string png = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
			var p = Process.Start(new ProcessStartInfo("ffmpeg", string.Format(CultureInfo.InvariantCulture, "-v error -ss {0} -i \"{1}\" -frames:v 1 \"{2}\"", second, file, png)) { UseShellExecute = false });
			p.WaitForExit();
			using (var bmp = new Bitmap(png))
			{
				Color c = bmp.GetPixel(x, y);
				File.Delete(png);
				return c;
			}
		}
	}
}
