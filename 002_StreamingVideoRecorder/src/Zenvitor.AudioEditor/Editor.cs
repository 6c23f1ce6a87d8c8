using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Zenvitor.Media.FFMpeg;

namespace Zenvitor.AudioEditor
{
	/// <summary>
	/// Audio editor: the sound is decoded by ffmpeg into 16 bit stereo samples at 44100 Hz, edited in
	/// memory, drawn into a picture box and exported again through ffmpeg.
	/// </summary>
	public class Editor
	{
		private const int SampleRate = 44100;
		private const int Channels = 2;
		private const int PeakBlock = 256;

		private static readonly ILog log = LogManager.GetLogger(typeof(Editor));
		private static short[] clipboard;

		private readonly object sync = new object();
		private short[] samples = new short[0];
		private short[] peakMin = new short[0];
		private short[] peakMax = new short[0];
		private string sourceFile;

		private long selBegin, selEnd, anchor, cursor;
		private long viewBegin, viewEnd;
		private long playPosition = -1;
		private bool dragging;
		private bool scrolling;

		private volatile bool busy;
		private volatile bool canceled;
		private Process process;
		private PictureBox waveBox;

		public Editor()
		{
			this.Player = new Player(this);
		}

		#region Public properties and events

		public static string ExportFolder { get; set; }

		public static string[] ExportFormats
		{
			get { return new[] { "MP3", "WAV", "WMA", "AAC", "FLAC", "OGG", "M4A" }; }
		}

		public static string[] ExportQualitys
		{
			get { return new[] { "High", "Standard", "Low" }; }
		}

		public event EditorProcessChangedHandler onProcessChanged;
		public event EditorEventHandler onStateChanged;
		public event EditorEventHandler onDurationChanged;
		public event EditorEventHandler onDisplayRangeChanged;
		public event EditorEventHandler onSelectionChanged;
		public event EditorEventHandler onOperateAvailableChanged;

		public Player Player { get; private set; }

		public int ScrollbarTopMargin { get; set; }
		public int ScrollbarBottomMargin { get; set; }

		internal long FrameCount
		{
			get { return this.samples.Length / Channels; }
		}

