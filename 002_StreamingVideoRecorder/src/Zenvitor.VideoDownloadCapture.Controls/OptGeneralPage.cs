using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;

namespace Zenvitor.VideoDownloadCapture.Controls
{
	public class OptGeneralPage : OptionsTabPage
	{
		private CustomCheckBox chkConfirmOnClose;
		private CustomCheckBox chkCloseToTray;

		public OptGeneralPage()
		{
			chkConfirmOnClose = new CustomCheckBox { AutoSize = true, Location = DpiHelper.GetScaledPoint(30, 30) };
			chkCloseToTray = new CustomCheckBox { AutoSize = true, Location = DpiHelper.GetScaledPoint(30, 66) };
			Font = Fonts.Font12;
			BackColor = Color.White;
			Controls.AddRange(new Control[] { chkConfirmOnClose, chkCloseToTray });
		}

		public override void UpdateLanguage()
		{
			chkConfirmOnClose.TextStr = Lang.Get("confirm_on_close");
			chkCloseToTray.TextStr = Lang.Get("close_to_tray");
		}

		public override bool SaveConfigs()
		{
			AppSettings.ConfirmOnClose = chkConfirmOnClose.Checked;
			AppSettings.CloseToTray = chkCloseToTray.Checked;
			return true;
		}

		protected override void LoadConfigs()
		{
			chkConfirmOnClose.Checked = AppSettings.ConfirmOnClose;
			chkCloseToTray.Checked = AppSettings.CloseToTray;
		}
	}
}
