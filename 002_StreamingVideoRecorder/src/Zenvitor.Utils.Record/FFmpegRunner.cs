using System;
using System.Diagnostics;
using System.Text;

namespace Zenvitor.Utils.Record
{
	/// <summary>
	/// 启动和结束 ffmpeg / ffprobe 进程
	/// </summary>
	internal static class FFmpegRunner
	{
		public static Process Start(string args, bool readOutput, string program = "ffmpeg")
		{
			var process = new Process();
			process.StartInfo = new ProcessStartInfo(program, (program == "ffmpeg" ? "-hide_banner -nostats -loglevel error -y " : "") + args)
			{
				UseShellExecute = false,
				CreateNoWindow = true,
				RedirectStandardInput = true,
				RedirectStandardOutput = readOutput,
				RedirectStandardError = true
			};
			var errors = new StringBuilder();
			process.ErrorDataReceived += (s, e) =>
			{
				if (e.Data != null)
				{
					lock (errors)
						errors.AppendLine(e.Data);
				}
			};
			process.Start();
			process.BeginErrorReadLine();
			errorTexts.Add(process, errors);
			return process;
		}

		static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Process, StringBuilder> errorTexts = new System.Runtime.CompilerServices.ConditionalWeakTable<Process, StringBuilder>();

		public static string GetErrors(Process process)
		{
			StringBuilder errors;
			if (process == null || !errorTexts.TryGetValue(process, out errors))
				return "";
			lock (errors)
				return errors.ToString().Trim();
		}

		/// <summary>
		/// 让 ffmpeg 正常结束（写完文件尾）
		/// </summary>
		public static void Quit(Process process)
		{
			if (process == null)
				return;
			try
			{
				if (!process.HasExited)
				{
					process.StandardInput.Write('q');
					process.StandardInput.Flush();
				}
				if (!process.WaitForExit(10000))
					process.Kill();
				process.WaitForExit();
			}
			catch (Exception)
			{
			}
		}

		public static void Kill(Process process)
		{
			if (process == null)
				return;
			try
			{
				if (!process.HasExited)
					process.Kill();
				process.WaitForExit(3000);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// 运行到结束，返回标准输出
		/// </summary>
		public static string Run(string program, string args)
		{
			var process = Start(args, true, program);
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output;
		}
	}
}
