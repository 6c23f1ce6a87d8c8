using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;

namespace Zenvitor.VideoDownloadCapture.Controls
{
	/// <summary>
	/// One site account of Options > Account: domain, user name, password and the optional view password.
	/// </summary>
	public class AccountCtrl : UserControl
	{
		private Label lblDomain;
		private Label lblUserName;
		private Label lblPassword;
		private TextBox txtUserName;
		private TextBox txtPassword;
		private CheckBox chkViewPassword;
		private TextBox txtViewPassword;
		private ImageButton btnAdd;
		private ImageButton btnRemove;

		public event EventHandler AddClick = delegate { };
		public event EventHandler RemoveClick = delegate { };

		public AccountCtrl()
		{
			Font = Fonts.Font12;
			BackColor = Color.White;
			Size = DpiHelper.GetScaledSize(440, 150);

			lblDomain = new Label { Location = DpiHelper.GetScaledPoint(0, 10), Size = DpiHelper.GetScaledSize(300, 24), Font = Fonts.Font14Bold };
			lblUserName = new Label { Location = DpiHelper.GetScaledPoint(0, 44), Size = DpiHelper.GetScaledSize(130, 24), Text = Lang.Get("account_user_name") };
			txtUserName = new TextBox { Location = DpiHelper.GetScaledPoint(140, 40), Width = DpiHelper.GetScaledValue(220, ScaleXY.X) };
			lblPassword = new Label { Location = DpiHelper.GetScaledPoint(0, 78), Size = DpiHelper.GetScaledSize(130, 24), Text = Lang.Get("account_password") };
			txtPassword = new TextBox { Location = DpiHelper.GetScaledPoint(140, 74), Width = DpiHelper.GetScaledValue(220, ScaleXY.X), UseSystemPasswordChar = true };
			chkViewPassword = new CheckBox { Location = DpiHelper.GetScaledPoint(0, 110), Size = DpiHelper.GetScaledSize(140, 24), Text = Lang.Get("use_view_password") };
			txtViewPassword = new TextBox { Location = DpiHelper.GetScaledPoint(140, 108), Width = DpiHelper.GetScaledValue(220, ScaleXY.X), UseSystemPasswordChar = true, Enabled = false };
			chkViewPassword.CheckedChanged += (s, e) => txtViewPassword.Enabled = chkViewPassword.Checked;

			btnAdd = new ImageButton { Location = DpiHelper.GetScaledPoint(380, 40), Size = DpiHelper.GetScaledSize(24, 24) };
			btnAdd.SetImages(ResMgr.Table.AddAccountBtnNormal, ResMgr.Table.AddAccountBtnHover, ResMgr.Table.AddAccountBtnDown);
			btnAdd.SetToolTipText(Lang.Get("add_account"));
			btnAdd.Click += (s, e) => AddClick(this, EventArgs.Empty);
			btnRemove = new ImageButton { Location = DpiHelper.GetScaledPoint(410, 40), Size = DpiHelper.GetScaledSize(24, 24) };
			btnRemove.SetImages(ResMgr.Table.RemoveAccountBtnNormal, ResMgr.Table.RemoveAccountBtnHover, ResMgr.Table.RemoveAccountBtnDown);
			btnRemove.SetToolTipText(Lang.Get("remove"));
			btnRemove.Click += (s, e) => RemoveClick(this, EventArgs.Empty);

			Controls.AddRange(new Control[] { lblDomain, lblUserName, txtUserName, lblPassword, txtPassword, chkViewPassword, txtViewPassword, btnAdd, btnRemove });
		}

		public string Domain
		{
			get { return lblDomain.Text; }
			set { lblDomain.Text = value; }
		}

		public string UserName
		{
			get { return txtUserName.Text; }
			set { txtUserName.Text = value; }
		}

		public string Password
		{
			get { return txtPassword.Text; }
			set { txtPassword.Text = value; }
		}

		public string ViewPassword
		{
			get { return UseViewPassword ? txtViewPassword.Text : string.Empty; }
			set { txtViewPassword.Text = value; }
		}

		public bool UseViewPassword
		{
			get { return chkViewPassword.Checked; }
			set { chkViewPassword.Checked = value; }
		}

		public bool ShowAdd
		{
			get { return btnAdd.Visible; }
			set { btnAdd.Visible = value; }
		}

		public bool ShowRemove
		{
			get { return btnRemove.Visible; }
			set { btnRemove.Visible = value; }
		}
	}
}