		internal long SelectionFrames
		{
			get { return this.selEnd - this.selBegin; }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Asks the user for a sound or video file.
		/// </summary>
		public static string BrowseFile()
		{
			using (var dlg = new OpenFileDialog())
			{
				dlg.Filter = "Audio and video files|*.mp3;*.wav;*.wma;*.aac;*.flac;*.ogg;*.m4a;*.opus;*.mp4;*.m4v;*.mkv;*.avi;*.mov;*.wmv;*.flv;*.webm|All files|*.*";
				dlg.Multiselect = false;
				return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : "";
			}
		}

		/// <summary>
		/// Draws into and takes the mouse selection from waveBox.
		/// </summary>
		public void Init(PictureBox waveBox, object unknown2, object unknown3)
		{
			this.waveBox = waveBox;
			waveBox.Dock = DockStyle.Fill;
			waveBox.Visible = waveBox.Enabled = true;
			waveBox.Paint += this.OnWavePaint;
			waveBox.MouseDown += this.OnWaveMouseDown;
			waveBox.MouseMove += this.OnWaveMouseMove;
			waveBox.MouseUp += this.OnWaveMouseUp;
			waveBox.Resize += this.OnWaveResize;

			this.RaiseState(enumEditorState.Initialized);
			this.RaiseAll();
		}

		public void CleanUp()
		{
			this.Player.Stop();
			this.Cancel();
			if (this.waveBox != null)
			{
				this.waveBox.Paint -= this.OnWavePaint;
				this.waveBox.MouseDown -= this.OnWaveMouseDown;
				this.waveBox.MouseMove -= this.OnWaveMouseMove;
				this.waveBox.MouseUp -= this.OnWaveMouseUp;
				this.waveBox.Resize -= this.OnWaveResize;
				this.waveBox = null;
			}
			lock (this.sync)
			{
				this.SetSamples(new short[0], 0, 0);
			}
		}

		public void LoadFile(string path)
		{
			this.RunWorker(() =>
			{
				this.RaiseState(enumEditorState.Loading);
				double duration = Probe(path);
				this.RaiseState(enumEditorState.Analyzing);
				short[] data = this.Decode(path, duration);
				if (data == null)
				{
					this.End(enumEditorState.Error, "Loading canceled");
					return;
				}

				lock (this.sync)
				{
					this.SetSamples(data, 0, 0);
					this.sourceFile = Path.GetFullPath(path);
				}
				this.RaiseProcess(100);
				this.Redraw();
				this.End(enumEditorState.AnalyzeEnded);
			});
		}

		public void CancelLoadFile()
		{
			this.Cancel();
		}

		public void Export(string format, enumExportQuality q, enumExportRange r, string outputFile)
		{
			this.RunWorker(() =>
			{
				this.RaiseState(enumEditorState.Exporting);
				if (!Path.IsPathRooted(outputFile) && !string.IsNullOrEmpty(ExportFolder))
				{
					outputFile = Path.Combine(ExportFolder, outputFile);
				}
				outputFile = Path.GetFullPath(outputFile);
				if (string.Equals(outputFile, this.sourceFile, StringComparison.OrdinalIgnoreCase))
				{
					this.End(enumEditorState.Error, "The source file can't be overwritten");
					return;
				}

				long from = 0, count = this.FrameCount;
				if (r == enumExportRange.Selection)
				{
					from = this.selBegin;
					count = this.SelectionFrames;
				}
				Directory.CreateDirectory(Path.GetDirectoryName(outputFile));

				if (this.Encode(this.samples, from, count, format, q, outputFile))
				{
					this.End(enumEditorState.Exported, null, outputFile);
				}
				else
				{
					this.End(enumEditorState.Error, this.canceled ? "Export canceled" : "Export failed");
				}
			});
		}

		public void ExportCancel()
		{
			this.Cancel();
		}

		public void Cut()
		{
			long from = this.selBegin, frames = this.SelectionFrames;
			this.Edit(s =>
			{
				clipboard = Range(s, from, frames);
				return Splice(s, from, frames, null);
			}, from, 0);
		}

		public void Copy()
		{
			if (this.SelectionFrames > 0)
			{
				clipboard = Range(this.samples, this.selBegin, this.SelectionFrames);
				this.RaiseAll();
			}
		}

		public void PasteInAppendMode()
		{
			short[] clip = clipboard;
			long at = this.FrameCount;
			this.Edit(s => Splice(s, at, 0, clip), at, clip.Length / Channels);
		}

		public void PasteInInsertMode()
		{
			short[] clip = clipboard;
			long at = this.InsertPosition;
			this.Edit(s => Splice(s, at, 0, clip), at, clip.Length / Channels);
		}

		public void PasteInMixMode()
		{
			short[] clip = clipboard;
			long at = this.InsertPosition;
			this.Edit(s => Mix(s, at, clip), at, clip.Length / Channels);
		}

		public void DeleteSelectedSection()
		{
			long from = this.selBegin, frames = this.SelectionFrames;
			this.Edit(s => Splice(s, from, frames, null), from, 0);
		}

		public void ReduceToSelectedSection()
		{
			long from = this.selBegin, frames = this.SelectionFrames;
			this.Edit(s => Range(s, from, frames), 0, frames);
		}

		public void SelectAll()
		{
			this.SetSelection(0, this.FrameCount);
		}

		public void UnSelectAll()
		{
			this.SetSelection(this.cursor, this.cursor);
		}

		public void InsertSilent(long milliseconds)
		{
			long at = this.InsertPosition;
			var silence = new short[milliseconds * SampleRate / 1000 * Channels];
			this.Edit(s => Splice(s, at, 0, silence), at, silence.Length / Channels);
		}

		public void AppendFile(string path)
		{
			long at = this.FrameCount;
			this.EditWithFile(path, (s, f) => Splice(s, at, 0, f), at);
		}

		public void InsertFile(string path)
		{
			long at = this.InsertPosition;
			this.EditWithFile(path, (s, f) => Splice(s, at, 0, f), at);
		}

		public void MixFile(string path)
		{
			long at = this.InsertPosition;
			this.EditWithFile(path, (s, f) => Mix(s, at, f), at);
		}

		public void ZoomToSelection()
		{
			if (this.SelectionFrames > 0)
			{
				this.SetView(this.selBegin, this.selEnd);
			}
		}

		public void ZoomToFull()
		{
			this.SetView(0, this.FrameCount);
		}

		public void ZoomIn()
		{
			long center = this.SelectionFrames > 0 ? (this.selBegin + this.selEnd) / 2 : (this.viewBegin + this.viewEnd) / 2;
			long length = Math.Max(this.MinViewFrames, (this.viewEnd - this.viewBegin) / 2);
			this.SetView(center - length / 2, center - length / 2 + length);
		}

		public void ZoomOut()
		{
			long center = (this.viewBegin + this.viewEnd) / 2;
			long length = (this.viewEnd - this.viewBegin) * 2;
			this.SetView(center - length / 2, center - length / 2 + length);
		}

		#endregion

		#region Samples

		/// <summary>
		/// Where pasted, inserted or mixed sound goes: the start of the selection, else the cursor.
		/// </summary>
		private long InsertPosition
		{
			get { return this.SelectionFrames > 0 ? this.selBegin : Math.Min(this.cursor, this.FrameCount); }
		}

		private long MinViewFrames
		{
			get { return Math.Max(SampleRate / 100, this.waveBox != null ? this.waveBox.Width : 0); }
		}

		private static short[] Range(short[] s, long from, long frames)
		{
			var result = new short[frames * Channels];
			Array.Copy(s, from * Channels, result, 0, result.Length);
			return result;
		}

		/// <summary>
		/// s with the frames [from, from + remove) replaced by insert.
		/// </summary>
		private static short[] Splice(short[] s, long from, long remove, short[] insert)
		{
			long insertLength = insert == null ? 0 : insert.Length;
			var result = new short[s.Length - remove * Channels + insertLength];
			Array.Copy(s, 0, result, 0, from * Channels);
			if (insert != null)
			{
				Array.Copy(insert, 0, result, from * Channels, insertLength);
			}
			Array.Copy(s, (from + remove) * Channels, result, from * Channels + insertLength, s.Length - (from + remove) * Channels);
			return result;
		}

		/// <summary>
		/// s with m added to it from frame at on, clipped, lengthened when m runs past the end.
		/// </summary>
		private static short[] Mix(short[] s, long at, short[] m)
		{
			var result = new short[Math.Max(s.Length, at * Channels + m.Length)];
			Array.Copy(s, result, s.Length);
			for (long i = 0; i < m.Length; i++)
			{
				int v = result[at * Channels + i] + m[i];
				result[at * Channels + i] = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, v));
			}
			return result;
		}

