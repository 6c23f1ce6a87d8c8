using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tests.App;
using Tests.Lib001;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;
using Zenvitor.VideoDownloadCapture.Download;

namespace Tests.Download
{
	// The Download tab of the running program, reached through its private parts, and small media files served
	// from 127.0.0.1 that it downloads to get items into its lists.
	sealed class DownloadListPage : IDisposable
	{
		public const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Type Settings = typeof(DownloadTabPage).Assembly.GetType("Zenvitor.VideoDownloadCapture.AppSettings");
		static readonly Lazy<byte[]> Media = new Lazy<byte[]>(MakeMedia);
		static readonly LocalServer Server = new LocalServer((method, uri, body) =>
			uri.AbsolutePath.EndsWith(".mp4") ? new LocalServer.Reply { Type = "video/mp4", Body = Media.Value } : null);

		readonly AppFixture app;
		readonly object outputDir;
		public readonly DownloadTabPage Page;
		public readonly string Folder = Path.Combine(TestHome.Path, "DownloadList-" + Guid.NewGuid().ToString("N").Substring(0, 6));

		public DownloadListPage(AppFixture app)
		{
			this.app = app;
			Page = app.Run(() => AppFixture.Descendants(app.Main).OfType<DownloadTabPage>().Single());
			outputDir = Setting("DownloadOutputDir");
			Directory.CreateDirectory(Folder);
			// the helper where the library looks for it (beside the exe, which here is the test runner, or in the common folder)
			string helper = Path.Combine(Directory.GetParent(Zenvitor.CommUtilities.Config.UserAppDataPath).FullName, "ZenvitorVideoHelper.dll");
			if (!File.Exists(helper))
				File.Copy(Path.Combine(Path.GetDirectoryName(typeof(DownloadListPage).Assembly.Location), "ZenvitorVideoHelper.dll"), helper);
			Setting("DownloadOutputDir", Folder);
		}

		public void Dispose() => Setting("DownloadOutputDir", outputDir);

		public static object Setting(string name) => Settings.GetProperty(name).GetValue(null);

		public static void Setting(string name, object value) => Settings.GetProperty(name).SetValue(null, value);

		public static T Get<T>(object o, string name) => (T)(o.GetType().GetField(name, Any)?.GetValue(o) ?? o.GetType().GetProperty(name, Any).GetValue(o));

		public static object Call(object o, string method, params object[] args) =>
			(o as Type ?? o.GetType()).GetMethods(Any).First(m => m.Name == method && m.GetParameters().Length == args.Length && m.GetParameters().Zip(args, (pa, a) => a == null || pa.ParameterType.IsInstanceOfType(a)).All(ok => ok)).Invoke(o is Type ? null : o, args);

		public SortableBindingList<VideoDownloader> List(string name) => Get<SortableBindingList<VideoDownloader>>(Page, name + "Videos");

		public DataGridView Grid(string name) => Get<DataGridView>(Page, "dgv" + name);

		public ToolStripItem Menu(string name) => Get<ToolStripItem>(Page, "tsmi" + name);

		public string Url(string name) => Server.Url + "/" + name + ".mp4";

		// Hands the URL to the page as a pasted or detected one (VDCMainForm.DownloadActiveUrl) and waits until
		// the download has moved to the Completed list.
		public VideoDownloader Download(string name)
		{
			string url = Url(name);
			VDCMainForm.DownloadActiveUrl(null, url, true);
			try { return app.Wait(() => List("completed").FirstOrDefault(d => d.Url == url), 30); }
			catch { foreach (var d in app.Run(() => List("downloading").ToArray())) Console.WriteLine(d.Url + " " + d.Status + "\n" + string.Join("\n", d.DownloadLogs.Select(l => l.Value))); Console.WriteLine(File.ReadAllText(Path.Combine(Zenvitor.CommUtilities.Config.UserAppDataPath, "Log.txt"))); throw; }
		}

		// The same with "download immediately" off: the item waits (Paused) in the Downloading list.
		public VideoDownloader AddPaused(string name)
		{
			string url = Url(name);
			Setting("DownloadImmediately", false);
			try
			{
				VDCMainForm.DownloadActiveUrl(null, url, true);
			}
			finally
			{
				Setting("DownloadImmediately", true);
			}
			VideoDownloader d = app.Wait(() => List("downloading").FirstOrDefault(x => x.Url == url));
			Xunit.Assert.Equal(DownloadStatus.Paused, d.Status);
			return d;
		}

