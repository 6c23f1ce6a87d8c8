using System;
using System.IO;
using System.Threading;
using System.Web;
using Zenvitor.CommUtilities;
using Zenvitor.Net.Video;

namespace Tests.Lib001
{
	// Starts the library once for all its tests: own settings folder, the helper in the common folder,
	// the vendor's server (site list, helper update, server info) as a stand-in on 127.0.0.1.
	static class Lib001Env
	{
		public const string AppName = "lib001-tests";
		static readonly object gate = new object();
		static bool started;
		public static readonly ManualResetEventSlim UpdateDone = new ManualResetEventSlim();
		public static bool UpdateSucceeded;
		public static string NewHelperVersion;
		public static LocalServer Vendor;

		public static void Start()
		{
			lock (gate)
			{
				if (started)
				{
					return;
				}
				started = true;
				Directory.CreateDirectory(TestHome.Path);
				Vendor = new LocalServer(VendorReply);
				Config.SupportHost = Config.SupportServiceHost = Vendor.Url;
				string helper = Path.Combine(Directory.GetParent(Config.UserAppDataPath).FullName, "ZenvitorVideoHelper.dll");
				File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Lib001Env).Assembly.Location), "ZenvitorVideoHelper.dll"), helper, true);
				VideoSpider.OnDownloadUpdateComplete += (s, ok) => { UpdateSucceeded = ok; UpdateDone.Set(); };
				VideoSpider.Init("Lib001 Tests");
				UpdateDone.Wait(TimeSpan.FromSeconds(30));
			}
		}

		static LocalServer.Reply VendorReply(string method, Uri uri, string body)
		{
			var q = HttpUtility.ParseQueryString(uri.Query);
			if (uri.AbsolutePath == "/files/ZenvitorVideoHelper.dll")
			{
				return "#!/bin/sh\nif [ \"$1\" = --version ]; then echo " + NewHelperVersion + "; else exec yt-dlp \"$@\"; fi\n";
			}
			if (uri.AbsolutePath != "/api/client" || q["name"] != AppName)
			{
				return null;
			}
			switch (q["type"])
			{
				case "16":
					string v = (long.Parse(q["id"]) + 1).ToString();
					NewHelperVersion = v.Substring(0, 4) + "." + v.Substring(4, 2) + "." + v.Substring(6);
					return "{\"state\":\"1\",\"id\":\"" + v + "\",\"installer\":\"0\",\"url\":\"https://support.vendor.example/files/ZenvitorVideoHelper.dll\"}";
				case "14":
					string session = Utils.MD5(Utils.MD5("14" + AppName + Newtonsoft.Json.Linq.JObject.Parse(body)["url"] + "SESSION_SALT_PLACEHOLDER", 32), 32);
					return q["session"] == session && method == "POST" ? "{\"state\":\"1\",\"title\":\"From server\"}" : "{\"state\":\"0\"}";
				default:
					return "{\"state\":\"0\"}";
			}
		}

		public static DetectedVideoInfo Wait(Action<Action<object, DetectedVideoInfo>> start)
		{
			var done = new ManualResetEventSlim();
			DetectedVideoInfo result = null;
			start((s, info) => { result = info; done.Set(); });
			Xunit.Assert.True(done.Wait(TimeSpan.FromSeconds(5)), "callback not called");
			return result;
		}
	}
}