		/// <summary>
		/// Takes new samples, with the selection and the view, and works out the peaks for drawing.
		/// </summary>
		private void SetSamples(short[] data, long selFrom, long selFrames)
		{
			long frames = data.Length / Channels;
			long blocks = (frames + PeakBlock - 1) / PeakBlock;
			var min = new short[blocks];
			var max = new short[blocks];
			for (long b = 0; b < blocks; b++)
			{
				short lo = 0, hi = 0;
				long end = Math.Min(data.Length, (b + 1) * PeakBlock * Channels);
				for (long i = b * PeakBlock * Channels; i < end; i++)
				{
					if (data[i] < lo) lo = data[i];
					if (data[i] > hi) hi = data[i];
				}
				min[b] = lo;
				max[b] = hi;
			}

			this.samples = data;
			this.peakMin = min;
			this.peakMax = max;
			this.selBegin = Math.Min(selFrom, frames);
			this.selEnd = Math.Min(selFrom + selFrames, frames);
			this.cursor = this.anchor = this.selBegin;
			this.viewBegin = 0;
			this.viewEnd = frames;
		}

		private void Edit(Func<short[], short[]> op, long selFrom, long selFrames)
		{
			this.RunWorker(() =>
			{
				this.RaiseState(enumEditorState.Editing);
				this.RaiseProcess(0);
				lock (this.sync)
				{
					this.SetSamples(op(this.samples), selFrom, selFrames);
				}
				this.RaiseProcess(100);
				this.Redraw();
				this.End(enumEditorState.EditEnded);
			});
		}

