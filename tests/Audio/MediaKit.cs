using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Tests.Audio
{
	// Small helpers for the media tests: media made with ffmpeg, private fields, dialogs dismissed as a user would.
	static class MediaKit
	{
		public static string NewDir()
		{
			string dir = Path.Combine(TestHome.Path, "media-" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(dir);
			return dir;
		}

		// A clip of the given seconds: video (test pattern) and/or audio (sine), its format from the extension.
		public static string Make(string dir, string name, double seconds, bool video = true, bool audio = true, string size = "160x120")
		{
			string file = Path.Combine(dir, name);
			string args = "-v error -y " + (video ? $"-f lavfi -i testsrc=size={size}:rate=10:duration={seconds} " : "")
				+ (audio ? $"-f lavfi -i sine=frequency=440:duration={seconds} " : "")
				+ (video && Path.GetExtension(name) != ".avi" ? "-c:v libx264 -preset ultrafast -pix_fmt yuv420p " : "") + $"\"{file}\"";
			Assert.Equal(0, Run("ffmpeg", args));
			return file;
		}

		// ffprobe: "video,audio" stream types and the duration in seconds.
		public static (string streams, double duration) Probe(string file)
		{
			var psi = new ProcessStartInfo("ffprobe", $"-v error -show_entries stream=codec_type:format=duration -of csv=p=0 \"{file}\"")
				{ UseShellExecute = false, RedirectStandardOutput = true };
			using (var p = Process.Start(psi))
			{
				var lines = p.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim().TrimEnd(',')).ToList();
				p.WaitForExit();
				double d = double.Parse(lines.Last(), System.Globalization.CultureInfo.InvariantCulture);
				return (string.Join(",", lines.Take(lines.Count - 1)), d);
			}
		}

		public static int Run(string program, string args)
		{
			using (var p = Process.Start(new ProcessStartInfo(program, args) { UseShellExecute = false }))
			{
				p.WaitForExit();
				return p.ExitCode;
			}
		}

		static readonly Type settings = typeof(Zenvitor.VideoDownloadCapture.iTunesForm).Assembly.GetType("Zenvitor.VideoDownloadCapture.AppSettings");

		// Reads a setting of AppSettings (internal), setting it to value when one is given; gives the old value.
		public static object Setting(string name, object value = null)
		{
			var p = settings.GetProperty(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			object old = p.GetValue(null);
			if (value != null)
				p.SetValue(null, value);
			return old;
		}

		public static T Field<T>(object o, string name) =>
			(T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

		// Waits for the modal message box and answers it with OK/Yes (or Cancel/No); gives its text.
		public static string Answer(AppFixture app, bool ok = true, int seconds = 20)
		{
			var box = app.WaitForm<Zenvitor.VideoDownloadCapture.MessageBoxForm>(seconds);
			return app.Run(() =>
			{
				string text = Field<Label>(box, "lblMessage").Text;
				Field<RoundButton>(box, ok ? "btnOk" : "btnCancel").PerformClick();
				return text;
			});
		}

		// The trial reminder shown before a limited action: the user goes on evaluating.
		public static void DismissTrial(AppFixture app)
		{
			var form = app.Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name.StartsWith("TrialReminderForm")), 20);
			app.Run(() => Field<RoundButton>(form, form.GetType().Name == "TrialReminderForm" ? "btnCancel" : "btnEvaluate").PerformClick());
			app.Wait(() => !form.Visible);
		}
	}
}
