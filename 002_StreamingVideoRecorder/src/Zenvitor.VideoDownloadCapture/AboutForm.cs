using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Zenvitor.VideoDownloadCapture
{
	public class AboutForm : PopupFrameForm
	{
		public static void ShowForm(IWin32Window owner)
		{
			using (var form = new AboutForm())
			{
				form.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
				form.ShowDialog(owner);
			}
		}

		private PictureBox picLogo;
		private Label lblName;
		private Label lblVersion;
		private LinkLabel lnkHome;
		private RoundButton btnOk;

		private AboutForm()
		{
			InitializeComponent();
			Text = Lang.Get("about");
			picLogo.Image = ResMgr.Table.LogoAbout;
			lblName.Font = Fonts.Font16Bold;
			lblVersion.Font = lnkHome.Font = Fonts.Font12;
			lblName.Text = App.Name;
			lblVersion.Text = Application.ProductVersion + Environment.NewLine + ((System.Reflection.AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(typeof(AboutForm).Assembly, typeof(System.Reflection.AssemblyCopyrightAttribute))).Copyright;
			lnkHome.Text = Urls.ZenvitorHome;
			btnOk.TextStr = Lang.Get("ok");
		}

		private void InitializeComponent()
		{
			picLogo = new PictureBox();
			lblName = new Label();
			lblVersion = new Label();
			lnkHome = new LinkLabel();
			btnOk = new RoundButton();
			SuspendLayout();
			picLogo.Location = DpiHelper.GetScaledPoint(30, 50);
			picLogo.Size = DpiHelper.GetScaledSize(66, 66);
			picLogo.SizeMode = PictureBoxSizeMode.Zoom;
			lblName.Location = DpiHelper.GetScaledPoint(110, 50);
			lblName.Size = DpiHelper.GetScaledSize(330, 28);
			lblVersion.Location = DpiHelper.GetScaledPoint(110, 80);
			lblVersion.Size = DpiHelper.GetScaledSize(330, 40);
			lblVersion.ForeColor = Color.FromArgb(102, 102, 102);
			lnkHome.Location = DpiHelper.GetScaledPoint(110, 124);
			lnkHome.Size = DpiHelper.GetScaledSize(330, 20);
			lnkHome.LinkClicked += (s, e) => FileManager.OpenWebUrl(Urls.ZenvitorHome);
			btnOk.ColorStyle = RoundButton.ButtonColorStyle.SolidBlue;
			btnOk.Location = DpiHelper.GetScaledPoint(330, 160);
			btnOk.Size = DpiHelper.GetScaledSize(110, 34);
			btnOk.DialogResult = DialogResult.OK;
			AcceptButton = CancelButton = btnOk;
			ClientSize = DpiHelper.GetScaledSize(470, 214);
			Controls.AddRange(new Control[] { picLogo, lblName, lblVersion, lnkHome, btnOk });
			Name = "AboutForm";
			ResumeLayout(false);
		}
	}
}
