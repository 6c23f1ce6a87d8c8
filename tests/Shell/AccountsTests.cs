using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Tests.Shell
{
	[Collection("App")]
	public class AccountsTests
	{
		readonly AppFixture app;

		public AccountsTests(AppFixture app) { this.app = app; }

		AccountCtrl[] Accounts(Control page) => app.Run(() => AppFixture.Descendants(page).OfType<AccountCtrl>().ToArray());

		// (+) on an account, choose the domain in AccountCreateForm, OK.
		void Add(AccountCtrl at, string domain)
		{
			app.Begin(() => Ui.Click(Ui.Get<ImageButton>(at, "btnAdd")));
			var create = app.WaitForm<AccountCreateForm>();
			app.Run(() =>
			{
				var list = Ui.Get<RoundDropDownList>(create, "rddDomain").ComboBox;
				Assert.Equal(new[] { "lynda.com", "vimeo.com", "youtube.com" }, list.Items.Cast<string>());
				list.SelectedItem = domain;
				Ui.Click(Ui.Get<RoundButton>(create, "btnOk"));
			});
		}

		[Fact]
		public void SiteAccountsAreAddedOnceRemovedSavedAndHandedToDownloads()
		{
			app.Begin(() => OptionsForm.ShowForm(app.Main, OptionsForm.PageIndex.Account));
			var form = app.WaitForm<OptionsForm>();
			try
			{
				var page = app.Run(() => AppFixture.Descendants(form).OfType<OptAccountPage>().Single(p => p.Visible));
				var accounts = Accounts(page);
				Assert.Equal(new[] { "vimeo.com", "lynda.com" }, accounts.Select(a => a.Domain)); // presets

				// Esc presses the create form's Cancel button: closed by its dialog result, nothing added
				app.Begin(() => Ui.Click(Ui.Get<ImageButton>(accounts[1], "btnAdd")));
				var cancelled = app.WaitForm<AccountCreateForm>();
				app.Run(() => cancelled.CancelButton.PerformClick());
				app.Wait(() => !cancelled.Visible);
				Assert.Equal(DialogResult.Cancel, cancelled.DialogResult);
				Assert.Equal(2, Accounts(page).Length);

				Add(accounts[1], "youtube.com");
				app.Wait(() => Accounts(page).Length == 3);

				Add(accounts[0], "vimeo.com");
				var refusal = app.WaitForm<MessageBoxForm>();
				app.Run(() =>
				{
					Assert.Contains("An account for vimeo.com already exists.", Ui.Texts(refusal));
					Ui.Click(Ui.Get<RoundButton>(refusal, "btnOk"));
				});
				app.Wait(() => !refusal.Visible);
				Assert.Equal(3, Accounts(page).Length);

				app.Run(() =>
				{
					Ui.Click(Ui.Get<ImageButton>(accounts[1], "btnRemove"));
					var left = Accounts(page);
					Assert.Equal(new[] { "vimeo.com", "youtube.com" }, left.Select(a => a.Domain));
					left[1].UserName = "me";
					left[1].Password = "secret";
					Ui.Click(Ui.Get<Control>(form, "btnOK"));
				});
				app.Wait(() => !form.Visible);

				var handed = AccountHelper.AuthenticationInfosDownloading.Single();
				Assert.Equal(new[] { "youtube.com", "me", "secret" }, new[] { handed.Domain, handed.UserName, handed.UserPassword });
				Assert.Contains("\"me\"", System.IO.File.ReadAllText(System.IO.Path.Combine(Zenvitor.CommUtilities.Config.UserAppDataPath, "Accounts.json")));
			}
			finally
			{
				app.Run(() => { if (form.Visible) form.Close(); });
				AccountHelper.UpdateAccounts(new List<AccountHelper.SpiderVideoAuthenticationInfoEx>(), true);
			}
		}
	}
}
