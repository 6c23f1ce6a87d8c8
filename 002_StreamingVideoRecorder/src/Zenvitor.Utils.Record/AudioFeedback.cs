using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Zenvitor.Utils.Record
{
	/// <summary>
	/// 录音电平显示：读取 ffmpeg 送出的单声道 PCM，画到 AudioFeedbackDisplayBox
	/// </summary>
	internal class AudioFeedback
	{
		public const int SampleRate = 8000;
		const int ChunkSamples = SampleRate / 20;

		readonly Rec.Option options;
		float[] peaks = new float[0];

		public AudioFeedback(Rec.Option options)
		{
			this.options = options;
		}

		public void Read(Process process)
		{
			new Thread(() =>
			{
				byte[] buffer = new byte[ChunkSamples * 2];
				float[] samples = new float[ChunkSamples];
				float zoom = Math.Max(1, options.AudioFeedbackZoomPerc) / 100f;
				try
				{
					Stream stream = process.StandardOutput.BaseStream;
					while (true)
					{
						int read = 0;
						while (read < buffer.Length)
						{
							int n = stream.Read(buffer, read, buffer.Length - read);
							if (n <= 0)
								return;
							read += n;
						}
						for (int i = 0; i < ChunkSamples; i++)
							samples[i] = Math.Max(-1f, Math.Min(1f, BitConverter.ToInt16(buffer, i * 2) / 32768f * zoom));
						Show(samples);
					}
				}
				catch (Exception)
				{
				}
			}) { IsBackground = true, Name = "Rec audio feedback" }.Start();
		}

		void Show(float[] samples)
		{
			PictureBox box = options.AudioFeedbackDisplayBox;
			if (box == null || box.IsDisposed || !box.IsHandleCreated || box.Width <= 0 || box.Height <= 0)
				return;

			var image = new Bitmap(box.Width, box.Height);
			using (Graphics g = Graphics.FromImage(image))
			{
				switch (options.AudioFeedbackType)
				{
					case enumAudioFeedback.Line:
						DrawLine(g, image.Size, samples);
						break;
					case enumAudioFeedback.Bands:
						DrawBands(g, image.Size, samples);
						break;
					default:
						DrawLevel(g, image.Size, samples);
						break;
				}
			}

			try
			{
				box.BeginInvoke((MethodInvoker)delegate
				{
					Image old = box.Image;
					box.Image = image;
					if (old != null)
						old.Dispose();
				});
			}
			catch (Exception)
			{
				image.Dispose();
			}
		}

		// 波形
		void DrawLine(Graphics g, Size size, float[] samples)
		{
			var points = new PointF[samples.Length];
			for (int i = 0; i < samples.Length; i++)
				points[i] = new PointF(i * (size.Width - 1f) / (samples.Length - 1), (1 - samples[i]) * (size.Height - 1) / 2f);
			using (var pen = new Pen(options.AudioFeedbackBandsColor))
				g.DrawLines(pen, points);
		}

		// 频段柱（Goertzel 计算各频段能量），顶部为回落的峰值
		void DrawBands(Graphics g, Size size, float[] samples)
		{
			int count = Math.Max(1, options.AudioFeedbackBandsCount);
			if (peaks.Length != count)
				peaks = new float[count];

			float width = (float)size.Width / count;
			using (var bandBrush = new SolidBrush(options.AudioFeedbackBandsColor))
			using (var peakBrush = new SolidBrush(options.AudioFeedbackPeaksColor))
			{
				for (int b = 0; b < count; b++)
				{
					// 频段内取几个频率的最大能量
					double power = 0;
					for (int k = 0; k < 6; k++)
					{
						double freq = 60 * Math.Pow(3800 / 60.0, (b + k / 6.0) / count);
						double coeff = 2 * Math.Cos(2 * Math.PI * freq / SampleRate);
						double s1 = 0, s2 = 0;
						foreach (float sample in samples)
						{
							double s0 = sample + coeff * s1 - s2;
							s2 = s1;
							s1 = s0;
						}
						power = Math.Max(power, Math.Sqrt(Math.Max(0, s1 * s1 + s2 * s2 - coeff * s1 * s2)) / (samples.Length / 2.0));
					}
					float level = ToLevel(power);
					peaks[b] = Math.Max(level, peaks[b] - 0.05f);

					float h = level * size.Height;
					g.FillRectangle(bandBrush, b * width + 1, size.Height - h, width - 2, h);
					g.FillRectangle(peakBrush, b * width + 1, (1 - peaks[b]) * (size.Height - 2), width - 2, 2);
				}
			}
		}

		// 幅度换算为 -60dB..0dB 的显示比例
		static float ToLevel(double amplitude)
		{
			return (float)Math.Max(0, Math.Min(1, (20 * Math.Log10(Math.Max(amplitude, 1e-6)) + 60) / 60));
		}

		// 音量条（均方根），带峰值标记
		void DrawLevel(Graphics g, Size size, float[] samples)
		{
			if (peaks.Length != 1)
				peaks = new float[1];

			double sum = 0;
			foreach (float sample in samples)
				sum += sample * sample;
			float level = ToLevel(Math.Sqrt(sum / samples.Length));
			peaks[0] = Math.Max(level, peaks[0] - 0.03f);

			using (var bandBrush = new SolidBrush(options.AudioFeedbackBandsColor))
			using (var peakBrush = new SolidBrush(options.AudioFeedbackPeaksColor))
			{
				g.FillRectangle(bandBrush, 0, 0, level * size.Width, size.Height);
				g.FillRectangle(peakBrush, peaks[0] * (size.Width - 2), 0, 2, size.Height);
			}
		}
	}
}
