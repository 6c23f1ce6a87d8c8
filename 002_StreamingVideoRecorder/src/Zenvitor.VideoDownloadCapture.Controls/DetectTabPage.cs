using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
	/// <summary>
	/// The Detect tab: a browser whose pages' videos the download detector picks up.
	/// </summary>
	public class DetectTabPage : MainTabPage
	{
		private WebBrowser browser;

		public DetectTabPage()
		{
			browser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
			Controls.Add(browser);
		}

		public DownloadStatusBar Statusbar { private get; set; }

		public void OpenUrl(string url)
		{
			browser.Navigate(url);
		}
	}
}
