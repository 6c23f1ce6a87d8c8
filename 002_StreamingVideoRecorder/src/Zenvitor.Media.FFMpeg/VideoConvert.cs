using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using log4net;

namespace Zenvitor.Media.FFMpeg
{
	public enum Taskstate
	{
		Processing,
		Done,
		Error,
		Stop,
	}

	public class Progress_EventData
	{
		public Taskstate taskstate;
		/// <summary>
		/// Milliseconds since the conversion started.
		/// </summary>
		public long elapsed_time;
		/// <summary>
		/// Seconds converted so far and in all.
		/// </summary>
		public double currentTime;
		public double duration;
	}

	public delegate void VideoProgressEventHandler(Progress_EventData data, EventArgs e);

	/// <summary>
	/// Converts a file with the ffmpeg program and reports its progress.
	/// </summary>
	public class VideoConvert
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(VideoConvert));

		private readonly object sync = new object();
		private Process process;
		private bool stopped;
		private ConvertTask cleanupTask;

		public event VideoProgressEventHandler VideoConvertProgressEvent;

		/// <summary>
		/// The output of this task is removed when its conversion fails or is stopped.
		/// </summary>
		public void ResourceCleanupRegister(ConvertTask t)
		{
			this.cleanupTask = t;
		}

		/// <summary>
		/// Converts the task; returns when the conversion is done, failed or stopped.
		/// </summary>
		public void VideoConvertInit(ConvertTask t)
		{
			var args = new List<string> { "-i", FFMpegProcess.Quote(t.in_file) };
			if (t.video_stream >= 0)
			{
				args.Add("-map 0:" + t.video_stream);
				if (!string.IsNullOrWhiteSpace(t.out_vcname))
				{
					args.Add("-c:v " + t.out_vcname.Trim());
				}
			}
			else
			{
				args.Add("-vn");
			}
			if (t.audio_stream >= 0)
			{
				args.Add("-map 0:" + t.audio_stream);
				if (!string.IsNullOrWhiteSpace(t.out_acname))
				{
					args.Add("-c:a " + AudioEncoder(t.out_acname));
				}
				if (t.out_channel_layout == "stereo" || t.out_channel_layout == "mono")
				{
					args.Add(t.out_channel_layout == "stereo" ? "-ac 2" : "-ac 1");
				}
				if (t.out_abitrate > 0)
				{
					args.Add("-b:a " + t.out_abitrate);
				}
				if (t.out_samplerate > 0)
				{
					args.Add("-ar " + t.out_samplerate);
				}
			}
			else
			{
				args.Add("-an");
			}
			args.Add("-sn");
			if (t.threads > 0)
			{
				args.Add("-threads " + t.threads);
			}
			if (t.out_duration > 0)
			{
				args.Add(string.Format(CultureInfo.InvariantCulture, "-t {0:0.###}", t.out_duration));
			}
			args.Add(FFMpegProcess.Quote(t.out_file));

			if (t.duration <= 0)
			{
				t.duration = CommonClass.GetMediaDuration(t.in_file);
			}
			this.Run(string.Join(" ", args), t.out_duration > 0 ? Math.Min(t.duration, t.out_duration) : t.duration, t.out_file);
		}

		/// <summary>
		/// Stops the running conversion, which then reports Stop.
		/// </summary>
		public void StopConvert()
		{
			lock (this.sync)
			{
				this.stopped = true;
				try
				{
					if (this.process != null && !this.process.HasExited)
					{
						this.process.Kill();
					}
				}
				catch (Exception ex)
				{
					log.WarnFormat("Failed to stop converting: {0}.", ex.Message);
				}
			}
		}

		/// <summary>
		/// Runs ffmpeg with the given input/output arguments; true when it succeeded.
		/// </summary>
		internal bool Run(string arguments, double duration, string outFile)
		{
			var watch = Stopwatch.StartNew();
			Process p;
			lock (this.sync)
			{
				this.stopped = false;
				try
				{
					p = FFMpegProcess.Start("ffmpeg", "-y -nostdin -v error -nostats -progress pipe:1 " + arguments);
				}
				catch (Exception ex)
				{
					log.ErrorFormat("Failed to start ffmpeg: {0}.", ex.Message);
					this.Raise(Taskstate.Error, watch, 0, duration);
					return false;
				}
				this.process = p;
			}

			string line;
			while ((line = p.StandardOutput.ReadLine()) != null)
			{
				long us;
				if (line.StartsWith("out_time_us=") && long.TryParse(line.Substring(12), out us))
				{
					this.Raise(Taskstate.Processing, watch, Math.Min(us / 1000000.0, duration), duration);
				}
			}
			p.WaitForExit();

			bool ok;
			lock (this.sync)
			{
				ok = !this.stopped && p.ExitCode == 0;
				this.process = null;
			}
			p.Dispose();

			if (!ok)
			{
				log.WarnFormat("ffmpeg {0}: {1}.", this.stopped ? "stopped" : "failed", arguments);
				if (this.cleanupTask != null && this.cleanupTask.out_file == outFile && File.Exists(outFile))
				{
					try { File.Delete(outFile); } catch { }
				}
			}
			this.Raise(ok ? Taskstate.Done : this.stopped ? Taskstate.Stop : Taskstate.Error, watch, ok ? duration : 0, duration);
			return ok;
		}

		private void Raise(Taskstate state, Stopwatch watch, double current, double duration)
		{
			this.VideoConvertProgressEvent?.Invoke(new Progress_EventData
			{
				taskstate = state,
				elapsed_time = watch.ElapsedMilliseconds,
				currentTime = current,
				duration = duration,
			}, EventArgs.Empty);
		}

		/// <summary>
		/// ffmpeg's name for the given audio encoder.
		/// </summary>
		private static string AudioEncoder(string name)
		{
			name = name.Trim().ToLower(CultureInfo.InvariantCulture);
			if (name == "mp3")
			{
				return "libmp3lame";
			}
			if (name == "libvo_aacenc" || name == "libfaac")
			{
				return "aac";
			}
			return name;
		}
	}
}