		private void EditWithFile(string path, Func<short[], short[], short[]> op, long selFrom)
		{
			this.RunWorker(() =>
			{
				this.RaiseState(enumEditorState.Editing);
				short[] file = this.Decode(path, Probe(path));
				if (file == null)
				{
					this.End(enumEditorState.Error, "Canceled");
					return;
				}
				lock (this.sync)
				{
					this.SetSamples(op(this.samples, file), selFrom, file.Length / Channels);
				}
				this.RaiseProcess(100);
				this.Redraw();
				this.End(enumEditorState.EditEnded);
			});
		}

		#endregion

		#region ffmpeg

		/// <summary>
		/// Duration of the file in seconds.
		/// </summary>
		private static double Probe(string path)
		{
			double duration = CommonClass.GetMediaDuration(path);
			if (duration < 0)
			{
				throw new InvalidDataException("Not a media file: " + path);
			}
			return duration;
		}

		/// <summary>
		/// The sound of the file as 16 bit stereo samples at 44100 Hz; null when canceled.
		/// </summary>
		private short[] Decode(string path, double duration)
		{
			double expected = duration * SampleRate * Channels * 2;

			// the samples go straight into the array, sized for the probed duration and grown when it falls short
			var data = new short[(long)(duration + 1) * SampleRate * Channels];
			long length = 0;
			var p = this.StartProcess(string.Format("-i {0} -vn -f s16le -ac {1} -ar {2} -", FFMpegProcess.Quote(path), Channels, SampleRate), false);
			var chunk = new byte[1 << 16];
			int read, lastPercent = -1;
			while ((read = p.StandardOutput.BaseStream.Read(chunk, 0, chunk.Length)) > 0)
			{
				if (length + read > data.Length * 2L)
				{
					Array.Resize(ref data, data.Length * 2 + chunk.Length);
				}
				Buffer.BlockCopy(chunk, 0, data, (int)length, read);
				length += read;
				int percent = expected > 0 ? (int)Math.Min(99, length * 100 / expected) : 0;
				if (percent != lastPercent)
				{
					lastPercent = percent;
					this.RaiseProcess(percent);
				}
			}
			if (!this.EndProcess(p))
			{
				return null;
			}

			if (length < 2 * Channels)
			{
				throw new InvalidDataException("No sound in file: " + path);
			}
			Array.Resize(ref data, (int)(length / 2 / Channels * Channels));
			return data;
		}

		/// <summary>
		/// Writes count frames from frame from on into outputFile in the given format and quality.
		/// </summary>
		private bool Encode(short[] data, long from, long count, string format, enumExportQuality q, string outputFile)
		{
			string codec;
			switch (format.ToUpperInvariant())
			{
				case "WAV": codec = "pcm_s16le"; break;
				case "WMA": codec = "wmav2"; break;
				case "AAC":
				case "M4A": codec = "aac"; break;
				case "FLAC": codec = "flac"; break;
				case "OGG": codec = "libvorbis"; break;
				default: codec = "libmp3lame"; break;
			}
			string bitrate = codec == "pcm_s16le" || codec == "flac" ? ""
				: q == enumExportQuality.High ? " -b:a 320k" : q == enumExportQuality.Low ? " -b:a 128k" : " -b:a 192k";

			var p = this.StartProcess(string.Format("-f s16le -ac {0} -ar {1} -i - -c:a {2}{3} {4}",
				Channels, SampleRate, codec, bitrate, FFMpegProcess.Quote(outputFile)), true);
			var chunk = new byte[1 << 16];
			long offset = from * Channels * 2, end = (from + count) * Channels * 2;
			try
			{
				while (offset < end && !this.canceled)
				{
					int length = (int)Math.Min(chunk.Length, end - offset);
					Buffer.BlockCopy(data, (int)offset, chunk, 0, length);
					p.StandardInput.BaseStream.Write(chunk, 0, length);
					offset += length;
					this.RaiseProcess((int)((offset - from * Channels * 2) * 99 / Math.Max(1, end - from * Channels * 2)));
				}
				p.StandardInput.Close();
			}
			catch (IOException ex)
			{
				log.WarnFormat("ffmpeg stopped taking samples: {0}.", ex.Message);
			}
			bool ok = this.EndProcess(p) && p.ExitCode == 0;
			if (!ok && File.Exists(outputFile))
			{
				File.Delete(outputFile);
			}
			this.RaiseProcess(100);
			return ok;
		}