		// Moves what earlier tests left in the Downloading list to the trash (the after-download task waits for
		// the list to be empty).
		public void ClearDownloading()
		{
			VideoDownloader[] left = app.Run(() => List("downloading").ToArray());
			if (left.Length == 0)
				return;
			Select("Downloading", left);
			if (left.Any(d => d.InDownloadingProgress))
				ClickAndAnswer("DlingRemoveSel", true);
			else
				Click("DlingRemoveSel");
			app.Wait(() => List("downloading").Count == 0);
		}

		// Switches the program to a language of the folder as its menu does (LangHelper.ChangeLanguage); disposing
		// puts back the texts it had (the test runner's folder holds no languages).
		public IDisposable Language(string folder, string name)
		{
			Type helper = typeof(DownloadTabPage).Assembly.GetType("Zenvitor.VideoDownloadCapture.LangHelper"), lang = typeof(Zenvitor.CommUtilities.Lang);
			string[] fields = { "langInfos", "texts", "currentLanguageName" };
			object[] before = fields.Select(f => lang.GetField(f, Any).GetValue(null)).Concat(new[] { helper.GetProperty("CurLangInfo").GetValue(null), Setting("Language") }).ToArray();
			app.Run(() =>
			{
				Zenvitor.CommUtilities.Lang.Init(folder, false);
				Call(helper, "ChangeLanguage", name);
			});
			return new Undo(() =>
			{
				for (int i = 0; i < fields.Length; i++)
					lang.GetField(fields[i], Any).SetValue(null, before[i]);
				helper.GetProperty("CurLangInfo").SetValue(null, before[3]);
				Setting("Language", before[4]);
				app.Run(() => ((Delegate)helper.GetField("LanguageChanged", Any).GetValue(null)).DynamicInvoke());
			});
		}

		public static string Languages => Path.Combine(Path.GetDirectoryName(typeof(DownloadListPage).Assembly.Location), "Languages");

		sealed class Undo : IDisposable
		{
			readonly Action action;
			public Undo(Action action) { this.action = action; }
			public void Dispose() => action();
		}

		// Selects the rows of the downloaders (only those) on the grid's tab.
		public void Select(string grid, params VideoDownloader[] downloaders)
		{
			app.Run(() =>
			{
				DataGridView dgv = Grid(grid);
				Call(Page, "ShowTab", Enum.Parse(typeof(DownTabIndex), grid == "Downloading" ? "Downloading" : grid));
				dgv.ClearSelection();
				foreach (DataGridViewRow row in dgv.Rows)
					row.Selected = downloaders.Contains(row.Tag as VideoDownloader);
			});
		}

		// Clicks a menu item on the UI thread.
		public void Click(string item) => app.Run(() => Menu(item).PerformClick());

		// Clicks a menu item that opens a message box and answers it (ticking its check box when asked).
		public void ClickAndAnswer(string item, bool yes, bool check = false)
		{
			app.Begin(() => Menu(item).PerformClick());
			MessageBoxForm box = app.WaitForm<MessageBoxForm>();
			app.Run(() =>
			{
				Get<CheckBox>(box, "chkChecker").Checked = check;
				Get<Control>(box, yes ? "btnOk" : "btnCancel").GetType().GetMethod("PerformClick").Invoke(Get<Control>(box, yes ? "btnOk" : "btnCancel"), null);
			});
			app.Wait(() => !box.Visible);
		}

		static byte[] MakeMedia()
		{
			string file = Path.Combine(TestHome.Path, "downloadlist-media.mp4");
			Directory.CreateDirectory(TestHome.Path);
			using (Process p = Process.Start(new ProcessStartInfo("ffmpeg", "-y -v error -f lavfi -i testsrc=size=96x64:rate=10:duration=1 -f lavfi -i sine=duration=1 -c:v mpeg4 -c:a aac -shortest \"" + file + "\"") { UseShellExecute = false }))
				p.WaitForExit();
			return File.ReadAllBytes(file);
		}
	}
}
