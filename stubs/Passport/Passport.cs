// Stands in for the maker's passport (sign-in) client and its online service, which can't be had here.
// Nobody is ever logged in: no account, no messages, nothing expires.
using System;
using System.Windows.Forms;

namespace Zenvitor.CommUtilities.Passport
{
	public class Passport
	{
		public delegate void OnPassportAccountWillExpireEventHandler(object sender, EventArgs e);

		public delegate void OnPassportMessageAvaliableEventHandler(object sender, int newMessageCount);

		public event OnPassportAccountWillExpireEventHandler OnPassportAccountWillExpire;

		public event OnPassportMessageAvaliableEventHandler OnPassportMessageAvaliable;

		private static readonly Passport instance = new Passport();

		public static Passport Instance
		{
			get { return instance; }
		}

		public bool IsLogged
		{
			get { return false; }
		}

		public bool IsExpired
		{
			get { return true; }
		}

		public string UserEmail
		{
			get { return string.Empty; }
		}

		public void DisplayPassportAccount()
		{
			MessageBox.Show("The account service is not available.", "Account", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public void DisplayPassportMessage()
		{
			MessageBox.Show("There are no messages.", "Messages", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
