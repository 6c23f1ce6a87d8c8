using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using Zenvitor.CommUtilities;
using Zenvitor.CommUtilities.Update;
using Zenvitor.VideoDownloadCapture.Recording;

namespace Zenvitor.VideoDownloadCapture
{
	/// <summary>
	/// The application side of the main window: exit, hot keys, licence, updates, feedback.
	/// </summary>
	public class AppMainForm : MainFrameForm
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(AppMainForm));

		/// <summary>
		/// Closing really ends the program (no confirmation, no hiding to the tray).
		/// </summary>
		public bool DirectExiting { get; set; }

		public AppMainForm()
		{
			Account.NewMessage += count => this.SafeBeginInvokeCallback(() => NewMessageCount = count);
			Account.PassportWillExpire += (s, e) => this.SafeBeginInvokeCallback(() => ShowAccountAlert = true);
		}

		public void DirectExit()
		{
			this.SafeInvokeCallback(() =>
			{
				DirectExiting = true;
				DoClose();
			});
		}

		/// <summary>
		/// Binds the [Hotkey] settings; result tells whether all of them could be registered (true when hot keys are off).
		/// </summary>
		public void RegisterHotkey(ref bool result, bool showTip)
		{
			result = true;
			if (!AppSettings.HotkeyEnabled)
				return;

			try
			{
				result &= HotkeyHelper.RegisterHotkey(AppSettings.HotkeyRecStart, () => RecordProcessor.QuickRecord());
				result &= HotkeyHelper.RegisterHotkey(AppSettings.HotkeyRecStop, RecordProcessor.StopRecording);
				result &= HotkeyHelper.RegisterHotkey(AppSettings.HotkeyRecPauseResume, RecordProcessor.PauseOrResume);
				result &= HotkeyHelper.RegisterHotkey(AppSettings.HotkeyRecToolbarShowHide, RecordProcessor.ShowOrHideToolbar);
			}
			catch (Exception ex)
			{
				log.Error("Failed to register hot keys: " + ex.Message);
				result = false;
			}

			if (!result && showTip && AppSettings.HotkeyShowErrorTip)
			{
				MessageBoxForm.Show(this, Lang.Get("hotkey_register_failed"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Reminds of the trial once it has run out.
		/// </summary>
		protected void CheckLicense()
		{
			if (RegisterMgr.HasTrialLimited && RegisterMgr.GetTrialDaysLeft() <= 0 && !App.StartedWithWindows)
			{
				ShowDisableMask(true);
				RegisterMgr.WarnTrial(this);
				ShowDisableMask(false);
			}
		}

		/// <summary>
		/// Asks the update service for a newer version; only a manual check tells the user the outcome.
		/// </summary>
		protected void CheckUpdate(bool manual)
		{
			var current = Application.ProductVersion;
			Task.Factory.StartNew(() =>
			{
				string version, url;
				bool ok = UpdateService.GetLatestVersion(Application.ProductName, out version, out url);
				this.SafeBeginInvokeCallback(() =>
				{
					if (ok && new Version(version) > new Version(current))
					{
						if (MessageBoxForm.Show(this, string.Format(Lang.Get("update_available"), version), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
							FileManager.OpenWebUrl(url);
					}
					else if (manual)
					{
						MessageBoxForm.Show(this, ok ? Lang.Get("update_latest") : Lang.Get("update_check_failed"), "", MessageBoxButtons.OK, ok ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
					}
				});
			});
		}

		protected void ShowFeedback()
		{
			FileManager.OpenWebUrl(Urls.Support);
		}
	}
}
