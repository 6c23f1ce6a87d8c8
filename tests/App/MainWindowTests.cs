using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;
using Zenvitor.VideoDownloadCapture.Download;
using static Tests.App.MainWindowKit;

namespace Tests.App
{
	// The main window's own jobs: start, tabs, menus, close, hot keys, licence.
	[Collection("App")]
	public class MainWindowTests
	{
		readonly AppFixture app;

		public MainWindowTests(AppFixture app) { this.app = app; }

		[Fact]
		public void StartLoadsSettingsAndLanguageAndShowsHeaderTilesAndStatusBar()
		{
			app.Run(() =>
			{
				Assert.Equal(Zenvitor.VideoDownloadCapture.App.Name, app.Main.Text);
				Assert.False(Get<bool>(Settings, "ConfirmOnClose") || Get<bool>(Settings, "CloseToTray"));   // as the fixture's Config.ini says (defaults: true)
				Assert.Equal("English", Get<string>(Settings, "Language"));
				Assert.Equal("English", Lang.CurrentLanguageName);
				var download = Get<MainTabTile>(app.Main, "tileDownload");
				Assert.True(download.Visible && download.IsSelected && Get<Control>(app.Main, "downloadStatusBar").Visible);
				Assert.Equal(Lang.Get("tab_download"), download.Title);
				Assert.NotEqual("tab_download", download.Title);
			});
		}

