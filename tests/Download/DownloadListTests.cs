using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.Utils.VideoConverter.UserControlConvert.Forms;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;
using Zenvitor.VideoDownloadCapture.Download;
using static Tests.Download.DownloadListPage;

namespace Tests.Download
{
	[Collection("App")]
	public class DownloadListTests : IDisposable
	{
		readonly AppFixture app;
		readonly DownloadListPage p;

		public DownloadListTests(AppFixture app)
		{
			this.app = app;
			p = new DownloadListPage(app);
		}

		public void Dispose() => p.Dispose();

		bool In(string list, VideoDownloader d) => app.Run(() => p.List(list).Contains(d) && p.Grid(char.ToUpper(list[0]) + list.Substring(1)).Rows.Cast<DataGridViewRow>().Any(r => r.Tag == d));

		// Remove to the trash (from Downloading and Completed), restore, restart, delete for good with and
		// without the files, with and without the confirmation.
		[Fact]
		public void RemoveRestoreRestartAndDeleteMoveItemsBetweenTheLists()
		{
			VideoDownloader a = p.Download("job8-a"), b = p.Download("job8-b"), c = p.AddPaused("job8-c");
			p.Select("Downloading", c);
			p.Click("DlingRemoveSel");
			p.Select("Completed", a, b);
			p.Click("CmptedRemoveSel");
			Assert.True(In("trash", a) && In("trash", b) && In("trash", c) && !In("completed", a) && !In("downloading", c) && File.Exists(a.OutFile));

			p.Select("Trash", a);
			p.Click("TrashRestore");
			Assert.True(In("completed", a) && !In("trash", a));

			// restart asks first: "No" leaves the item in the trash, "Yes" downloads it
			p.Select("Trash", c);
			p.ClickAndAnswer("TrashRestart", false);
			Assert.True(In("trash", c));
			p.ClickAndAnswer("TrashRestart", true);
			app.Wait(() => In("completed", c), 60);
			Assert.True(File.Exists(c.OutFile));

			// delete for good: confirmed keeping the file, refused, confirmed deleting the file, unconfirmed
			p.Select("Completed", a, c);
			p.Click("CmptedRemoveSel");
			p.Select("Trash", a);
			p.ClickAndAnswer("TrashRemoveSel", true, check: false);
			Assert.True(!In("trash", a) && File.Exists(a.OutFile));
			p.Select("Trash", b);
			p.ClickAndAnswer("TrashRemoveSel", false, check: true);
			Assert.True(In("trash", b) && File.Exists(b.OutFile));
			p.ClickAndAnswer("TrashRemoveSel", true, check: true);
			Assert.True(!In("trash", b) && !File.Exists(b.OutFile));
			Setting("DownloadConfirmOnDelete", false);
			try
			{
				p.Select("Trash", c);
				p.Click("TrashRemoveSel");
				Assert.True(!In("trash", c) && !File.Exists(c.OutFile));
			}
			finally
			{
				Setting("DownloadConfirmOnDelete", true);
			}
		}

		// Rename (F2 / menu, edit in the grid), play, open the folder, the download log.
		[Fact]
		public void RenamePlayOpenFolderAndLogActOnTheCompletedFile()
		{
			VideoDownloader d = p.Download("job9");
			string old = d.OutFile;
			p.Select("Completed", d);
			p.Click("CmptedRename");
			app.Run(() =>
			{
				DataGridView dgv = p.Grid("Completed");
				Assert.True(dgv.IsCurrentCellInEditMode);
				dgv.EditingControl.Text = "job9 renamed";
				dgv.EndEdit();
			});
			Assert.Equal(Path.Combine(p.Folder, "job9 renamed.mp4"), d.OutFile);
			Assert.True(File.Exists(d.OutFile) && !File.Exists(old));
			Assert.Equal("job9 renamed.mp4", d.FileName);

			p.Click("CmptedPlay");
			FormPlayer player = app.WaitForm<FormPlayer>(20);
			Assert.Equal(d.OutFile, app.Run(() => player.PlayTask.FilePath));
			app.Run(() => player.Close());

			// the folder goes to the desktop's opener (xdg-open)
			Opener.Forget();
			p.Click("CmptedOpenFolder");
			Opener.Opened(p.Folder);

			app.Begin(() => p.Menu("CmptedLog").PerformClick());
			DownloadLogForm log = app.WaitForm<DownloadLogForm>();
			string text = app.Run(() => Get<RichTextBox>(log, "txtText").Text);
			Assert.Contains("] : Start.", text);
			Assert.Contains(p.Url("job9"), text);
			Assert.Equal("Close", app.Run(() => Get<RoundButton>(log, "btnClose").TextStr));
			app.Run(() => Call(log, "btnClose_RegionClick", null, EventArgs.Empty));
			app.Wait(() => !log.Visible);
		}

