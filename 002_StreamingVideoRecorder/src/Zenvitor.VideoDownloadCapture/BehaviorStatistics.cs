using System;
using System.Collections.Generic;
using System.IO;
using Zenvitor.CommUtilities;

namespace Zenvitor.VideoDownloadCapture
{
	/// <summary>
	/// Collects the hosts whose videos could not be downloaded; saved in the settings folder (Statistics.txt, one host a line).
	/// </summary>
	public static class BehaviorStatistics
	{
		private static readonly HashSet<string> failedDomains = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		public static void AddFailedDomains(string host)
		{
			lock (failedDomains)
			{
				failedDomains.Add(host);
			}
		}

		public static void SaveStatistics()
		{
			lock (failedDomains)
			{
				if (failedDomains.Count == 0)
					return;
				try
				{
					File.AppendAllLines(Path.Combine(Config.UserAppDataPath, "Statistics.txt"), failedDomains);
					failedDomains.Clear();
				}
				catch
				{
				}
			}
		}
	}
}
