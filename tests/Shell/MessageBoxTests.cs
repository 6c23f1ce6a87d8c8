using System;
using System.Linq;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.VideoDownloadCapture;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Tests.Shell
{
	[Collection("App")]
	public class MessageBoxTests
	{
		readonly AppFixture app;

		public MessageBoxTests(AppFixture app) { this.app = app; }

		// Shows a box through show, checks its text, presses the button (after ticking the box if tick) and gives the result.
		DialogResult Press(Func<DialogResult> show, string text, string button, bool tick = false)
		{
			var result = DialogResult.None;
			app.Begin(() => result = show());
			var box = app.WaitForm<MessageBoxForm>();
			app.Run(() =>
			{
				Assert.Contains(text, Ui.Texts(box));
				if (tick)
					Ui.Get<CustomCheckBox>(box, "chkChecker").Checked = true;
				Ui.Click(Ui.Get<RoundButton>(box, button));
			});
			return app.Wait(() => result);
		}

		[Fact]
		public void EveryShowOverloadShowsTheTextAndGivesTheButtonPressedAndTheDontShowAgainFlag()
		{
			Assert.Equal(DialogResult.OK, Press(() => MessageBoxForm.Show(app.Main, "one", "c", MessageBoxButtons.OKCancel, MessageBoxIcon.Question), "one", "btnOk"));
			Assert.Equal(DialogResult.Cancel, Press(() => MessageBoxForm.Show(app.Main, "two", "c", MessageBoxButtons.OKCancel, MessageBoxIcon.Question), "two", "btnCancel"));
			Assert.Equal(DialogResult.No, Press(() => MessageBoxForm.Show("three", "c", MessageBoxButtons.YesNo, MessageBoxIcon.Warning), "three", "btnCancel"));

			bool flag = false;
			Assert.Equal(DialogResult.OK, Press(() => { bool f = false; var r = MessageBoxForm.Show("four", "c", MessageBoxButtons.OK, MessageBoxIcon.Information, true, ref f, "Never again"); flag = f; return r; }, "Never again", "btnOk", true));
			Assert.True(flag);
			Assert.Equal(DialogResult.Yes, Press(() => { bool f = true; var r = MessageBoxForm.Show(app.Main, "five", "c", MessageBoxButtons.YesNo, MessageBoxIcon.Information, true, ref f); flag = f; return r; }, "Don't show this again", "btnOk"));
			Assert.False(flag);
		}
	}
}
