using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.VideoDownloadCapture;

namespace Zenvitor.Utils.Record
{
	/// <summary>
	/// 录制引擎：用 ffmpeg 录制屏幕（x11grab）、摄像头与音频。
	/// 暂停结束当前分段，继续开始新分段，停止时把分段合并为输出文件。
	/// </summary>
	public static partial class Rec
	{
		public delegate void onStartEventHandler(string identify);
		public delegate void onRecordingEventHandler(string sessionID, long millisecond);
		public delegate void onErrorEventHandler(string identify, enumErrorCode errorCode, string message);
		public delegate void onPausedEventHandler(string sessionID, long millisecond);
		public delegate void onResumeEventHandler(string sessionID);
		public delegate void onStoppingEventHandler(string sessionID, enumRecStopType stopType, string outputFile, long millisecond);
		public delegate void onStoppedEventHandler(string identify, enumRecStopType stopType, string outputFile);
		public delegate void onProcessingEventHandler(string identify, int percent, string videoFile, string audioFile, string outputFile);
		public delegate void onCompletedEventHandler(string identify, MediaInfo mi);

		public static event onStartEventHandler onStart = delegate { };
		public static event onRecordingEventHandler onRecording = delegate { };
		public static event onErrorEventHandler onError = delegate { };
		public static event onPausedEventHandler onPaused = delegate { };
		public static event onResumeEventHandler onResume = delegate { };
		public static event onStoppingEventHandler onStopping = delegate { };
		public static event onStoppedEventHandler onStopped = delegate { };
		public static event onProcessingEventHandler onProcessing = delegate { };
		public static event onCompletedEventHandler onCompleted = delegate { };

		public static Option Options = new Option();

		public static enumRecStatus Status { get; private set; }

		// 输出磁盘至少需要的空间
		const long MinFreeSpace = 50L * 1024 * 1024;

		static readonly ILog log = LogManager.GetLogger(typeof(Rec));
		static readonly object mutex = new object();
		static Session session;
		static SynchronizationContext uiContext;

		/// <summary>
		/// 一次录制
		/// </summary>
		class Session
		{
			public readonly string Id = Guid.NewGuid().ToString("N");
			public Option Options;
			public Rectangle Rect;
			public string Format;
			public string TempDir;
			public readonly List<string> Segments = new List<string>();
			public Process Process;
			public readonly Stopwatch Elapsed = new Stopwatch();
			public AudioFeedback Feedback;
			public DateTime ChangedAt = DateTime.MaxValue;

			public bool AudioOnly
			{
				get { return Options.RecordType == enumRecType.Audio; }
			}
		}

		public static enumErrorCode Start()
		{
			return Start(null);
		}

		public static enumErrorCode Start(Screen screen)
		{
			Session s;
			string error = null;
			enumErrorCode code = enumErrorCode.Succeed;
			lock (mutex)
			{
				if (Status == enumRecStatus.Recording || Status == enumRecStatus.Paused)
					return enumErrorCode.Failed;

				uiContext = SynchronizationContext.Current;
				s = new Session { Options = Options.Clone() };
				s.Rect = screen != null ? screen.Bounds : s.Options.RecordRect;
				s.Format = Path.GetExtension(s.Options.OutputFile).TrimStart('.').ToLower();
				s.TempDir = string.IsNullOrEmpty(s.Options.TempDir) ? RecordEnv.DefaultTempDir : s.Options.TempDir;
				try
				{
					Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(s.Options.OutputFile)));
					Directory.CreateDirectory(s.TempDir);

					string mountPoint = GetMountPoint(s.Options.OutputFile);
					if (mountPoint != null && new DriveInfo(mountPoint).AvailableFreeSpace < MinFreeSpace)
					{
						code = enumErrorCode.StoageSpaceNotEnough;
						error = mountPoint;
					}
					else
					{
						if (s.Options.AudioFeedbackDisplayBox != null && s.Options.AudioFeedbackType != enumAudioFeedback.Disabled)
							s.Feedback = new AudioFeedback(s.Options);

						StartSegment(s);
						Thread.Sleep(500);
						if (s.Process.HasExited)
							throw new Exception(FFmpegRunner.GetErrors(s.Process));

						session = s;
						Status = enumRecStatus.Recording;
					}
				}
				catch (Exception ex)
				{
					log.ErrorFormat("Failed to start recording, {0}", ex.Message);
					FFmpegRunner.Kill(s.Process);
					DeleteFiles(s.Segments);
					code = enumErrorCode.Failed;
					error = ex.Message;
				}
			}

