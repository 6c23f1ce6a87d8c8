using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using log4net;

namespace Zenvitor.Media.FFMpeg
{
	/// <summary>
	/// Probing and joining of media files with the ffprobe and ffmpeg programs.
	/// </summary>
	public static class CommonClass
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(CommonClass));

		/// <summary>
		/// Probes the input file of the task: stream indexes, audio codec, video codec and duration.
		/// </summary>
		/// <returns>0 on success, &lt; 0 on failure</returns>
		public static int CheckInputMedia(ConvertTask t, bool streamsOnly = false)
		{
			var info = Probe(t.in_file);
			if (info == null)
			{
				return -1;
			}

			t.video_stream = t.audio_stream = t.subtitle_stream = -1;
			foreach (JObject stream in info["streams"] ?? new JArray())
			{
				int index = (int)stream["index"];
				string type = (string)stream["codec_type"];
				string codec = (string)stream["codec_name"];
				if (type == "video" && t.video_stream < 0 && (int?)stream["disposition"]?["attached_pic"] != 1)
				{
					t.video_stream = index;
					if (!streamsOnly)
					{
						AVCodecID id;
						Enum.TryParse("AV_CODEC_ID_" + codec?.ToUpperInvariant(), out id);
						t.video_info = new VideoInfo { codec_id = id };
					}
				}
				else if (type == "audio" && t.audio_stream < 0)
				{
					t.audio_stream = index;
					t.in_acname = codec;
				}
				else if (type == "subtitle" && t.subtitle_stream < 0)
				{
					t.subtitle_stream = index;
				}
			}
			t.duration = Duration(info);

			return t.video_stream >= 0 || t.audio_stream >= 0 ? 0 : -1;
		}

		/// <summary>
		/// Duration of the file in seconds, &lt; 0 on failure.
		/// </summary>
		public static double GetMediaDuration(string file)
		{
			var info = Probe(file);
			return info == null ? -1 : Duration(info);
		}

		/// <summary>
		/// Joins the files one after another into outFile without re-encoding.
		/// </summary>
		/// <returns>0 on success, &lt; 0 on failure</returns>
		public static int ContactFiles(string outFile, List<string> files)
		{
			if (files == null || files.Count == 0)
			{
				return -1;
			}

			string listFile = Path.GetTempFileName();
			try
			{
				File.WriteAllLines(listFile,
					files.Select(f => "file '" + Path.GetFullPath(f).Replace("'", "'\\''") + "'"), new UTF8Encoding(false));
				double duration = files.Sum(f => Math.Max(0, GetMediaDuration(f)));

				return new VideoConvert().Run(string.Format("-f concat -safe 0 -i {0} -map 0:v? -map 0:a? -c copy {1}",
					FFMpegProcess.Quote(listFile), FFMpegProcess.Quote(outFile)), duration, outFile) ? 0 : -1;
			}
			finally
			{
				try { File.Delete(listFile); } catch { }
			}
		}

		/// <summary>
		/// Muxes the video of t.in_file with the audio of t.external_audioinfo into t.out_file.
		/// </summary>
		/// <returns>0 on success, &lt; 0 on failure</returns>
		public static int ContactVideoAndAudio(ConvertTask t, VideoProgressEventHandler handler, ref VideoConvert vc, bool reencode)
		{
			if (t.external_audioinfo == null || !File.Exists(t.in_file) || !File.Exists(t.external_audioinfo.AudioPath))
			{
				return -1;
			}

			if (vc == null)
			{
				vc = new VideoConvert();
			}
			vc.ResourceCleanupRegister(t);
			vc.VideoConvertProgressEvent += handler;
			try
			{
				double duration = t.external_audioinfo.Duration > 0 ? t.external_audioinfo.Duration : GetMediaDuration(t.in_file);
				return vc.Run(string.Format("-i {0} -i {1} -map 0:v:0 -map 1:a:0 -c:v copy -c:a {2} {3}",
					FFMpegProcess.Quote(t.in_file), FFMpegProcess.Quote(t.external_audioinfo.AudioPath),
					reencode ? "aac" : "copy", FFMpegProcess.Quote(t.out_file)), duration, t.out_file) ? 0 : -1;
			}
			finally
			{
				vc.VideoConvertProgressEvent -= handler;
			}
		}

		private static JObject Probe(string file)
		{
			if (string.IsNullOrEmpty(file) || !File.Exists(file))
			{
				return null;
			}

			try
			{
				using (var p = FFMpegProcess.Start("ffprobe", "-v error -show_streams -show_format -of json " + FFMpegProcess.Quote(file)))
				{
					string json = p.StandardOutput.ReadToEnd();
					p.WaitForExit();
					if (p.ExitCode != 0)
					{
						log.WarnFormat("ffprobe failed on {0}.", file);
						return null;
					}
					return JObject.Parse(json);
				}
			}
			catch (Exception ex)
			{
				log.ErrorFormat("Failed to probe {0}: {1}.", file, ex.Message);
				return null;
			}
		}

		private static double Duration(JObject info)
		{
			double d;
			return double.TryParse((string)info["format"]?["duration"], NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
		}
	}
}
