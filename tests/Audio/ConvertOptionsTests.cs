using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Tests.Audio
{
	// Options ▸ Convert (OptConvertPage): shown, changed, saved to Config.ini [Convert], read back and used by the Convert tab.
	[Collection("App")]
	public class ConvertOptionsTests
	{
		readonly AppFixture app;

		public ConvertOptionsTests(AppFixture app) { this.app = app; }

		OptConvertPage Open()
		{
			app.Begin(() => OptionsForm.ShowForm(app.Main, OptionsForm.PageIndex.Convert));
			var form = app.WaitForm<OptionsForm>();
			return app.Run(() => AppFixture.Descendants(form).OfType<OptConvertPage>().Single(p => p.Visible));
		}

		void Close(OptConvertPage page, string button)
		{
			var form = app.Run(() => page.FindForm());
			app.Run(() => MediaKit.Field<RoundButton>(form, button).PerformClick());
			app.Wait(() => !form.Visible);
		}

		[Fact]
		public void ChangedFolderConfirmAndProcessorsAreSavedReadBackAndUsed()
		{
			string folder = MediaKit.NewDir(), ini = Path.Combine(Zenvitor.CommUtilities.Config.UserAppDataPath, "Config.ini");
			var settings = new[] { "ConvertOutputDir", "ConvertConfirmOnStop", "ConvertUseProcessors" };
			var old = settings.Select(s => MediaKit.Setting(s)).ToArray();
			int cores = Environment.ProcessorCount;
			try
			{
				var page = Open();
				Func<string, Control> control = name => MediaKit.Field<Control>(page, name);
				Assert.Equal(old[0], app.Run(() => control("txtOutputFolderConvert").Text));
				app.Run(() =>
				{
					control("txtOutputFolderConvert").Text = folder;
					((CustomCheckBox)control("chkConfirmOnStop")).Checked = false;
					((NumericUpDown)control("nudUseProcessors")).Value = 1;
				});
				Close(page, "btnOK");

				string saved = File.ReadAllText(ini);
				Assert.Contains("OutputDir=" + folder, saved);
				Assert.Contains("ConfirmOnStop=False", saved);
				typeof(iTunesForm).Assembly.GetType("Zenvitor.VideoDownloadCapture.AppSettings").GetMethod("Load").Invoke(null, null);   // as at the next start
				Assert.Equal(new object[] { folder, false, 1f / cores }, settings.Select(s => MediaKit.Setting(s)));

				page = Open();
				Assert.Equal(1m, app.Run(() => ((NumericUpDown)control("nudUseProcessors")).Value));
				Close(page, "btnCancel");
				MediaKit.Setting("ConvertUseProcessors", 0.4f / cores);   // a share saved on a machine with more cores
				page = Open();
				Assert.Equal(1m, app.Run(() => ((NumericUpDown)control("nudUseProcessors")).Value));
				Close(page, "btnCancel");

				var convert = app.Run(() => AppFixture.Descendants(app.Main).OfType<ConvertTabPage>().Single());
				app.Run(() => app.Main.AddFilesToConvert(new string[0]));
				Assert.Equal(folder, app.Run(() => MediaKit.Field<LinkLabel>(convert, "lnkOutputDir").Text));
			}
			finally
			{
				for (int i = 0; i < settings.Length; i++)
					MediaKit.Setting(settings[i], old[i]);
				typeof(iTunesForm).Assembly.GetType("Zenvitor.VideoDownloadCapture.AppSettings").GetMethod("Save").Invoke(null, null);
				app.Run(() => app.Main.ShowTabPage(VDCMainForm.MainPageIndex.Download));
			}
		}
	}
}
