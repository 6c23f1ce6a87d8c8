namespace Zenvitor.RecordAudio
{
	/// <summary>
	/// The sound device the audio editor works with. Playback goes through the clock-driven
	/// sound output (Stubs.Audio.WaveOut), which has no device to open or close.
	/// </summary>
	public static class RecAudio
	{
		public static void StartDevice()
		{
		}

		public static void StopDevice()
		{
		}
	}
}
