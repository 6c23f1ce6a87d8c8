using System;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
	public static class App
	{
		/// <summary>
		/// "Zenvitor Streaming Video Recorder" (company and product of the assembly).
		/// </summary>
		public static string Name
		{
			get { return Application.CompanyName + " " + Application.ProductName; }
		}

		/// <summary>
		/// Drawn in the header after the company name.
		/// </summary>
		public static string MainWindowTitleText
		{
			get { return Application.ProductName; }
		}

		public static bool IsSVR
		{
			get { return true; }
		}

		public static bool IsChineseSimplified
		{
			get { return AppSettings.Language == "ChineseSimplified"; }
		}

		public static bool IsSaasCN
		{
			get { return false; }
		}

		public static bool IsVelreDexVersion
		{
			get { return false; }
		}

		/// <summary>
		/// Started by the system at log-on (command line "-startup"): the main window stays hidden.
		/// </summary>
		public static bool StartedWithWindows { get; set; }
	}

	public static class Urls
	{
		public const string ZenvitorHome = "https://www.zenvitor.com/";
		public const string Purchase = "https://www.zenvitor.com/streaming-video-recorder/buy.html";
		public const string FAQ = "https://www.zenvitor.com/streaming-video-recorder/faq.html";
		public const string Support = "https://www.zenvitor.com/support.html";
		public const string Forum = "https://forum.zenvitor.com/";
		public const string SuggestSites = "https://www.zenvitor.com/suggest-sites.html";
		public const string PhoneManagerHome = "https://www.zenvitor.com/phone-manager/";
		public const string VelreDexMore = "https://www.velredex.com/";
	}
}