		private Process StartProcess(string arguments, bool redirectInput)
		{
			lock (this.sync)
			{
				this.process = FFMpegProcess.Start("ffmpeg", "-v error -y -nostdin " + arguments, redirectInput);
				return this.process;
			}
		}

		/// <summary>
		/// Waits for ffmpeg to end; false when it was canceled.
		/// </summary>
		private bool EndProcess(Process p)
		{
			p.WaitForExit();
			lock (this.sync)
			{
				this.process = null;
			}
			return !this.canceled;
		}

		private void Cancel()
		{
			lock (this.sync)
			{
				this.canceled = true;
				try
				{
					if (this.process != null && !this.process.HasExited)
					{
						this.process.Kill();
					}
				}
				catch (Exception ex)
				{
					log.WarnFormat("Failed to stop ffmpeg: {0}.", ex.Message);
				}
			}
		}

		/// <summary>
		/// Runs a long action on a worker thread; its states are raised from there.
		/// </summary>
		private void RunWorker(Action work)
		{
			this.Player.Stop();
			this.busy = true;
			this.canceled = false;
			this.RaiseAll();
			var thread = new Thread(() =>
			{
				try
				{
					work();
				}
				catch (Exception ex)
				{
					log.ErrorFormat("Editor action failed: {0}.", ex);
					this.End(enumEditorState.Error, ex.Message);
				}
				finally
				{
					this.busy = false;
				}
			});
			thread.IsBackground = true;
			thread.Start();
		}

		#endregion

		#region Events

		internal static string FormatTime(long ms)
		{
			return string.Format("{0:00}:{1:00}:{2:00}.{3:000}", ms / 3600000, ms / 60000 % 60, ms / 1000 % 60, ms % 1000);
		}

		internal static long FramesToMs(long frames)
		{
			return frames * 1000 / SampleRate;
		}

		internal long SelectionBeginMs
		{
			get { return FramesToMs(this.selBegin); }
		}

		private EditorEventArgs MakeArgs(enumEditorState state)
		{
			bool loaded = !this.busy && this.FrameCount > 0;
			bool selected = loaded && this.SelectionFrames > 0;
			bool pasteable = loaded && clipboard != null && clipboard.Length > 0;
			long visible = this.viewEnd - this.viewBegin;
			return new EditorEventArgs
			{
				State = state,
				TotalDuration = FormatTime(FramesToMs(this.FrameCount)),
				VisibleRangeBegin = FormatTime(FramesToMs(this.viewBegin)),
				VisibleRangeEnd = FormatTime(FramesToMs(this.viewEnd)),
				VisibleRangeDuration = FormatTime(FramesToMs(visible)),
				SelectionBegin = FormatTime(FramesToMs(this.selBegin)),
				SelectionEnd = FormatTime(FramesToMs(this.selEnd)),
				SelectionDuration = FormatTime(FramesToMs(this.SelectionFrames)),
				SelectionDurationMS = FramesToMs(this.SelectionFrames),
				IsExportAvailable = loaded,
				IsCutAvailable = selected,
				IsCopyAvailable = selected,
				IsPasteAppendModeAvailable = pasteable,
				IsPasteInsertModeAvailable = pasteable,
				IsPasteMixModeAvailable = pasteable,
				IsDeleteSelectionAvailable = selected && this.SelectionFrames < this.FrameCount,
				IsReduceToSelectionAvailable = selected,
				IsSelectAllAvailable = loaded,
				IsInvertSelectionAvailable = selected,
				IsInsertSilenceAvailable = loaded,
				IsAppendFileAvailable = loaded,
				IsInsertFileAvailable = loaded,
				IsMixFileAvailable = loaded,
				IsZoomInAvailable = loaded && visible > this.MinViewFrames,
				IsZoomOutAvailable = loaded && visible < this.FrameCount,
				IsZoomToFullAvailable = loaded && visible < this.FrameCount,
				IsZoomToSelectionAvailable = selected,
			};
		}

