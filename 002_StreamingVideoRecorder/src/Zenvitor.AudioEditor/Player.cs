using System.Threading;
using Stubs.Audio;

namespace Zenvitor.AudioEditor
{
	/// <summary>
	/// Plays the editor's sound, all of it or the selection, reporting its state and position.
	/// </summary>
	public class Player
	{
		private const int PositionInterval = 50;

		private readonly Editor editor;
		private readonly WaveOut output = new WaveOut();
		private readonly object sync = new object();
		private Timer timer;
		private bool playingSelection;
		private bool paused;

		public event PlayerStateChangedHandler onStateChanged;
		public event PlayerPositionChangedHandler onPositionChanged;

		internal Player(Editor editor)
		{
			this.editor = editor;
		}

		public void PlayAllSection()
		{
			this.Play(0, Editor.FramesToMs(this.editor.FrameCount), false);
		}

		public void PlaySelectedSection()
		{
			this.Play(this.editor.SelectionBeginMs, Editor.FramesToMs(this.editor.SelectionFrames), true);
		}

		public void Pause()
		{
			lock (this.sync)
			{
				if (this.timer == null || this.paused)
				{
					return;
				}
				this.output.Pause();
				this.paused = true;
			}
			this.onStateChanged?.Invoke(enumPlayerState.PlayPaused);
		}

		public void Resume()
		{
			lock (this.sync)
			{
				if (this.timer == null || !this.paused)
				{
					return;
				}
				this.output.Resume();
				this.paused = false;
			}
			this.onStateChanged?.Invoke(this.playingSelection ? enumPlayerState.PlaySel : enumPlayerState.PlayAll);
		}

		public void Stop()
		{
			lock (this.sync)
			{
				if (this.timer == null)
				{
					return;
				}
				this.timer.Dispose();
				this.timer = null;
				this.output.Stop();
				this.paused = false;
			}
			this.editor.SetPlayPosition(-1);
			this.onStateChanged?.Invoke(enumPlayerState.PlayEnded);
		}

		private void Play(long startMs, long lengthMs, bool selection)
		{
			if (lengthMs <= 0)
			{
				return;
			}
			this.Stop();
			lock (this.sync)
			{
				this.playingSelection = selection;
				this.paused = false;
				this.output.Play(startMs, lengthMs);
				this.timer = new Timer(this.OnTick, null, PositionInterval, Timeout.Infinite);
			}
			this.onStateChanged?.Invoke(selection ? enumPlayerState.PlaySel : enumPlayerState.PlayAll);
		}

		private void OnTick(object state)
		{
			if (this.timer == null)
			{
				return;
			}
			long position = this.output.PositionMs;
			this.editor.SetPlayPosition(position);
			// as the position label shows it (its designed text is "00:00.000")
			this.onPositionChanged?.Invoke(position, string.Format("{0:00}:{1:00}.{2:000}", position / 60000, position / 1000 % 60, position % 1000));
			if (!this.output.IsPlaying && !this.paused)
			{
				this.Stop();
				return;
			}
			lock (this.sync)
			{
				this.timer?.Change(PositionInterval, Timeout.Infinite);
			}
		}
	}
}