		[Fact]
		public void SecondStartEndsAtOnceAndClosingTheFirstSavesItsListsAndSettings()
		{
			// starts by the README's command on a display of their own, with settings of their own
			string home = Path.Combine(TestHome.Path, "second-start"), settings = Path.Combine(home, "Zenvitor", "Streaming Video Recorder");
			Directory.CreateDirectory(settings);
			File.WriteAllText(Path.Combine(settings, "Config.ini"), "[Main]\r\nCloseToTray=False\r\nConfirmOnClose=False\r\n");
			using (var x = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -screen 0 1600x1000x24 -nolisten tcp") { UseShellExecute = false, RedirectStandardOutput = true }))
			{
				string display = ":" + x.StandardOutput.ReadLine();
				Func<string, string, Process> run = (file, args) =>
				{
					var info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
					info.EnvironmentVariables["XDG_CONFIG_HOME"] = home;
					info.EnvironmentVariables["DISPLAY"] = display;
					return Process.Start(info);
				};
				Process first = null;
				try
				{
					first = run("mono", "StreamingVideoRecorder.exe");
					string window;
					for (var deadline = DateTime.Now.AddSeconds(30); (window = run("xdotool", "search --onlyvisible --name \"Streaming Video Recorder\"").StandardOutput.ReadLine()) == null; Thread.Sleep(200))
						Assert.True(DateTime.Now < deadline && !first.HasExited, "the first start failed");
					using (var second = run("mono", "StreamingVideoRecorder.exe"))
					{
						bool ended = second.WaitForExit(20000);
						if (!ended)
							second.Kill();
						Assert.True(ended, "a second program started while the first runs");
					}
					Assert.False(first.HasExited);

					run("xdotool", "mousemove --window " + window + " 1180 23 click 1").WaitForExit();   // the header's close button (1200 - 11 - 18 / 2, 14 + 18 / 2)
					Assert.True(first.WaitForExit(20000), "closing did not end the program");
					Assert.True(File.Exists(Path.Combine(settings, "DownloadDownlading.xml")));   // the pages' closing work
					Assert.Contains("Language=English", File.ReadAllText(Path.Combine(settings, "Config.ini")));   // settings written at exit
				}
				finally
				{
					if (first != null && !first.HasExited)
						first.Kill();
					x.Kill();
				}
			}
		}

		[Fact]
		public void TilesSwitchPagesWithTheirStatusBarsAndDetectingOpensTheBrowserWithCapture()
		{
			foreach (var tab in new[] { "Record", "Convert", "Download" })
			{
				app.Run(() =>
				{
					Click(Get<MainTabTile>(app.Main, "tile" + tab));
					foreach (var other in new[] { "Download", "Record", "Convert" })
					{
						string page = char.ToLower(other[0]) + other.Substring(1);
						Assert.Equal(other == tab, Get<Control>(app.Main, page + "TabPage").Visible);
						Assert.Equal(other == tab, Get<Control>(app.Main, page + "StatusBar").Visible);
					}
				});
			}

			app.Run(() =>
			{
				Assert.False(Program.EnableInternalDetectAndLib);
				Assert.False(Get<Control>(app.Main, "tileDetecting").Visible || Get<Control>(app.Main, "tileLibrary").Visible);
				app.Main.ShowTabPage(VDCMainForm.MainPageIndex.Dectect);   // no such page here: the current one stays
				Assert.True(Get<Control>(app.Main, "downloadTabPage").Visible);
			});
			try
			{
				app.Run(() => VDCMainForm.OpenUrlDetecting("http://127.0.0.1:9/video-page"));
				Opener.Opened("http://127.0.0.1:9/video-page");
				app.Wait(() => DownloadDetecter.Detecting);   // capture starts in the background
			}
			finally
			{
				app.Run(() => DownloadDetecter.StopDetect());
			}
		}

		[Fact]
		public void MainMenuOpensSettingsLanguageRegisterLinksUpdateAndAbout()
		{
			app.Run(() => Click(app.Main, (System.Drawing.Rectangle)Call(app.Main, "GetMenuButtonRect")));
			Assert.True(app.Run(() => Get<ContextMenuStrip>(app.Main, "mainMenu").Visible));
			app.Run(() => Get<ContextMenuStrip>(app.Main, "mainMenu").Close());

			// the dark cover behind the dialog pictures the main window as it is, not what else lay over it on the screen
			var over = app.Run(() => new Form { FormBorderStyle = FormBorderStyle.None, BackColor = System.Drawing.Color.Magenta, StartPosition = FormStartPosition.Manual, Bounds = app.Main.Bounds, ShowInTaskbar = false });
			app.Run(() => { over.Show(); over.Refresh(); });
			Thread.Sleep(500);
			app.Item("tsmiMainSettings");
			app.WaitForm<OptionsForm>();
			var cover = Get<Form>(app.Main, "disableMask");
			var picture = app.Wait(() => cover.Visible ? (System.Drawing.Bitmap)cover.BackgroundImage : null);
			app.Run(() => over.Close());
			Assert.DoesNotContain(app.Run(() => Enumerable.Range(0, picture.Width).Select(x => picture.GetPixel(x, picture.Height / 2)).ToArray()), c => c.R > 100 && c.G < 50 && c.B > 100);
			app.End<OptionsForm>();
			app.Item("tsmiMainRegister");
			app.End<RegisterForm>();
			app.Item("tsmiMainAbout");
			app.End<AboutForm>();

			app.Run(() =>
			{
				var tile = Get<MainTabTile>(app.Main, "tileDownload");
				var english = Get<ToolStripMenuItem>(app.Main, "tsmiMainLang").DropDownItems.Cast<ToolStripMenuItem>().Single();
				Set(Settings, "Language", "");
				Set(typeof(Program).Assembly.GetType("Zenvitor.VideoDownloadCapture.LangHelper"), "CurLangInfo", null);   // as if another language were on
				tile.Title = "";
				english.PerformClick();
				Assert.True(english.Checked);
				Assert.Equal("English", Get<string>(Settings, "Language"));   // Program.Main saves the settings at exit
				Assert.Equal(Lang.Get("tab_download"), tile.Title);   // texts switched live
			});

			foreach (var link in new[] { new[] { "tsmiMainUserGuide", Urls.FAQ }, new[] { "tsmiMainForum", Urls.Forum }, new[] { "tsmiMainSuggestWebsite", Urls.SuggestSites }, new[] { "tsmiMainSupport", Urls.Support }, new[] { "tsmiFeedback", Urls.Support } })
			{
				app.Item(link[0]);
				Opener.Opened(link[1]);
			}

			string asked = null;
			using (var service = new Tests.Lib001.LocalServer((method, url, body) => { asked = url.Query; return "{\"version\":\"99.0\",\"url\":\"http://127.0.0.1:9/new-version\"}"; }))
			{
				string host = Config.SupportServiceHost;
				Config.SupportServiceHost = service.Url;
				try
				{
					app.Item("tsmiMainUpdate");
					app.End<MessageBoxForm>(DialogResult.OK);
					Opener.Opened("http://127.0.0.1:9/new-version");
					Assert.Contains("name=" + Uri.EscapeDataString(Application.ProductName), asked);
				}
				finally
				{
					Config.SupportServiceHost = host;
				}
			}
		}

		[Fact]
		public void AppsMenuOpensAudioEditorITunesAndLinks()
		{
			app.Run(() => Click(app.Main, (System.Drawing.Rectangle)Call(app.Main, "GetAppsButtonRect")));
			Assert.True(app.Run(() => Get<ContextMenuStrip>(app.Main, "appsMenu").Visible));
			app.Run(() => Get<ContextMenuStrip>(app.Main, "appsMenu").Close());

			app.Item("tsmiAppsAudioEdit");
			app.End<AudioEditorForm>();
			app.Item("tsmiAppsiItunes");
			app.End<iTunesForm>();
			app.Item("tsmiAppsMoblie");
			Opener.Opened(Urls.PhoneManagerHome);
			app.Item("tsmiAppsMore");
			Opener.Opened(Zenvitor.VideoDownloadCapture.App.IsVelreDexVersion ? Urls.VelreDexMore : Urls.ZenvitorHome);
		}

		[Fact]
		public void ClosingAsksThenHidesToTrayAndTheTrayShowsTheWindowAgain()
		{
			bool reallyClosed = false;
			FormClosingEventHandler guard = (s, e) => { reallyClosed |= !e.Cancel; e.Cancel = true; };
			app.Run(() => { app.Main.FormClosing += guard; Set(Settings, "ConfirmOnClose", true); });
			try
			{
				app.Begin(() => app.Main.Close());
				app.End<CloseActionForm>();
				Assert.True(app.Run(() => app.Main.Visible));

				app.Begin(() => app.Main.Close());
				var ask = app.WaitForm<CloseActionForm>();
				app.Run(() => { Get<RadioButton>(ask, "rdoTray").Checked = true; Get<RoundButton>(ask, "btnOk").PerformClick(); });
				app.Wait(() => !app.Main.Visible);
				Assert.True(Get<bool>(Settings, "CloseToTray"));

				app.Item("tsmiShowWindow");
				app.Wait(() => app.Main.Visible);
				Assert.False(reallyClosed);
			}
			finally
			{
				app.Run(() => { app.Main.FormClosing -= guard; Set(Settings, "ConfirmOnClose", false); Set(Settings, "CloseToTray", false); VDCMainForm.ShowForm(); });
			}
		}

		[Fact]
		public void HotkeysAreRegisteredAtStartAndAfterChangesAndATipShowsWhenTheyCannotBe()
		{
			var registered = Get<System.Collections.IList>(typeof(HotkeyHelper), "registeredKeys");
			var keys = new[] { Keys.Control | Keys.F6, Keys.Control | Keys.F10, Keys.Control | Keys.F7, Keys.Control | Keys.Alt | Keys.E };
			Assert.Equal(keys, app.Run(() => registered.Cast<Keys>().ToArray()));
			Assert.Empty(app.Run(() => Application.OpenForms.OfType<OptionsForm>().ToArray()));   // registered, so Options did not open at start

			string stop = Get<string>(Settings, "HotkeyRecStop");
			try
			{
				app.Run(() => Set(Settings, "HotkeyRecStop", Get<string>(Settings, "HotkeyRecStart")));
				bool usable = true;
				app.Begin(() => usable = VDCMainForm.UpdateHotkeys());
				app.End<MessageBoxForm>(DialogResult.OK);
				app.Wait(() => !usable);

				app.Run(() => Set(Settings, "HotkeyRecStop", "Ctrl+F9"));
				Assert.True(app.Run(() => VDCMainForm.UpdateHotkeys()));
				Assert.Contains(Keys.Control | Keys.F9, app.Run(() => registered.Cast<Keys>().ToArray()));
			}
			finally
			{
				app.Run(() => { Set(Settings, "HotkeyRecStop", stop); VDCMainForm.UpdateHotkeys(); });
			}
		}

		[Fact]
		public void TrialRemindsWhenOverAndTheAccountAndStoreButtonsLeadToTrialAndPurchase()
		{
			var start = Get<DateTime>(typeof(RegisterMgr), "trialStart");
			try
			{
				app.Run(() => Call(app.Main, "CheckLicense"));   // trial running: no reminder
				Set(typeof(RegisterMgr), "trialStart", DateTime.Today.AddDays(-30));
				app.Begin(() => Call(app.Main, "CheckLicense"));
				app.End<TrialReminderFormNew>();
			}
			finally
			{
				Set(typeof(RegisterMgr), "trialStart", start);
			}

			app.Begin(() => Click(app.Main, (System.Drawing.Rectangle)Call(app.Main, "GetAccountButtonRect")));
			app.End<TrialReminderFormNew>();
			Assert.False(RegisterMgr.IsRegistered);

			app.Run(() => Click(app.Main, (System.Drawing.Rectangle)Call(app.Main, "GetStoreButtonRect")));
			Opener.Opened(Urls.Purchase);
		}
	}
}