		/// <summary>
		/// Ends a long action: the durations, ranges and operations first, then its end state.
		/// </summary>
		private void End(enumEditorState state, string error = null, string exported = null)
		{
			this.busy = false;
			this.RaiseAll();
			this.RaiseState(state, error, exported);
		}

		private void RaiseState(enumEditorState state, string error = null, string exported = null)
		{
			var e = this.MakeArgs(state);
			e.ErrorMessage = error;
			e.ExportedFile = exported;
			this.onStateChanged?.Invoke(this, e);
		}

		private void RaiseProcess(int percent)
		{
			this.onProcessChanged?.Invoke(this, percent);
		}

		private void RaiseAll()
		{
			this.onDurationChanged?.Invoke(this, this.MakeArgs(enumEditorState.Unknown));
			this.onDisplayRangeChanged?.Invoke(this, this.MakeArgs(enumEditorState.Unknown));
			this.onSelectionChanged?.Invoke(this, this.MakeArgs(enumEditorState.Unknown));
			this.onOperateAvailableChanged?.Invoke(this, this.MakeArgs(enumEditorState.Unknown));
		}

		private void SetSelection(long from, long to)
		{
			if (this.busy)
			{
				return;
			}
			this.selBegin = Math.Max(0, Math.Min(from, to));
			this.selEnd = Math.Min(this.FrameCount, Math.Max(from, to));
			this.onSelectionChanged?.Invoke(this, this.MakeArgs(enumEditorState.Unknown));
			this.onOperateAvailableChanged?.Invoke(this, this.MakeArgs(enumEditorState.Unknown));
			this.Redraw();
		}

		private void SetView(long from, long to)
		{
			long frames = this.FrameCount;
			long length = Math.Min(frames, to - from);
			from = Math.Max(0, Math.Min(from, frames - length));
			this.viewBegin = from;
			this.viewEnd = from + length;
			this.onDisplayRangeChanged?.Invoke(this, this.MakeArgs(enumEditorState.Unknown));
			this.onOperateAvailableChanged?.Invoke(this, this.MakeArgs(enumEditorState.Unknown));
			this.Redraw();
		}

		#endregion

		#region Waveform

		/// <summary>
		/// Shows the play position (ms, -1 = none) as a line in the waveform.
		/// </summary>
		internal void SetPlayPosition(long ms)
		{
			this.playPosition = ms;
			this.Redraw();
		}

		private void Redraw()
		{
			var box = this.waveBox;
			if (box != null && box.IsHandleCreated)
			{
				box.BeginInvoke((MethodInvoker)box.Invalidate);
			}
		}

		private Rectangle WaveRect
		{
			get
			{
				return new Rectangle(0, this.ScrollbarTopMargin, this.waveBox.Width,
					Math.Max(1, this.waveBox.Height - this.ScrollbarTopMargin - this.ScrollbarBottomMargin));
			}
		}

		private long FrameAt(int x)
		{
			long visible = this.viewEnd - this.viewBegin;
			x = Math.Max(0, Math.Min(x, this.waveBox.Width));
			return this.viewBegin + visible * x / Math.Max(1, this.waveBox.Width);
		}

		private int XOf(long frame)
		{
			long visible = Math.Max(1, this.viewEnd - this.viewBegin);
			return (int)((frame - this.viewBegin) * this.waveBox.Width / visible);
		}

