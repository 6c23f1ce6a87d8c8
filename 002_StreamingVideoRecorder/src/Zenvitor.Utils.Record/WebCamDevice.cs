using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Zenvitor.Utils.ScreenRecorder.Controls;
using Zenvitor.Utils.ScreenRecorder.DShowNET;

namespace Zenvitor.Utils.Record
{
	/// <summary>
	/// 摄像头设备：预览画面送到 WebcamPlayer，录制时作为视频输入
	/// </summary>
	public class WebCamDevice
	{
		public class DeviceProperty
		{
			public int Index { get; internal set; }
			public Size FrameSize { get; internal set; }

			public override string ToString()
			{
				return string.Format("{0}x{1}", FrameSize.Width, FrameSize.Height);
			}
		}

		public delegate void onDeviceReadyEventHandler(WebCamDevice device);
		public event onDeviceReadyEventHandler onDeviceReady = delegate { };

		internal readonly CaptureDevice Device;
		const float PreviewFrameRate = 15f;
		int propertyIndex;
		Process previewProcess;

		public int Index { get; private set; }

		public string Name
		{
			get { return Device.Name; }
		}

		public DeviceProperty[] DeviceProperties { get; private set; }

		public UCWebcamPlayer WebcamPlayer { get; set; }

		internal Size FrameSize
		{
			get { return DeviceProperties[propertyIndex].FrameSize; }
		}

		internal WebCamDevice(int index, CaptureDevice device)
		{
			Index = index;
			Device = device;
			DeviceProperties = new DeviceProperty[device.FrameSizes.Length];
			for (int i = 0; i < DeviceProperties.Length; i++)
			{
				DeviceProperties[i] = new DeviceProperty { Index = i, FrameSize = device.FrameSizes[i] };
				if (device.FrameSizes[i].Width == 640)
					propertyIndex = i;
			}
		}

		public override string ToString()
		{
			return Name;
		}

		public void ChangeResolution(int propertyIndex)
		{
			if (propertyIndex < 0 || propertyIndex >= DeviceProperties.Length || propertyIndex == this.propertyIndex)
				return;

			this.propertyIndex = propertyIndex;
			if (previewProcess != null)
			{
				PreviewStop();
				PreviewStart(false);
			}
		}

		public void DisplayPropertyPage(IWin32Window owner)
		{
			MessageBox.Show(owner, string.Format("{0}\n{1}, {2} fps", Name, DeviceProperties[propertyIndex], PreviewFrameRate), Name);
		}

		public void PreviewStart(bool inPicture)
		{
			if (previewProcess != null)
				return;

			Size size = FrameSize;
			var process = FFmpegRunner.Start(string.Format("-re {0} -f rawvideo -pix_fmt bgr24 pipe:1", Device.GetInputArgs(size, PreviewFrameRate)), true);
			previewProcess = process;
			new Thread(() => ReadFrames(process, size)) { IsBackground = true }.Start();
		}

		public void PreviewStop()
		{
			var process = previewProcess;
			previewProcess = null;
			FFmpegRunner.Kill(process);

			var player = WebcamPlayer;
			if (player != null)
				player.ShowFrame(null);
		}

		void ReadFrames(Process process, Size size)
		{
			int frameBytes = size.Width * size.Height * 3;
			byte[] buffer = new byte[frameBytes];
			bool ready = false;
			try
			{
				Stream stream = process.StandardOutput.BaseStream;
				while (previewProcess == process)
				{
					int read = 0;
					while (read < frameBytes)
					{
						int n = stream.Read(buffer, read, frameBytes - read);
						if (n <= 0)
							return;
						read += n;
					}

					var frame = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb);
					BitmapData data = frame.LockBits(new Rectangle(Point.Empty, size), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
					for (int y = 0; y < size.Height; y++)
						System.Runtime.InteropServices.Marshal.Copy(buffer, y * size.Width * 3, data.Scan0 + y * data.Stride, size.Width * 3);
					frame.UnlockBits(data);
					var player = WebcamPlayer;
					if (player != null && !player.IsDisposed)
						player.ShowFrame(frame);
					else
						frame.Dispose();

					if (!ready)
					{
						ready = true;
						onDeviceReady(this);
					}
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