		// The three lists are saved as they change and at close, and a page starting later loads them.
		[Fact]
		public void TheThreeListsAreSavedAndLoadedAtTheNextStart()
		{
			VideoDownloader done = p.Download("job10-done"), trashed = p.Download("job10-trash"), waiting = p.AddPaused("job10-wait");
			Setting("DownloadImmediately", false);
			try
			{
				VDCMainForm.DownloadPassive(new LibDownload.VideoDownloadInformation { RealUrl = p.Url("job10-passive"), OutFile = "job10-passive.mp4", VideoType = Zenvitor.Net.Video.enumProtocolType.HTTP });
			}
			finally
			{
				Setting("DownloadImmediately", true);
			}
			VideoDownloader passive = app.Wait(() => p.List("downloading").FirstOrDefault(d => d.Url == p.Url("job10-passive")));
			p.Select("Completed", trashed);
			p.Click("CmptedRemoveSel");

			// the next start: a new page loads the lists (OnLoad), closing saves them (OnFormClosing)
			app.Run(() =>
			{
				var next = new DownloadTabPage();
				try
				{
					next.CreateControl();
					Func<string, string[]> urls = list => Get<SortableBindingList<VideoDownloader>>(next, list + "Videos").Select(d => d.Url + " " + d.Status + " " + d.OutFile).ToArray();
					Assert.Contains(done.Url + " Done " + done.OutFile, urls("completed"));
					Assert.Contains(trashed.Url + " Done " + trashed.OutFile, urls("trash"));
					Assert.Contains(waiting.Url + " Stopped " + waiting.OutFile, urls("downloading"));
					Assert.Contains(passive.Url + " Stopped " + passive.OutFile, urls("downloading"));

					foreach (string list in new[] { "Downlading", "Completed", "Trash" })
						File.Delete(Path.Combine(Zenvitor.CommUtilities.Config.UserAppDataPath, "Download" + list + ".xml"));
					next.OnFormClosing();
					var saved = new List<VideoDownloader>();
					DownloadEnv.LoadStatus(saved, DownloadEnv.ListType.Trash);
					Assert.Contains(trashed.Url, saved.Select(d => d.Url));
				}
				finally
				{
					Get<System.Timers.Timer>(next, "downloadManagerTimer").Stop();
					next.Dispose();
				}
			});
			p.Select("Downloading", waiting, passive);
			p.Click("DlingRemoveSel");
		}

		// Completed ▸ Add to ▸ Convert / iTunes hand the files to the Convert tab and the iTunes dialog.
		[Fact]
		public void AddToConvertAndITunesHandTheFileOver()
		{
			VideoDownloader d = p.Download("job11");
			p.Select("Completed", d);
			p.Click("CmptedConvert");
			app.Run(() =>
			{
				var convert = Get<ConvertTabPage>(app.Main, "convertTabPage");
				DataGridView files = Get<DataGridView>(convert, "dgvFiles");
				DataGridViewRow row = files.Rows.Cast<DataGridViewRow>().SingleOrDefault(r => Get<string>(r.Tag, "Source") == d.OutFile);
				Assert.True(convert.Visible && row != null);
				files.Rows.Remove(row);
				app.Main.ShowTabPage(VDCMainForm.MainPageIndex.Download);
			});

			app.Begin(() => p.Menu("CmptediTunes").PerformClick());
			iTunesForm itunes = app.WaitForm<iTunesForm>();
			app.Wait(() => Get<DataGridView>(itunes, "dgvTasks").Rows.Cast<DataGridViewRow>().Any(r => Get<string>(r.Tag, "FilePath") == d.OutFile), 20);
			app.Run(() => itunes.DoClose());
			app.Wait(() => !itunes.Visible);
		}

		// The status bar chooses the task; when the last download ends it counts down from 10 and runs it
		// (a power action, through the stand-in), or is cancelled. "Quit" would end this process: not tried here.
		[Fact]
		public void AfterTheLastDownloadTheChosenTaskCountsDownThenRunsOrIsCancelled()
		{
			p.ClearDownloading();
			var bar = app.Run(() => Get<DownloadStatusBar>(app.Main, "downloadStatusBar"));
			ComboBox task = Get<ComboBox>(bar, "cmbFinishTask");
			CheckBox capture = Get<CheckBox>(bar, "chkCapture");
			bool capturing = app.Run(() => capture.Checked);
			app.Run(() => { task.SelectedIndex = 2; capture.Checked = false; });   // the task waits while capture runs
			try
			{
				using (p.Language(Languages, "English"))
				{
					Assert.Equal(2, Setting("DownloadFinishTask"));
					int asked = SystemOperations.Requested.Count;
					p.Download("job12-a");
					var form = app.WaitForm<ScheduleTaskCountDownForm>();
					Func<string> desc = () => app.Run(() => form.Text + ": " + Get<Control>(form, "lblDesc").Text);
					Assert.Equal("After downloading: Lock the computer: Downloads are finished. The computer will be locked in 10 seconds.", desc());
					app.Wait(() => desc().Contains(" 8 seconds"), 5);
					Assert.Empty(SystemOperations.Requested.Skip(asked));
					app.Wait(() => !form.Visible, 12);
					Assert.Equal(new[] { "Lock" }, SystemOperations.Requested.Skip(asked));

					p.Download("job12-b");
					form = app.WaitForm<ScheduleTaskCountDownForm>();
					app.Run(() => Call(form, "btnCancel_RegionClick", null, EventArgs.Empty));
					Assert.False(app.Run(() => form.Visible));
					Assert.Single(SystemOperations.Requested.Skip(asked));
				}
			}
			finally
			{
				app.Run(() => { task.SelectedIndex = 0; capture.Checked = capturing; });
			}
		}

