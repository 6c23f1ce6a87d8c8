using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using log4net;
using Newtonsoft.Json;
using Zenvitor.CommUtilities;
using Zenvitor.Net.Video;

namespace Zenvitor.VideoDownloadCapture
{
	/// <summary>
	/// The user's accounts of video sites (Options > Account), kept in Accounts.json in the settings folder.
	/// </summary>
	public static class AccountHelper
	{
		public class SpiderVideoAuthenticationInfoEx : SpiderVideoAuthenticationInfo
		{
			public bool UseViewPassword { get; set; }
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(AccountHelper));
		private static readonly string AccountsFile = Path.Combine(Config.UserAppDataPath, "Accounts.json");
		private static SpiderVideoAuthenticationInfoEx[] accounts;

		public static SpiderVideoAuthenticationInfoEx[] AuthenticationInfos
		{
			get
			{
				if (accounts == null)
					accounts = Load();
				return accounts;
			}
		}

		/// <summary>
		/// The accounts that hold something to sign in with, handed to the video spider.
		/// </summary>
		public static SpiderVideoAuthenticationInfoEx[] AuthenticationInfosDownloading
		{
			get
			{
				return AuthenticationInfos.Where(a => !string.IsNullOrEmpty(a.UserName)
					|| (a.UseViewPassword && !string.IsNullOrEmpty(a.Viewpassword))).ToArray();
			}
		}

		public static void UpdateAccounts(List<SpiderVideoAuthenticationInfoEx> list, bool save)
		{
			accounts = list.ToArray();
			if (!save)
				return;

			try
			{
				File.WriteAllText(AccountsFile, JsonConvert.SerializeObject(accounts, Formatting.Indented));
			}
			catch (Exception ex)
			{
				log.Error("Failed to save accounts: " + ex.Message);
			}
		}

		private static SpiderVideoAuthenticationInfoEx[] Load()
		{
			try
			{
				if (File.Exists(AccountsFile))
					return JsonConvert.DeserializeObject<SpiderVideoAuthenticationInfoEx[]>(File.ReadAllText(AccountsFile)) ?? new SpiderVideoAuthenticationInfoEx[0];
			}
			catch (Exception ex)
			{
				log.Error("Failed to load accounts: " + ex.Message);
			}
			return new SpiderVideoAuthenticationInfoEx[0];
		}
	}
}
