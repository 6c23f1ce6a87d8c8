// Stands in for the sound card output (waveOut) the audio editor plays through: there is no sound device
// here, so the "played" position is kept by a clock running at the speed of the samples.
using System.Diagnostics;

namespace Stubs.Audio
{
	public class WaveOut
	{
		private readonly Stopwatch clock = new Stopwatch();
		private long startMs;
		private long lengthMs;

		/// <summary>
		/// Starts playing a stretch of lengthMs milliseconds that begins at startMs of the sound.
		/// </summary>
		public void Play(long startMs, long lengthMs)
		{
			this.startMs = startMs;
			this.lengthMs = lengthMs;
			this.clock.Restart();
		}

		public void Pause()
		{
			this.clock.Stop();
		}

		public void Resume()
		{
			this.clock.Start();
		}

		public void Stop()
		{
			this.clock.Reset();
			this.lengthMs = 0;
		}

		/// <summary>
		/// True until the whole stretch has been played.
		/// </summary>
		public bool IsPlaying
		{
			get { return this.clock.ElapsedMilliseconds < this.lengthMs; }
		}

		/// <summary>
		/// Position within the sound, in milliseconds.
		/// </summary>
		public long PositionMs
		{
			get { return this.startMs + System.Math.Min(this.clock.ElapsedMilliseconds, this.lengthMs); }
		}
	}
}
