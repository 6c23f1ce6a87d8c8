using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Tests.Shell
{
	[Collection("App")]
	public class OptionsTests
	{
		readonly AppFixture app;

		public OptionsTests(AppFixture app) { this.app = app; }

		OptionsForm Open(OptionsForm.PageIndex page)
		{
			app.Begin(() => OptionsForm.ShowForm(app.Main, page));
			return app.WaitForm<OptionsForm>();
		}

		void Press(OptionsForm form, string button)
		{
			app.Run(() => Ui.Click(Ui.Get<Control>(form, button)));
			app.Wait(() => !form.Visible);
		}

		static OptionsTabPage Shown(OptionsForm form) => AppFixture.Descendants(form).OfType<OptionsTabPage>().Single(p => p.Visible);

		class RefusingPage : OptionsTabPage
		{
			public override bool SaveConfigs() => false;
		}

		[Fact]
		public void OptionsOpenOnThePageAskedForLoadTheSettingsAndOkSavesThemCancelNot()
		{
			var form = Open(OptionsForm.PageIndex.General);
			app.Run(() =>
			{
				var page = Assert.IsType<OptGeneralPage>(Shown(form));
				Assert.False(Ui.Get<CustomCheckBox>(page, "chkCloseToTray").Checked); // as the test settings hold

				// a page that refuses to save keeps the dialog open on it
				var refusing = new RefusingPage { Dock = DockStyle.Fill, Visible = false };
				Ui.Get<Panel>(form, "pnlPages").Controls.Add(refusing);
				var entry = ((System.Collections.IDictionary)Ui.Get<object>(form, "optCtrls"))[OptionsForm.PageIndex.Convert];
				entry.GetType().GetProperty("TabPage").SetValue(entry, refusing);
				Ui.Call(form, "SelectPage", OptionsForm.PageIndex.Convert);
				Ui.Call(form, "SelectPage", OptionsForm.PageIndex.General);
				Ui.Click(Ui.Get<Control>(form, "btnOK"));
				Assert.Same(refusing, Shown(form));
			});
			Assert.True(app.Run(() => form.Visible));
			Press(form, "btnCancel");

			string format = (string)app.Run(() => Ui.Setting("DownloadVideoFormat"));
			string other = format == "MKV" ? "AVI" : "MKV";
			try
			{
				foreach (var button in new[] { "btnCancel", "btnOK" })
				{
					form = Open(OptionsForm.PageIndex.Format);
					app.Run(() =>
					{
						var video = Ui.Get<ComboBox>(Assert.IsType<OptFormatsPage>(Shown(form)), "cboVideo");
						Assert.Equal(format, video.SelectedItem);
						video.SelectedItem = other;
					});
					Press(form, button);
					Assert.Equal(button == "btnOK" ? other : format, app.Run(() => Ui.Setting("DownloadVideoFormat")));
				}
				Assert.Contains("VideoFormat=" + other, File.ReadAllText(Ui.ConfigFile));
			}
			finally
			{
				app.Run(() => { Ui.Setting("DownloadVideoFormat", format); Ui.Static("AppSettings", "Save"); });
			}
		}
	}
}
