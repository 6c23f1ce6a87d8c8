using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Tests.Shell
{
	[Collection("App")]
	public class SettingsLanguageTests
	{
		readonly AppFixture app;

		public SettingsLanguageTests(AppFixture app) { this.app = app; }

		[Fact]
		public void SettingsAreSavedToConfigIniAndLoadedBackAndAMissingFileGivesTheDefaults()
		{
			string file = Ui.ConfigFile, kept = file + ".kept";
			object format = null, processors = null;
			app.Run(() =>
			{
				format = Ui.Setting("DownloadVideoFormat");
				processors = Ui.Setting("ConvertUseProcessors");
				try
				{
					Ui.Setting("DownloadVideoFormat", "MKV");
					Ui.Setting("ConvertUseProcessors", 0.5f);
					Ui.Static("AppSettings", "Save");
					Assert.Contains("VideoFormat=MKV", File.ReadAllText(file));

					Ui.Setting("DownloadVideoFormat", "AVI");
					Ui.Setting("ConvertUseProcessors", 1f);
					Ui.Static("AppSettings", "Load");
					Assert.Equal("MKV", Ui.Setting("DownloadVideoFormat"));
					Assert.Equal(0.5f, Ui.Setting("ConvertUseProcessors"));
					Assert.False((bool)Ui.Setting("CloseToTray")); // as the test settings hold

					File.Move(file, kept);
					Ui.Static("AppSettings", "Load");
					Assert.Equal("MP4", Ui.Setting("DownloadVideoFormat"));
					Assert.True((bool)Ui.Setting("CloseToTray"));
				}
				finally
				{
					if (File.Exists(kept))
					{
						File.Delete(file);
						File.Move(kept, file);
					}
					Ui.Static("AppSettings", "Load");
					Ui.Setting("DownloadVideoFormat", format);
					Ui.Setting("ConvertUseProcessors", processors);
					Ui.Static("AppSettings", "Save");
				}
			});
		}

		[Fact]
		public void LanguageFilesAreListedAndTheMenuSwitchesTheTextsOfTheMainWindow()
		{
			var tile = app.Run(() => Ui.Get<MainTabTile>(app.Main, "tileDownload"));
			Assert.Equal("Download", app.Run(() => tile.Title));
			Assert.Equal("OK", Lang.Get("ok"));
			Assert.Equal("no_such_key", Lang.Get("no_such_key"));

			// a second language beside the shipped one
			string english = Lang.LangInfos.Single(l => l.LanguageName == "English").FilePath;
			string other = Path.Combine(Path.GetDirectoryName(english), "Pseudo.txt");
			File.WriteAllLines(other, File.ReadAllLines(english).Select(l => l.StartsWith("tab_download=") ? "tab_download=[Download]" : l));
			try
			{
				app.Run(() =>
				{
					Ui.Static("LangHelper", "Initilize");
					var menu = new ContextMenuStrip();
					Ui.Static("LangHelper", "LoadUILangItems", menu);
					var items = menu.Items.Cast<ToolStripMenuItem>().ToArray();
					Assert.Equal(new[] { "English", "Pseudo" }, items.Select(i => i.Text));
					Assert.True(items[0].Checked);

					items[1].PerformClick();
					Assert.Equal("[Download]", tile.Title);
					Assert.Equal("Pseudo", Ui.Setting("Language"));
					Assert.True(items[1].Checked && !items[0].Checked);

					items[0].PerformClick();
					Assert.Equal("Download", tile.Title);
					Assert.Equal("English", Ui.Setting("Language"));
				});
			}
			finally
			{
				File.Delete(other);
				app.Run(() => Ui.Static("LangHelper", "Initilize"));
			}
		}
	}
}
