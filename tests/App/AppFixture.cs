using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Tests.App
{
	// Starts the program once, as its Program.Main does, on a thread of its own, with a settings folder of its own;
	// the tests of the "App" collection work on its windows through Run (on the program's UI thread).
	public sealed class AppFixture : IDisposable
	{
		readonly Thread thread;

		public AppFixture()
		{
			Directory.CreateDirectory(TestHome.Path);
			string settings = Zenvitor.CommUtilities.Config.UserAppDataPath;
			File.WriteAllText(Path.Combine(settings, "Config.ini"), "[Main]\r\nCloseToTray=False\r\nConfirmOnClose=False\r\n");
			MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
			thread = new Thread(() => main.Invoke(null, new object[] { new string[0] }));
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			var deadline = DateTime.Now.AddSeconds(60);
			while (!Shown())
			{
				Assert.True(DateTime.Now < deadline && thread.IsAlive, "the main window did not open");
				Thread.Sleep(100);
			}
		}

		static bool Shown()
		{
			var form = typeof(VDCMainForm).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null) as Form;
			// shown: visible, with the tab page chosen at its start (OnShown) visible too
			return form != null && form.IsHandleCreated && (bool)form.Invoke((Func<bool>)(() => form.Visible && Descendants(form).Any(c => c is MainTabPage && c.Visible)));
		}

		public static Control[] Descendants(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x))).ToArray();

		public VDCMainForm Main => VDCMainForm.Instance;

		public T Run<T>(Func<T> f) => (T)Main.Invoke(f);

		public void Run(Action a) => Main.Invoke(a);

		// Starts a on the UI thread without waiting: for actions that open a modal dialog.
		public void Begin(Action a) => Main.BeginInvoke(a);

		// Polls f on the UI thread until it gives a value other than its default.
		public T Wait<T>(Func<T> f, int seconds = 10)
		{
			var deadline = DateTime.Now.AddSeconds(seconds);
			for (T value; ; Thread.Sleep(50))
			{
				if (!Equals(value = Run(f), default(T)))
					return value;
				Assert.True(DateTime.Now < deadline, "timed out waiting");
			}
		}

		// The open, visible window of type T (a dialog opened through Begin).
		public T WaitForm<T>(int seconds = 10) where T : Form => Wait(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible), seconds);

		public void Dispose()
		{
			Run(() => { Main.DirectExiting = true; Main.Close(); });
			thread.Join(TimeSpan.FromSeconds(30));
		}
	}

	[CollectionDefinition("App")]
	public class AppCollection : ICollectionFixture<AppFixture> { }
}
