using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Zenvitor.VideoDownloadCapture
{
	/// <summary>
	/// Asks what closing the main window does (hide to the tray or quit); OK goes on closing.
	/// </summary>
	public class CloseActionForm : PopupFrameForm
	{
		private Label lblTip;
		private RadioButton rdoTray;
		private RadioButton rdoQuit;
		private CustomCheckBox chkDontAsk;
		private RoundButton btnOk;
		private RoundButton btnCancel;

		public CloseActionForm()
		{
			InitializeComponent();
			Font = Fonts.Font12;
			lblTip.Font = Fonts.Font14;
			lblTip.Text = Lang.Get("close_action_tip");
			rdoTray.Text = Lang.Get("close_to_tray");
			rdoQuit.Text = Lang.Get("quit_program");
			chkDontAsk.TextStr = Lang.Get("dont_show_again");
			btnOk.TextStr = Lang.Get("ok");
			btnCancel.TextStr = Lang.Get("cancel");
			rdoTray.Checked = AppSettings.CloseToTray;
			rdoQuit.Checked = !AppSettings.CloseToTray;
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			AppSettings.CloseToTray = rdoTray.Checked;
			AppSettings.ConfirmOnClose = !chkDontAsk.Checked;
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			lblTip = new Label();
			rdoTray = new RadioButton();
			rdoQuit = new RadioButton();
			chkDontAsk = new CustomCheckBox();
			btnOk = new RoundButton();
			btnCancel = new RoundButton();
			SuspendLayout();
			lblTip.Location = DpiHelper.GetScaledPoint(30, 50);
			lblTip.Size = DpiHelper.GetScaledSize(400, 26);
			rdoTray.Location = DpiHelper.GetScaledPoint(40, 84);
			rdoTray.Size = DpiHelper.GetScaledSize(390, 24);
			rdoQuit.Location = DpiHelper.GetScaledPoint(40, 112);
			rdoQuit.Size = DpiHelper.GetScaledSize(390, 24);
			chkDontAsk.Location = DpiHelper.GetScaledPoint(30, 166);
			chkDontAsk.AutoSize = true;
			btnOk.ColorStyle = RoundButton.ButtonColorStyle.SolidBlue;
			btnOk.Location = DpiHelper.GetScaledPoint(220, 160);
			btnOk.Size = DpiHelper.GetScaledSize(100, 34);
			btnOk.Click += btnOk_Click;
			btnCancel.ColorStyle = RoundButton.ButtonColorStyle.HollowedCancel;
			btnCancel.Location = DpiHelper.GetScaledPoint(330, 160);
			btnCancel.Size = DpiHelper.GetScaledSize(100, 34);
			btnCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			ClientSize = DpiHelper.GetScaledSize(460, 214);
			Controls.AddRange(new Control[] { lblTip, rdoTray, rdoQuit, chkDontAsk, btnOk, btnCancel });
			Name = "CloseActionForm";
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
		}
	}
}
