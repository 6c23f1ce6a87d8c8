using System;
using Zenvitor.Utils.Record;

namespace Zenvitor.Utils.ScreenRecorder
{
	/// <summary>
	/// 每种视频格式首选的编码器
	/// </summary>
	public static class CodecProcessor
	{
		public static string GetPreferredCodec(string format)
		{
			string[] codecs = RecVideo.GetVideoCodecs(format.ToLower());
			string codec = RecorderConfig.Get("Codec" + format.ToUpper(), "");
			if (Array.IndexOf(codecs, codec) >= 0)
				return codec;
			return codecs.Length > 0 ? codecs[0] : "";
		}

		public static void SetPreferredCodec(string format, string codec)
		{
			RecorderConfig.Set("Codec" + format.ToUpper(), codec);
		}
	}
}
