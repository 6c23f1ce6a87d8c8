using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;
using Zenvitor.VideoDownloadCapture.Download;

namespace Tests.Shell
{
	// Registration, trial and the sign-in account: nothing passes, the program stays in trial.
	[Collection("App")]
	public class LicenceTests
	{
		readonly AppFixture app;

		public LicenceTests(AppFixture app) { this.app = app; }

		static int Refusals()
		{
			using (var log = new FileStream(Path.Combine(Config.UserAppDataPath, "Log.txt"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
				return Regex.Matches(new StreamReader(log).ReadToEnd(), "Registration refused").Count;
		}

		// Mono's own message box (the passport stand-in's): its caption, then its button.
		void CloseSystemBox(string caption)
		{
			var box = app.Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().FullName.StartsWith("System.Windows.Forms.MessageBox")));
			app.Run(() =>
			{
				Assert.Equal(caption, box.Text);
				AppFixture.Descendants(box).OfType<Button>().First().PerformClick();
			});
			app.Wait(() => !box.Visible);
		}

		[Fact]
		public void RegisterFormChecksTheInputThenTheLicenceServerRefuses()
		{
			app.Begin(() => Ui.Get<ToolStripMenuItem>(app.Main, "tsmiMainRegister").PerformClick());
			var form = app.WaitForm<RegisterForm>();
			int refusals = Refusals();
			foreach (var (user, code, says) in new[] { ("nobody", "ABCD-1234", "reg_invalid_email"), ("me@example.com", " ", "reg_invalid_license"), ("me@example.com", "ABCD-1234", "reg_invalid_license") })
			{
				app.Run(() =>
				{
					Ui.Get<TextBox>(form, "txtUser").Text = user;
					Ui.Get<TextBox>(form, "txtCode").Text = code;
				});
				app.Begin(() => Ui.Click(Ui.Get<RoundButton>(form, "btnRegister")));
				var box = app.WaitForm<MessageBoxForm>();
				app.Run(() =>
				{
					Assert.Contains(Lang.Get(says), Ui.Texts(box));
					Ui.Click(Ui.Get<RoundButton>(box, "btnOk"));
				});
				app.Wait(() => !box.Visible);
			}
			Assert.Equal(refusals + 1, app.Wait(() => Refusals() > refusals ? Refusals() : 0)); // only the last reached the server
			Assert.False(RegisterMgr.IsRegistered);
			Assert.True(app.Run(() => form.Registering && form.Visible));
			app.Run(() => Ui.Click(Ui.Get<RoundButton>(form, "btnCancel")));
			app.Wait(() => !form.Visible);
		}

		[Fact]
		public void TrialStaysLimitedOneDownloadAtATimeAndTheAccountButtonShowsTheTrialReminder()
		{
			Assert.True(RegisterMgr.HasTrialLimited && Account.UseAccount);
			Assert.Equal(1, DownloadLimit.DownloadingLimitConcurrently);
			Assert.InRange(RegisterMgr.GetTrialDaysLeft(), 1, 15);

			app.Begin(() => Ui.Call(app.Main, "OnAccountButtonClicked"));
			var reminder = app.WaitForm<TrialReminderFormNew>();
			app.Run(() =>
			{
				Assert.Contains("The software is not registered.", Ui.Texts(reminder));
				Ui.Click(Ui.Get<RoundButton>(reminder, "btnEvaluate"));
			});
			app.Wait(() => !reminder.Visible);
			Assert.True(RegisterMgr.HasTrialLimited);
		}

		[Fact]
		public void TheAccountIsNeverSignedInItsPagesComeFromThePassportStandIn()
		{
			Assert.False(Account.IsLogged || Account.IsActived || Account.ShowAcountMessages);

			// the reminder's Register opens the account (never signed in) and leaves the trial
			var result = DialogResult.None;
			app.Begin(() => result = RegisterMgr.WarnTrial(app.Main));
			var reminder = app.WaitForm<TrialReminderFormNew>();
			app.Begin(() => Ui.Click(Ui.Get<RoundButton>(reminder, "btnRegister")));
			CloseSystemBox("Account");
			Assert.Equal(DialogResult.Cancel, app.Wait(() => result));

			app.Begin(() => Account.DisplayMessageCenter(app.Main));
			CloseSystemBox("Messages");
			Assert.False(Account.IsLogged || Account.IsActived);
		}
	}
}
