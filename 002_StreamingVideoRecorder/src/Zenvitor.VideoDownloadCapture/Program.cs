using System;
using System.IO;
using System.Windows.Forms;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using Zenvitor.CommUtilities;
using Zenvitor.Net.Video;

namespace Zenvitor.VideoDownloadCapture
{
	public static class Program
	{
		/// <summary>
		/// The Detect and Library pages need Internet Explorer's browser control, which Mono has not.
		/// </summary>
		public static bool EnableInternalDetectAndLib = Type.GetType("Mono.Runtime") == null;

		/// <summary>
		/// Started by the Zenvitor Unlimited bundle (command line "-unlimited").
		/// </summary>
		public static bool StartedByUnlimited;

		public static bool Exiting;

		[STAThread]
		static void Main(string[] args)
		{
			foreach (var arg in args)
			{
				if (arg.Equals("-startup", StringComparison.OrdinalIgnoreCase))
					App.StartedWithWindows = true;
				else if (arg.Equals("-unlimited", StringComparison.OrdinalIgnoreCase))
					StartedByUnlimited = true;
			}

			Directory.CreateDirectory(Config.UserAppDataPath);

			// One instance at a time: the first one holds a lock on this file.
			using (var instanceLock = new FileStream(Path.Combine(Config.UserAppDataPath, "Instance.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
			{
				try
				{
					instanceLock.Lock(0, 1);
				}
				catch (IOException)
				{
					return;
				}

				ConfigureLog();
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				AppSettings.Load();
				ResMgr.Table = DpiHelper.GetScaledValue(100, ScaleXY.X) > 100 ? (IResourceTable)new SvrLargeResourceTable() : new SvrNormalResourceTable();
				LangHelper.Initilize();
				RegisterMgr.Initialize();
				Account.Initialize(null);
				VideoSpider.Init(Application.ProductName);

				Application.Run(VDCMainForm.Instance);

				Exiting = true;
				HotkeyHelper.UnRegisterHotkeys();
				AppSettings.Save();
			}
		}

		private static void ConfigureLog()
		{
			var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
			layout.ActivateOptions();
			var appender = new FileAppender
			{
				File = Path.Combine(Config.UserAppDataPath, "Log.txt"),
				AppendToFile = false,
				Layout = layout,
			};
			appender.ActivateOptions();
			BasicConfigurator.Configure(appender);
		}
	}
}
