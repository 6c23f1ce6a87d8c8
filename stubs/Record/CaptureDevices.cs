// Stands in for the machine's capture devices (DirectShow audio/video capture filters and the Windows mixer):
// every device is an ffmpeg lavfi input (sine = microphone, silence = system sound, testsrc2 = camera);
// volume and mute are kept in memory. STUB_CAMERAS=<n> sets the number of cameras (default 1, 0 = none).
using System;
using System.Drawing;

namespace Zenvitor.Utils.ScreenRecorder.DShowNET
{
	public class CaptureDevice
	{
		public readonly string Name;
		readonly string source;
		public readonly Size[] FrameSizes;
		public int Volume = 100;
		public bool Mute;

		public CaptureDevice(string name, string source, params Size[] frameSizes)
		{
			Name = name;
			this.source = source;
			FrameSizes = frameSizes;
		}

		/// <summary>
		/// ffmpeg input arguments of the device (a generator: "-re" before them makes it run in real time).
		/// </summary>
		public string GetInputArgs(Size frameSize, float frameRate)
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "-f lavfi -i \"{0}\"",
				string.Format(System.Globalization.CultureInfo.InvariantCulture, source, frameSize.Width, frameSize.Height, frameRate));
		}
	}

	public static class CaptureDevices
	{
		public static readonly CaptureDevice[] SystemSoundDevices = { new CaptureDevice("System sound", "anullsrc=r=44100:cl=stereo") };

		public static readonly CaptureDevice[] MicrophoneDevices = { new CaptureDevice("Microphone", "sine=f=440:r=44100") };

		public static readonly CaptureDevice[] VideoDevices = CreateCameras();

		static CaptureDevice[] CreateCameras()
		{
			int count;
			if (!int.TryParse(Environment.GetEnvironmentVariable("STUB_CAMERAS"), out count))
				count = 1;
			var cameras = new CaptureDevice[Math.Max(0, count)];
			for (int i = 0; i < cameras.Length; i++)
			{
				cameras[i] = new CaptureDevice(i == 0 ? "Test Pattern Camera" : "Test Pattern Camera " + (i + 1), "testsrc2=s={0}x{1}:r={2}",
					new Size(320, 240), new Size(640, 480), new Size(1280, 720));
			}
			return cameras;
		}
	}
}