			if (code != enumErrorCode.Succeed)
			{
				Raise(() => onError(s.Id, code, error));
				return code;
			}

			Raise(() => onStart(s.Id));
			new Thread(() => Monitor(s)) { IsBackground = true, Name = "Rec monitor" }.Start();
			return enumErrorCode.Succeed;
		}

		public static void Pause()
		{
			Session s;
			lock (mutex)
			{
				s = session;
				if (s == null || Status != enumRecStatus.Recording)
					return;

				EndSegment(s);
				Status = enumRecStatus.Paused;
			}
			Raise(() => onPaused(s.Id, s.Elapsed.ElapsedMilliseconds));
		}

		public static void Resume()
		{
			Session s;
			lock (mutex)
			{
				s = session;
				if (s == null || Status != enumRecStatus.Paused)
					return;

				StartSegment(s);
				Status = enumRecStatus.Recording;
			}
			Raise(() => onResume(s.Id));
		}

		public static void Stop(bool wait)
		{
			Stop(enumRecStopType.Manual, wait);
		}

		public static void Cancel()
		{
			Session s;
			lock (mutex)
			{
				s = session;
				if (s == null)
					return;

				session = null;
				FFmpegRunner.Kill(s.Process);
				s.Elapsed.Stop();
				Status = enumRecStatus.RecClosed;
			}
			DeleteFiles(s.Segments);
			Raise(() => onStopped(s.Id, enumRecStopType.Manual, ""));
		}

		/// <summary>
		/// 移动录制区域（屏幕坐标）；录制中时在新位置开始新的分段
		/// </summary>
		public static void MoveRegionLocation(int x, int y)
		{
			lock (mutex)
			{
				Session s = session;
				if (s == null || s.Options.RecordType != enumRecType.Region)
					return;

				s.Rect.Location = new Point(x, y);
				if (Status == enumRecStatus.Recording)
					s.ChangedAt = DateTime.Now;
			}
		}

		/// <summary>
		/// 音量或静音改变；录制中时用新的音量开始新的分段
		/// </summary>
		internal static void AudioDeviceChanged()
		{
			lock (mutex)
			{
				if (session != null && Status == enumRecStatus.Recording && session.Options.AudioInput != enumAudioInput.None)
					session.ChangedAt = DateTime.Now;
			}
		}

		static void Stop(enumRecStopType stopType, bool wait)
		{
			Session s;
			lock (mutex)
			{
				s = session;
				if (s == null || (Status != enumRecStatus.Recording && Status != enumRecStatus.Paused))
					return;
				session = null;
			}

			Raise(() => onStopping(s.Id, stopType, s.Options.OutputFile, s.Elapsed.ElapsedMilliseconds));

			lock (mutex)
			{
				EndSegment(s);
				Status = enumRecStatus.RecClosed;
			}

			Raise(() => onStopped(s.Id, stopType, s.Options.OutputFile));

			Thread thread = new Thread(() => JoinSegments(s)) { IsBackground = true, Name = "Rec processing" };
			if (wait && uiContext == SynchronizationContext.Current)
			{
				JoinSegments(s);
				return;
			}
			thread.Start();
			if (wait)
				thread.Join();
		}

		/// <summary>
		/// 录制中：发送进度，检查定时停止、区域移动和 ffmpeg 是否意外退出
		/// </summary>
		static void Monitor(Session s)
		{
			DateTime lastReport = DateTime.MinValue;
			while (true)
			{
				Thread.Sleep(100);
				string error = null;
				bool report = false, timeUp = false;
				lock (mutex)
				{
					if (session != s)
						return;

					if (Status == enumRecStatus.Recording)
					{
						if (s.Process.HasExited)
						{
							error = FFmpegRunner.GetErrors(s.Process);
							session = null;
							s.Elapsed.Stop();
							Status = enumRecStatus.RecClosed;
						}
						else if ((DateTime.Now - s.ChangedAt).TotalMilliseconds > 300)
						{
							s.ChangedAt = DateTime.MaxValue;
							EndSegment(s);
							StartSegment(s);
						}
						else
						{
							timeUp = s.Options.StopType == enumRecStopType.Duration && s.Elapsed.ElapsedMilliseconds >= s.Options.StopForDuration;
							report = (DateTime.Now - lastReport).TotalMilliseconds >= 500;
						}
					}
				}

				if (error != null)
				{
					log.ErrorFormat("Recording process exited, {0}", error);
					DeleteFiles(s.Segments);
					Raise(() => onError(s.Id, enumErrorCode.Failed, error));
					return;
				}
				if (timeUp)
				{
					Stop(enumRecStopType.Duration, false);
					return;
				}
				if (report)
				{
					lastReport = DateTime.Now;
					Raise(() => onRecording(s.Id, s.Elapsed.ElapsedMilliseconds));
				}
			}
		}

		static void StartSegment(Session s)
		{
			string segment = Path.Combine(s.TempDir, string.Format("{0}_{1}.mkv", s.Id, s.Segments.Count));
			s.Segments.Add(segment);
			bool feedback = s.Feedback != null && s.Options.AudioInput != enumAudioInput.None;
			s.Process = FFmpegRunner.Start(string.Format("-progress \"{0}.progress\" ", segment) + BuildSegmentArgs(s, segment, feedback), feedback);
			s.Elapsed.Start();
			if (feedback)
				s.Feedback.Read(s.Process);
		}

		static void EndSegment(Session s)
		{
			// ffmpeg 写出第一份进度（开始写文件）之前结束的分段是坏文件
			string progressFile = s.Segments[s.Segments.Count - 1] + ".progress";
			for (int i = 0; i < 100 && !s.Process.HasExited && !(File.Exists(progressFile) && new FileInfo(progressFile).Length > 0); i++)
				Thread.Sleep(100);
			FFmpegRunner.Quit(s.Process);
			s.Elapsed.Stop();
		}

		static string BuildSegmentArgs(Session s, string segment, bool feedback)
		{
			Option o = s.Options;
			var args = new StringBuilder();
			var filters = new List<string>();
			int inputs = 0;
			string fps = Math.Max(1f, o.VideoFramerate).ToString(CultureInfo.InvariantCulture);

			if (!s.AudioOnly)
			{
				if (o.RecordType == enumRecType.Webcam)
				{
					args.Append("-re " + o.WebcamDevice.Device.GetInputArgs(o.WebcamDevice.FrameSize, Math.Max(1f, o.VideoFramerate)));
				}
				else
				{
					Rectangle rect = GetCaptureRect(s);
					// 不探测输入（约 0.7 秒）：分段立刻开始
					args.AppendFormat("-f x11grab -probesize 32 -draw_mouse {0} {1}-framerate {2} -video_size {3}x{4} -i {5}+{6},{7}",
						o.MouseOptions.Enable ? 1 : 0, o.RecordType == enumRecType.AroundMouse ? "-follow_mouse centered " : "",
						fps, rect.Width, rect.Height, Environment.GetEnvironmentVariable("DISPLAY") ?? ":0", rect.X, rect.Y);
				}
				inputs++;

			}

			var audios = new List<string>();
			if (o.AudioInput == enumAudioInput.SystemSound || o.AudioInput == enumAudioInput.SystemSoundAndMicrophone)
				audios.Add(AddAudioInput(args, filters, ref inputs, RecAudio.GetDevice(enumAudioDeviceType.SystemSound, o.AudioSystemDevice), s.AudioOnly));
			if (o.AudioInput == enumAudioInput.Microphone || o.AudioInput == enumAudioInput.SystemSoundAndMicrophone)
				audios.Add(AddAudioInput(args, filters, ref inputs, RecAudio.GetDevice(enumAudioDeviceType.Microphone, o.AudioMicrophoneDevice), s.AudioOnly));
			audios.RemoveAll(a => a == null);
			if (audios.Count > 0)
			{
				filters.Add(string.Format("{0}{1}{2}", string.Concat(audios),
					audios.Count > 1 ? string.Format("amix=inputs={0}:duration=longest", audios.Count) : "anull",
					feedback ? ",asplit=2[a][vu]" : "[a]"));
			}

			// 视频不经过 filter_complex：与音频同在其中时 ffmpeg 会丢掉分段开头的画面
			if (filters.Count > 0)
				args.AppendFormat(" -filter_complex \"{0}\"", string.Join(";", filters));
			if (!s.AudioOnly)
			{
				args.Append(" -map 0:v " + GetVideoCodecArgs(s));
				if (!string.IsNullOrEmpty(o.WatermarkText))
				{
					string textFile = Path.Combine(s.TempDir, s.Id + "_watermark.txt");
					File.WriteAllText(textFile, o.WatermarkText);
					args.AppendFormat(" -vf \"drawtext=textfile='{0}':expansion=none:fontcolor=white@0.85:fontsize=h/28:box=1:boxcolor=black@0.45:boxborderw=6:x=(w-tw)/2:y=h-th-12\"", textFile);
				}
			}
			if (audios.Count > 0)
				args.Append(" -map [a] " + GetAudioCodecArgs(s));
			args.AppendFormat(" \"{0}\"", segment);
			if (feedback && audios.Count > 0)
				args.Append(" -map [vu] -f s16le -ac 1 -ar " + AudioFeedback.SampleRate + " pipe:1");
			return args.ToString();
		}

		/// <summary>
		/// 有视频时音频跟着视频的时间读取；只录音频时按实时读取
		/// </summary>
		static string AddAudioInput(StringBuilder args, List<string> filters, ref int inputs, AudioDevice device, bool realTime)
		{
			if (device == null)
				return null;

			float volume = device.Device.Mute ? 0f : device.Device.Volume / 100f;
			args.Append((realTime ? " -re " : " ") + device.Device.GetInputArgs(Size.Empty, 0));
			filters.Add(string.Format(CultureInfo.InvariantCulture, "[{0}:a]volume={1}[a{0}]", inputs, volume));
			return string.Format("[a{0}]", inputs++);
		}

		/// <summary>
		/// 录制区域限制在屏幕内，宽高取偶数
		/// </summary>
		static Rectangle GetCaptureRect(Session s)
		{
			Rectangle screen = SystemInformation.VirtualScreen;
			Rectangle rect = s.Rect;
			rect.Width = Math.Min(rect.Width, screen.Width) & ~1;
			rect.Height = Math.Min(rect.Height, screen.Height) & ~1;
			if (s.Options.RecordType == enumRecType.AroundMouse)
			{
				Point cursor = Cursor.Position;
				rect.Location = new Point(cursor.X - rect.Width / 2, cursor.Y - rect.Height / 2);
			}
			rect.X = Math.Max(screen.Left, Math.Min(rect.X, screen.Right - rect.Width));
			rect.Y = Math.Max(screen.Top, Math.Min(rect.Y, screen.Bottom - rect.Height));
			return rect;
		}

		static string GetVideoCodecArgs(Session s)
		{
			Option o = s.Options;
			if (s.Format == "gif")
				return "-c:v libx264 -preset ultrafast -qp 0 -pix_fmt yuv444p";

			string[] codecs = RecVideo.GetVideoCodecs(s.Format);
			string codec = o.VideoCodec;
			if (Array.IndexOf(codecs, codec) < 0)
				codec = CodecProcessor.GetPreferredCodec(s.Format);
			if (string.IsNullOrEmpty(codec))
				codec = "libx264";

			string args = string.Format("-c:v {0} -b:v {1}k -pix_fmt yuv420p", codec, Math.Max(100, o.VideoBitrate));
			if (codec == "libx264")
				args += " -preset " + (o.Priority == enumPriority.Performance ? "ultrafast" : o.Priority == enumPriority.Quality ? "medium" : "veryfast");
			return args;
		}

		static string GetAudioCodecArgs(Session s)
		{
			string codec = RecVideo.GetAudioCodec(s.Format) ?? "aac";
			string args = "-ar 44100 -c:a " + codec;
			if (codec != "pcm_s16le" && codec != "flac")
				args += string.Format(" -b:a {0}k", s.Options.AudioQuality == enumAudioQuality.High ? 192 : s.Options.AudioQuality == enumAudioQuality.Low ? 64 : 128);
			return args;
		}

		/// <summary>
		/// 合并分段为输出文件，报告进度，完成后读取文件信息
		/// </summary>
		static void JoinSegments(Session s)
		{
			Option o = s.Options;
			string list = Path.Combine(s.TempDir, s.Id + ".txt");
			try
			{
				// 刚开始就结束的分段没有画面，ffmpeg 写出的文件无法读取
				File.WriteAllLines(list, s.Segments.Where(f => File.Exists(f) && GetDuration(f) > 0).Select(f => "file '" + f.Replace("'", "'\\''") + "'"));
				// GIF 需要重新编码；FLAC 直接复制时只保留第一个分段
				string codec = s.Format == "gif" ? "-filter_complex \"[0:v]split[a][b];[a]palettegen[p];[b][p]paletteuse\"" : s.Format == "flac" ? "-c flac" : "-c copy";
				Process join = FFmpegRunner.Start(string.Format("-f concat -safe 0 -i \"{0}\" {1} -progress pipe:1 \"{2}\"", list, codec, o.OutputFile), true);

				long total = Math.Max(1, s.Elapsed.ElapsedMilliseconds) * 1000;
				int lastPercent = -1;
				string line;
				while ((line = join.StandardOutput.ReadLine()) != null)
				{
					long time;
					if (line.StartsWith("out_time_us=") && long.TryParse(line.Substring(12), out time))
					{
						int percent = (int)Math.Max(0, Math.Min(99, time * 100 / total));
						if (percent != lastPercent)
						{
							lastPercent = percent;
							Raise(() => onProcessing(s.Id, percent, list, "", o.OutputFile));
						}
					}
				}
				join.WaitForExit();
				if (join.ExitCode != 0)
					throw new Exception(FFmpegRunner.GetErrors(join));

				Raise(() => onProcessing(s.Id, 100, list, "", o.OutputFile));
				MediaInfo mi = GetMediaInfo(o.OutputFile);
				Raise(() => onCompleted(s.Id, mi));
			}
			catch (Exception ex)
			{
				log.ErrorFormat("Failed to process recorded file {0}, {1}", o.OutputFile, ex.Message);
				Raise(() => onError(s.Id, enumErrorCode.Failed, ex.Message));
			}
			finally
			{
				File.Delete(list);
				File.Delete(Path.Combine(s.TempDir, s.Id + "_watermark.txt"));
				if (o.DeleteTempFiles)
					DeleteFiles(s.Segments);
			}
		}

		static double GetDuration(string file)
		{
			double duration = 0;
			string output = FFmpegRunner.Run("ffprobe", string.Format("-v error -show_entries format=duration -of default=nw=1:nk=1 \"{0}\"", file));
			double.TryParse(output.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out duration);
			return duration;
		}

		static MediaInfo GetMediaInfo(string file)
		{
			long size = new FileInfo(file).Length;
			double duration = GetDuration(file);

			return new MediaInfo
			{
				FileName = file,
				SizeString = SizeHelper.SizeToFormatted(size),
				DurationString = TimeHelper.SecondToFormattedTime((long)Math.Round(duration))
			};
		}

		/// <summary>
		/// 事件在开始录制的界面线程上发出
		/// </summary>
		static void Raise(Action raise)
		{
			SynchronizationContext context = uiContext;
			try
			{
				if (context == null || context == SynchronizationContext.Current)
					raise();
				else
					context.Send(state => raise(), null);
			}
			catch (Exception ex)
			{
				log.ErrorFormat("Error in a recording event handler, {0}", ex);
			}
		}

		static void DeleteFiles(List<string> files)
		{
			foreach (string file in files)
			{
				try
				{
					File.Delete(file);
					File.Delete(file + ".progress");
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// 路径所在的挂载点
		/// </summary>
		static string GetMountPoint(string path)
		{
			try
			{
				string full = Path.GetFullPath(path);
				return DriveInfo.GetDrives().Select(d => d.RootDirectory.FullName)
					.Where(root => full.StartsWith(root)).OrderByDescending(root => root.Length).FirstOrDefault();
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