		private void OnWavePaint(object sender, PaintEventArgs e)
		{
			var g = e.Graphics;
			Rectangle rect = this.WaveRect;
			int mid = rect.Top + rect.Height / 2;
			lock (this.sync)
			{
				long frames = this.FrameCount;
				if (frames == 0)
				{
					return;
				}

				using (var back = new SolidBrush(Color.FromArgb(24, 24, 24)))
				using (var bar = new SolidBrush(Color.FromArgb(70, 70, 70)))
				using (var thumb = new SolidBrush(Color.FromArgb(114, 190, 212)))
				{
					g.FillRectangle(back, rect);
					// the bars above and below show the visible range within the whole sound
					int left = (int)(this.viewBegin * this.waveBox.Width / frames);
					int width = Math.Max(2, (int)((this.viewEnd - this.viewBegin) * this.waveBox.Width / frames));
					foreach (var y in new[] { 0, rect.Bottom })
					{
						int h = y == 0 ? this.ScrollbarTopMargin : this.ScrollbarBottomMargin;
						g.FillRectangle(bar, 0, y + h / 4, this.waveBox.Width, h / 2);
						g.FillRectangle(thumb, left, y + h / 4, width, h / 2);
					}
				}

				if (this.SelectionFrames > 0)
				{
					int x0 = Math.Max(0, this.XOf(this.selBegin));
					int x1 = Math.Min(this.waveBox.Width, this.XOf(this.selEnd));
					using (var sel = new SolidBrush(Color.FromArgb(70, 90, 110)))
					{
						g.FillRectangle(sel, x0, rect.Top, Math.Max(1, x1 - x0), rect.Height);
					}
				}

				using (var pen = new Pen(Color.FromArgb(94, 200, 120)))
				{
					g.DrawLine(pen, 0, mid, this.waveBox.Width, mid);
					for (int x = 0; x < this.waveBox.Width; x++)
					{
						long f0 = this.FrameAt(x), f1 = Math.Max(f0 + 1, this.FrameAt(x + 1));
						short lo = 0, hi = 0;
						if (f1 - f0 >= PeakBlock * 2)
						{
							for (long b = f0 / PeakBlock; b < Math.Min(this.peakMin.Length, f1 / PeakBlock); b++)
							{
								if (this.peakMin[b] < lo) lo = this.peakMin[b];
								if (this.peakMax[b] > hi) hi = this.peakMax[b];
							}
						}
						else
						{
							for (long i = f0 * Channels; i < Math.Min(this.samples.Length, f1 * Channels); i++)
							{
								if (this.samples[i] < lo) lo = this.samples[i];
								if (this.samples[i] > hi) hi = this.samples[i];
							}
						}
						g.DrawLine(pen, x, mid - hi * rect.Height / 2 / 32768, x, mid - lo * rect.Height / 2 / 32768);
					}
				}

				using (var pen = new Pen(Color.White))
				{
					int x = this.XOf(this.playPosition >= 0 ? this.playPosition * SampleRate / 1000 : this.cursor);
					g.DrawLine(pen, x, rect.Top, x, rect.Bottom);
				}
			}
		}

		private void OnWaveMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left || this.busy || this.FrameCount == 0)
			{
				return;
			}
			if (!this.WaveRect.Contains(e.Location))
			{
				this.scrolling = true;
				this.ScrollTo(e.X);
				return;
			}
			this.dragging = true;
			this.anchor = this.cursor = this.FrameAt(e.X);
			this.SetSelection(this.anchor, this.anchor);
		}

		private void OnWaveMouseMove(object sender, MouseEventArgs e)
		{
			if (this.scrolling)
			{
				this.ScrollTo(e.X);
			}
			else if (this.dragging)
			{
				this.SetSelection(this.anchor, this.FrameAt(e.X));
			}
		}

		private void OnWaveMouseUp(object sender, MouseEventArgs e)
		{
			this.scrolling = false;
			if (this.dragging)
			{
				this.dragging = false;
				this.SetSelection(this.anchor, this.FrameAt(e.X));
			}
		}

		/// <summary>
		/// Centres the visible range on the point x of the scroll bars, which stand for the whole sound.
		/// </summary>
		private void ScrollTo(int x)
		{
			long length = this.viewEnd - this.viewBegin;
			long center = this.FrameCount * Math.Max(0, Math.Min(x, this.waveBox.Width)) / Math.Max(1, this.waveBox.Width);
			this.SetView(center - length / 2, center - length / 2 + length);
		}

		private void OnWaveResize(object sender, EventArgs e)
		{
			this.waveBox.Invalidate();
		}

		#endregion
	}
}
