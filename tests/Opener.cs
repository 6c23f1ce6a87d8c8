using System;
using System.IO;
using System.Linq;
using Xunit;

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method)]
	sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Tests
{
	// The desktop's opener (FileManager → xdg-open) for the whole run: a script that only notes what it was given.
	// Mono looks for xdg-open once per process, so PATH is set before any test runs.
	static class Opener
	{
		static readonly string OpenedFile = Path.Combine(Path.GetTempPath(), "svr-opened-" + Guid.NewGuid().ToString("N"));

		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void PointOpenerAtRecorder()
		{
			string dir = OpenedFile + ".bin";
			Directory.CreateDirectory(dir);
			string script = Path.Combine(dir, "xdg-open");
			File.WriteAllText(script, "#!/bin/sh\necho \"$@\" >> '" + OpenedFile + "'\n");
			System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("chmod", "+x " + script) { UseShellExecute = false }).WaitForExit();
			Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
			AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { Directory.Delete(dir, true); File.Delete(OpenedFile); } catch (IOException) { } };
		}

		// Forgets what was opened so far: Opened then sees only what comes after.
		public static void Forget() => File.Delete(OpenedFile);

		// Waits until the opener was given target (a URL or a folder).
		public static void Opened(string target)
		{
			var deadline = DateTime.Now.AddSeconds(10);
			while (!(File.Exists(OpenedFile) && File.ReadAllLines(OpenedFile).Contains(target)))
			{
				Assert.True(DateTime.Now < deadline, "the opener was not given " + target);
				System.Threading.Thread.Sleep(50);
			}
		}
	}
}
