using System;
using System.IO;
using Xunit;
using Zenvitor.Media.FFMpeg;
using Zenvitor.VideoDownloadCapture;

namespace Tests.Audio
{
	// The media helpers the downloads use (VideoFileHelper over Zenvitor.Media.FFMpeg).
	public class MediaFileHelperTests
	{
		readonly string dir = MediaKit.NewDir();

		[Fact]
		public void SegmentsJoinVideoGetsItsAudioAndVideoBecomesAudio()
		{
			string video = MediaKit.Make(dir, "video.mp4", 1, audio: false), audio = MediaKit.Make(dir, "audio.m4a", 1, video: false);
			Assert.True(VideoFileHelper.CheckFileContainVideoAudio(video, out bool hasVideo, out bool hasAudio));
			Assert.Equal((true, false), (hasVideo, hasAudio));
			File.WriteAllText(Path.Combine(dir, "page.mp4"), "<html></html>");
			Assert.False(VideoFileHelper.CheckFileContainVideoAudio(Path.Combine(dir, "page.mp4"), out hasVideo, out hasAudio));

			string joined = Path.Combine(dir, "joined.mp4");
			Assert.True(VideoFileHelper.ConcatVideos(joined, new[] { video, MediaKit.Make(dir, "video2.mp4", 1, audio: false) }));
			Assert.Equal(2, MediaKit.Probe(joined).duration, 1);

			var task = new ConvertTask { in_file = joined, out_file = Path.Combine(dir, "muxed.mp4"), external_audioinfo = new ExternalAudioInfo { AudioPath = audio, Duration = 1 } };
			Assert.True(VideoFileHelper.ConcatVideoAndAudio(task));
			Assert.Equal("video,audio", MediaKit.Probe(task.out_file).streams);

			VideoConvert converter = null;
			string finished = null;
			Assert.True(VideoFileHelper.ConvertVideoToAudio(task.out_file, Path.Combine(dir, "sub", "muxed.aac"), ref converter, out bool moved,
				f => finished = f, () => finished = "error", null, false));
			Assert.Equal((false, task.out_file), (moved, finished));
			Assert.Equal("audio", MediaKit.Probe(Path.Combine(dir, "sub", "muxed.aac")).streams);
		}

		[Fact]
		public void AudioAlreadyInTheWantedCodecIsMovedNotConverted()
		{
			string mp3 = MediaKit.Make(dir, "tone.mp3", 1, video: false), target = Path.Combine(dir, "song.mp3");
			VideoConvert converter = null;
			Assert.True(VideoFileHelper.ConvertVideoToAudio(mp3, target, ref converter, out bool moved, null, null, null, false));
			Assert.True(moved);
			Assert.Equal((false, true), (File.Exists(mp3), File.Exists(target)));
		}
	}
}
