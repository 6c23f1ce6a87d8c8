using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using log4net;
using Zenvitor.CommUtilities;
using Zenvitor.CommUtilities.License;

namespace Zenvitor.VideoDownloadCapture
{
	/// <summary>
	/// Licence state: the program runs in trial (with its limits) until the licence server accepts a registration.
	/// </summary>
	public static class RegisterMgr
	{
		private const int TrialDays = 15;

		private static readonly ILog log = LogManager.GetLogger(typeof(RegisterMgr));
		private static readonly string TrialFile = Path.Combine(Config.UserAppDataPath, "Trial.dat");
		private static DateTime trialStart = DateTime.Today;
		private static string registeredEmail;

		public static bool IsRegistered
		{
			get { return registeredEmail != null; }
		}

		/// <summary>
		/// Registered with a licence code (not through an account).
		/// </summary>
		public static bool IsLicenseRegistered
		{
			get { return IsRegistered; }
		}

		/// <summary>
		/// This edition registers with a code only, without accounts.
		/// </summary>
		public static bool OnlyLicenseCode
		{
			get { return false; }
		}

		public static bool HasTrialLimited
		{
			get { return !IsRegistered; }
		}

		public static bool ShowRegEntry
		{
			get { return !IsRegistered; }
		}

		/// <summary>
		/// Reads (or starts) the trial period; called once at start-up.
		/// </summary>
		public static void Initialize()
		{
			try
			{
				DateTime date;
				if (File.Exists(TrialFile) && DateTime.TryParseExact(File.ReadAllText(TrialFile).Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
					trialStart = date;
				else
					File.WriteAllText(TrialFile, trialStart.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
			}
			catch (Exception ex)
			{
				log.Error("Failed to read the trial start: " + ex.Message);
			}
		}

		public static bool Register(string user, string code)
		{
			string message;
			if (!LicenseServer.Activate(Application.ProductName, user, code, out message))
			{
				log.InfoFormat("Registration refused: {0}", message);
				return false;
			}

			registeredEmail = user;
			return true;
		}

		public static string GetRegisteredEmailShownOnUI()
		{
			return registeredEmail ?? string.Empty;
		}

		public static int GetTrialDaysLeft()
		{
			return Math.Max(0, Math.Min(TrialDays, TrialDays - (int)(DateTime.Today - trialStart).TotalDays));
		}

		public static DialogResult WarnTrial(Form caller)
		{
			if (IsRegistered)
				return DialogResult.OK;

			return Account.UseAccount ? TrialReminderFormNew.WarnTrial(caller) : TrialReminderForm.WarnTrial(caller);
		}
	}
}
