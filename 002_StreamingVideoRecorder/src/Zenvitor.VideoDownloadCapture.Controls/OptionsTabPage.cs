using System;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
	/// <summary>
	/// A page of the Options dialog: its settings are loaded when it is first shown and saved only then.
	/// </summary>
	public class OptionsTabPage : UserControl
	{
		public bool NeedSaveConfig { get; private set; }

		public virtual void UpdateLanguage()
		{
		}

		public virtual bool SaveConfigs()
		{
			return true;
		}

		protected virtual void LoadConfigs()
		{
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible && !NeedSaveConfig)
			{
				LoadConfigs();
				NeedSaveConfig = true;
			}
		}
	}
}
