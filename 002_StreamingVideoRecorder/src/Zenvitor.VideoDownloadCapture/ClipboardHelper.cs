using System;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
	public static class ClipboardHelper
	{
		public static string GetString()
		{
			try
			{
				return Clipboard.ContainsText() ? Clipboard.GetText().Trim() : string.Empty;
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		public static void SetString(string s)
		{
			try
			{
				if (!string.IsNullOrEmpty(s))
					Clipboard.SetText(s);
			}
			catch (Exception)
			{
			}
		}
	}
}
