// Stands in for the Windows power actions (shutdown, sleep, lock) run after downloads: it never touches the
// machine, it only records what was asked so a run or test can see it.
using System.Collections.Generic;

namespace Zenvitor.VideoDownloadCapture
{
	public static class SystemOperations
	{
		/// <summary>Power actions asked for so far, in order ("Shutdown", "Sleep", "Lock").</summary>
		public static readonly List<string> Requested = new List<string>();

		public static void Shutdown()
		{
			lock (Requested) Requested.Add("Shutdown");
		}

		public static void Sleep()
		{
			lock (Requested) Requested.Add("Sleep");
		}

		public static void Lock()
		{
			lock (Requested) Requested.Add("Lock");
		}
	}
}
