using System.Collections.Generic;

namespace Zenvitor.Utils.Record
{
	/// <summary>
	/// 视频编码参数
	/// </summary>
	public static class RecVideo
	{
		public static class DefaultOptions
		{
			public static int Bitrate = 2000;
			public static float FrameRate = 15f;
		}

		// 格式 -> 可用的编码器（ffmpeg 名称），第一个为默认
		static readonly Dictionary<string, string[]> videoCodecs = new Dictionary<string, string[]>
		{
			{ "mp4", new[] { "libx264", "mpeg4" } },
			{ "mkv", new[] { "libx264", "mpeg4" } },
			{ "mov", new[] { "libx264", "mpeg4" } },
			{ "avi", new[] { "mpeg4", "libx264" } },
			{ "wmv", new[] { "wmv2" } },
			{ "flv", new[] { "flv" } },
			{ "gif", new[] { "gif" } },
		};

		// 格式 -> 音频编码器
		static readonly Dictionary<string, string> audioCodecs = new Dictionary<string, string>
		{
			{ "mp4", "aac" }, { "mkv", "aac" }, { "mov", "aac" }, { "avi", "libmp3lame" }, { "wmv", "wmav2" }, { "flv", "aac" },
			{ "mp3", "libmp3lame" }, { "wav", "pcm_s16le" }, { "wma", "wmav2" }, { "aac", "aac" }, { "m4a", "aac" },
			{ "ogg", "libvorbis" }, { "flac", "flac" },
		};

		public static string[] GetVideoCodecs(string formatLower)
		{
			string[] codecs;
			return videoCodecs.TryGetValue(formatLower, out codecs) ? codecs : new string[0];
		}

		internal static string GetAudioCodec(string formatLower)
		{
			string codec;
			return audioCodecs.TryGetValue(formatLower, out codec) ? codec : null;
		}
	}
}
