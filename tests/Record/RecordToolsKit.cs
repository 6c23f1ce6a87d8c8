using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;
using Zenvitor.VideoDownloadCapture.Recording;

namespace Tests.Record
{
	// Shared steps of the RecordTools tests: the program's record tab, its recordings and their files.
	static class RecordToolsKit
	{
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		static readonly Assembly Prog = typeof(VDCMainForm).Assembly;
		public static readonly Type Processor = Prog.GetType("Zenvitor.VideoDownloadCapture.Recording.RecordProcessor");

		public static object Get(object o, string name)
		{
			for (Type t = o as Type ?? o.GetType(); t != null; t = t.BaseType)
			{
				var f = t.GetField(name, All);
				if (f != null)
					return f.GetValue(o is Type ? null : o);
				var p = t.GetProperty(name, All);
				if (p != null)
					return p.GetValue(o is Type ? null : o);
			}
			throw new MissingMemberException(name);
		}

		public static object Call(object o, string name, params object[] args)
		{
			for (Type t = o as Type ?? o.GetType(); t != null; t = t.BaseType)
			{
				var m = t.GetMethods(All).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
				if (m != null)
					return m.Invoke(o is Type ? null : o, args);
			}
			throw new MissingMethodException(name);
		}

		public static void Mouse(Control c, string what, MouseButtons b, Point p) => Call(c, "OnMouse" + what, new MouseEventArgs(b, 1, p.X, p.Y, 0));

		public static RecordTabPage Page(AppFixture app) => (RecordTabPage)Get(app.Main, "recordTabPage");

		// Sets RecorderConfig (or AppSettings) values; Dispose puts the old ones back.
		public static IDisposable Config(Type type, params object[] nameValues)
		{
			var old = new List<object>();
			for (int i = 0; i < nameValues.Length; i += 2)
			{
				var p = type.GetProperty((string)nameValues[i]);
				old.Add(p.Name);
				old.Add(p.GetValue(null));
				p.SetValue(null, nameValues[i + 1]);
			}
			return new Undo(() => { for (int i = 0; i < old.Count; i += 2) type.GetProperty((string)old[i]).SetValue(null, old[i + 1]); });
		}

		// Recorder settings for a test: no countdown or hot-key reminder, files in the test's home; plus nameValues.
		public static IDisposable Config(params object[] nameValues) => Config(typeof(RecorderConfig), new object[] {
			"RecShowCountdown", false, "RecShowHotkeyReminder", false, "OutputAutoSaveDir", System.IO.Path.Combine(TestHome.Path, "Record") }.Concat(nameValues).ToArray());

		class Undo : IDisposable
		{
			readonly Action undo;
			public Undo(Action undo) { this.undo = undo; }
			public void Dispose() => undo();
		}

		public static IRecord NewRecord(enumRecType type, Rectangle rect)
		{
			var record = (IRecord)Call(Prog.GetType("Zenvitor.VideoDownloadCapture.Recording.RecordFactory"), "CreateRecord", type);
			record.FileFormat = RecorderConfig.OutputVideoFileFormat;
			record.RecOptions.RecordRect = rect;
			record.RecOptions.OutputFile = (string)Call(Processor, "GetDefaultOutputFileName", "", "");
			return record;
		}

		// A region recording as RecordTabPage.RecordRegion starts it once the region is chosen (hide the window, DoRecord),
		// answering the trial reminder; returns when the engine records.
		public static IRecord StartRegion(AppFixture app, Rectangle rect)
		{
			var record = app.Run(() => NewRecord(enumRecType.Region, rect));
			app.Begin(() =>
			{
				Call(Processor, "PreRecording", record);
				Call(Page(app), "DoRecord", record);
			});
			CloseTrialReminder(app);
			app.Wait(() => Rec.Status == enumRecStatus.Recording);
			return record;
		}

		public static void CloseTrialReminder(AppFixture app)
		{
			var form = app.Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => (f is TrialReminderForm || f is TrialReminderFormNew) && f.Visible));
			app.Run(() => Call(form, "btnCancel_Click", form, EventArgs.Empty));
		}

		// Waits for the joined file of the recording that ends now (the stop itself is up to the caller).
		public static MediaInfo WaitCompleted(AppFixture app, Action stop)
		{
			MediaInfo done = null;
			Rec.onCompletedEventHandler handler = (id, mi) => done = mi;
			Rec.onCompleted += handler;
			try
			{
				stop();
				app.Wait(() => done != null, 20);
				app.Wait(() => !IsRecording);
				return done;
			}
			finally
			{
				Rec.onCompleted -= handler;
			}
		}

		public static bool IsRecording => (bool)Get(Processor, "IsRecording");

		public static MediaInfo Stop(AppFixture app) => WaitCompleted(app, () => app.Run(() => Call(Processor, "StopRecording")));

		public static string Run(string exe, string args)
		{
			var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return output.Trim();
		}

		public static string Probe(string file, string entries) =>
			Run("ffprobe", "-v error -of default=nw=1:nk=1 " + entries + " \"" + file + "\"");

		// Frames of the video (ffmpeg input options, e.g. "-ss 1", and output options, e.g. "-frames:v 1") as [x, y] colours.
		public static List<Color[,]> Frames(string file, string input, string output)
		{
			var size = Probe(file, "-select_streams v:0 -show_entries stream=width,height").Split('\n').Select(int.Parse).ToArray();
			var p = Process.Start(new ProcessStartInfo("ffmpeg", "-v error " + input + " -i \"" + file + "\" " + output + " -f rawvideo -pix_fmt rgb24 -")
				{ UseShellExecute = false, RedirectStandardOutput = true });
			var ms = new System.IO.MemoryStream();
			p.StandardOutput.BaseStream.CopyTo(ms);
			p.WaitForExit();
			byte[] b = ms.ToArray();
			var frames = new List<Color[,]>();
			for (int i = 0; i + size[0] * size[1] * 3 <= b.Length; )
			{
				var frame = new Color[size[0], size[1]];
				for (int y = 0; y < size[1]; y++)
					for (int x = 0; x < size[0]; x++, i += 3)
						frame[x, y] = Color.FromArgb(b[i], b[i + 1], b[i + 2]);
				frames.Add(frame);
			}
			Assert.NotEmpty(frames);
			return frames;
		}

		public static Color[,] LastFrame(string file) => Frames(file, "", "-vf fps=4").Last();

		public static bool Near(Color c, Color want, int tolerance = 60) =>
			Math.Abs(c.R - want.R) + Math.Abs(c.G - want.G) + Math.Abs(c.B - want.B) <= tolerance;

		// A plain coloured window on the screen (something known for the recorder to capture).
		public static Form Patch(AppFixture app, Rectangle bounds, Color color) => app.Run(() =>
		{
			var f = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = bounds, BackColor = color, ShowInTaskbar = false, TopMost = true };
			f.Show();
			f.Bounds = bounds;
			return f;
		});
	}
}
