namespace Zenvitor.Media.FFMpeg
{
	/// <summary>
	/// One conversion: input, probed streams and output settings.
	/// </summary>
	public class ConvertTask
	{
		public string in_file;
		public string out_file;
		/// <summary>
		/// Output container, with or without the dot ("mp4", ".mp3").
		/// </summary>
		public string out_fname;
		public string out_vcname;
		public string out_acname;
		public string out_channel_layout;
		public int out_abitrate;
		public int out_samplerate;
		/// <summary>
		/// Encoding threads, 0 = ffmpeg's choice.
		/// </summary>
		public int threads;
		/// <summary>
		/// Seconds of the input to convert, 0 = all.
		/// </summary>
		public double out_duration;

		/// <summary>
		/// Stream indexes set by CommonClass.CheckInputMedia, -1 = none.
		/// </summary>
		public int video_stream = -1;
		public int audio_stream = -1;
		public int subtitle_stream = -1;
		public string in_acname;
		/// <summary>
		/// Input duration in seconds.
		/// </summary>
		public double duration;
		public VideoInfo video_info;

		public ExternalAudioInfo external_audioinfo;
		public bool change;
	}

	public class VideoInfo
	{
		public AVCodecID codec_id;
	}

	/// <summary>
	/// Codec ids as numbered by libavcodec.
	/// </summary>
	public enum AVCodecID
	{
		AV_CODEC_ID_NONE = 0,
		AV_CODEC_ID_H264 = 28,
		AV_CODEC_ID_VP8 = 141,
		AV_CODEC_ID_VP9 = 169,
	}

	public class ExternalAudioInfo
	{
		public string AudioPath;
		public double Duration;
	}
}