		// Options ▸ Download loads and saves folder, prompts, filters and concurrency (locked at 1 for a
		// trial account) to Config.ini.
		[Fact]
		public void DownloadOptionsAreSavedToConfigIniAndConcurrencyIsLockedInTrial()
		{
			string[] names = { "DownloadOutputDir", "DownloadPromptOnDetected", "DownloadSizeFilterEnabled", "DownloadSizeFilter", "DownloadExtensionFilter", "DownloadTaskConcurrency" };
			object[] old = names.Select(Setting).ToArray();
			app.Begin(() => OptionsForm.ShowForm(app.Main, OptionsForm.PageIndex.Download));
			OptionsForm options = app.WaitForm<OptionsForm>();
			try
			{
				app.Run(() =>
				{
					OptDownloadPage page = AppFixture.Descendants(options).OfType<OptDownloadPage>().Single();
					Assert.True(page.Visible);
					Assert.Equal(p.Folder, Get<Control>(page, "txtOutputFolder").Text);
					NumericUpDown tasks = Get<NumericUpDown>(page, "nudTaskNum");
					Assert.True(!tasks.Enabled && tasks.Value == 1 && Get<Control>(page, "picConcurrencyInvalid").Visible);
					Get<Control>(page, "txtOutputFolder").Text = p.Folder + "-opt";
					Get<CheckBox>(page, "chkShowFindFileMsg").Checked = !(bool)old[1];
					Get<CheckBox>(page, "chkIngoreSmallVideo").Checked = true;
					Get<NumericUpDown>(page, "nudSizeFilter").Value = 123;
					Get<Control>(page, "txtExcludeType").Text = "swf, ts, abc";
					Call(options, "btnOK_Click", null, EventArgs.Empty);
				});
				app.Wait(() => !options.Visible);
				string ini = File.ReadAllText(Path.Combine(Zenvitor.CommUtilities.Config.UserAppDataPath, "Config.ini"));
				foreach (string line in new[] { "OutputDir=" + p.Folder + "-opt", "PromptOnDetected=" + !(bool)old[1], "SizeFilterEnabled=True", "SizeFilter=123", "ExtensionFilter=swf, ts, abc", "TaskConcurrency=" + old[5] })
					Assert.Contains(line, ini.Split('\n').Select(l => l.Trim()), StringComparer.OrdinalIgnoreCase);
				Assert.Contains(".abc", DownloadEnv.ExcludeFileExtentions);
			}
			finally
			{
				if (app.Run(() => options.Visible))
					app.Run(() => options.Close());
				for (int i = 0; i < names.Length; i++)
					Setting(names[i], old[i]);
				Setting("DownloadOutputDir", p.Folder);
				Call(typeof(DownloadTabPage).Assembly.GetType("Zenvitor.VideoDownloadCapture.AppSettings"), "Save");
			}
		}

		// A language change reaches the tab's texts.
		[Fact]
		public void LanguageChangeUpdatesTheTabTexts()
		{
			string dir = Path.Combine(p.Folder, "Languages");
			Directory.CreateDirectory(dir);
			File.Copy(Path.Combine(Languages, "English.txt"), Path.Combine(dir, "English.txt"));
			File.WriteAllLines(Path.Combine(dir, "Test.txt"), new[] { "downloading=DL-test", "trash=Bin-test", "completed=Done-test", "tip_paste_url=Paste-test", "play=Play-test", "download_listheader_filename=Name-test" });
			using (p.Language(dir, "English"))
			{
				Assert.Equal("Downloading", app.Run(() => Get<DownloadTabHeader>(p.Page, "tabDownloading").Title));
				app.Run(() => Call(typeof(DownloadTabPage).Assembly.GetType("Zenvitor.VideoDownloadCapture.LangHelper"), "ChangeLanguage", "Test"));
				app.Run(() =>
				{
					Assert.Equal("DL-test", Get<DownloadTabHeader>(p.Page, "tabDownloading").Title);
					Assert.StartsWith("Done-test", Get<DownloadTabHeader>(p.Page, "tabCompleted").Title);
					Assert.Equal("Bin-test", Get<DownloadTabHeader>(p.Page, "tabTrash").Title);
					Assert.Equal("Paste-test", Get<RoundButton>(p.Page, "btnPasteDownload").TextStr);
					Assert.Equal("Play-test", p.Menu("CmptedPlay").Text);
					Assert.Equal("Name-test", Get<DataGridViewColumn>(p.Page, "colCompletedFileName").HeaderText);
				});
			}
		}
	}
}
