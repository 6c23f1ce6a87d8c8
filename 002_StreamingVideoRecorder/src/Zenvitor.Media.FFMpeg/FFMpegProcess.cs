using System.Diagnostics;

namespace Zenvitor.Media.FFMpeg
{
	/// <summary>
	/// Starts the ffmpeg and ffprobe programs.
	/// </summary>
	internal static class FFMpegProcess
	{
		public static Process Start(string program, string arguments, bool redirectInput = false)
		{
			var psi = new ProcessStartInfo(program, arguments)
			{
				UseShellExecute = false,
				CreateNoWindow = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				RedirectStandardInput = redirectInput,
			};
			var process = Process.Start(psi);
			// drain stderr so ffmpeg never blocks on a full pipe
			process.ErrorDataReceived += (s, e) => { };
			process.BeginErrorReadLine();
			return process;
		}

		public static string Quote(string path)
		{
			return "\"" + path.Replace("\"", "\\\"") + "\"";
		}
	}
}
