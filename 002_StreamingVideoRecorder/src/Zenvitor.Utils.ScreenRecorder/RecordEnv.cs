using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder.DShowNET;

namespace Zenvitor.Utils.ScreenRecorder
{
	/// <summary>
	/// 录制环境：设备、可选的格式与参数、当前使用的音频输入
	/// </summary>
	public static class RecordEnv
	{
		public static readonly string[] VideoFileFormats = { "MP4", "AVI", "WMV", "FLV", "MKV", "MOV", "GIF" };
		public static readonly string[] AudioFormats = { "MP3", "WAV", "WMA", "AAC", "M4A", "OGG", "FLAC" };
		public static readonly string[] AudioInputs = Enum.GetNames(typeof(enumAudioInput));
		public static readonly string[] AudioQualities = Enum.GetNames(typeof(enumAudioQuality));
		public static readonly int[] Bitrates = { 512, 1000, 2000, 3000, 5000, 8000, 12000, 20000 };
		public static readonly float[] FrameRates = { 5f, 10f, 15f, 20f, 24f, 25f, 30f, 60f };
		public static readonly string[] PresetRegions = { "320x240", "640x480", "800x600", "1024x768", "1280x720" };

		public static readonly AudioDevice[] AudioDevices = CreateAudioDevices();
		public static readonly WebCamDevice[] WebCamDevices = CreateWebCamDevices();

		public static string DefaultTempDir
		{
			get { return Path.Combine(Path.GetTempPath(), Application.ProductName, "RecordTemp"); }
		}

		public static bool HasPlaybackDevice
		{
			get { return CaptureDevices.SystemSoundDevices.Length > 0; }
		}

		public static bool HasRecordingDevice
		{
			get { return CaptureDevices.MicrophoneDevices.Length > 0; }
		}

		public static bool IsUsingCustomSystemSoundDevice
		{
			get { return UsingSystemSoundDevice != null; }
		}

		public static bool IsUsingCustomMicrophoneDevice
		{
			get { return UsingMicrophoneDevice != null; }
		}

		public static string UsingAudioFormat
		{
			get { return RecorderConfig.RecAudioFormat; }
			set { RecorderConfig.RecAudioFormat = value; }
		}

		public static enumAudioInput UsingAudioInput
		{
			get
			{
				enumAudioInput input;
				return Enum.TryParse(RecorderConfig.RecAudioInput, out input) ? input : enumAudioInput.None;
			}
		}

		public static enumAudioQuality UsingAudioQuality
		{
			get
			{
				enumAudioQuality quality;
				return Enum.TryParse(RecorderConfig.RecAudioQuality, out quality) ? quality : RecAudio.DefaultOptions.Quality;
			}
		}

		/// <summary>
		/// null 表示默认设备
		/// </summary>
		public static AudioDevice UsingSystemSoundDevice
		{
			get { return FindAudioDevice(enumAudioDeviceType.SystemSound, RecorderConfig.RecSystemSoundDevice); }
			set { RecorderConfig.RecSystemSoundDevice = value == null ? "" : value.Name; }
		}

		public static AudioDevice UsingMicrophoneDevice
		{
			get { return FindAudioDevice(enumAudioDeviceType.Microphone, RecorderConfig.RecMicrophoneDevice); }
			set { RecorderConfig.RecMicrophoneDevice = value == null ? "" : value.Name; }
		}

		public static Size GetPresetRegionSize(string text)
		{
			string[] parts = text.Split('x');
			int width, height;
			if (parts.Length == 2 && int.TryParse(parts[0], out width) && int.TryParse(parts[1], out height))
				return new Size(width, height);
			return Size.Empty;
		}

		static AudioDevice FindAudioDevice(enumAudioDeviceType type, string name)
		{
			foreach (AudioDevice device in AudioDevices)
			{
				if (device.Type == type && device.Name == name)
					return device;
			}
			return null;
		}

		static AudioDevice[] CreateAudioDevices()
		{
			var devices = new List<AudioDevice>();
			foreach (CaptureDevice device in CaptureDevices.SystemSoundDevices)
				devices.Add(new AudioDevice(enumAudioDeviceType.SystemSound, device));
			foreach (CaptureDevice device in CaptureDevices.MicrophoneDevices)
				devices.Add(new AudioDevice(enumAudioDeviceType.Microphone, device));
			return devices.ToArray();
		}

		static WebCamDevice[] CreateWebCamDevices()
		{
			var devices = new WebCamDevice[CaptureDevices.VideoDevices.Length];
			for (int i = 0; i < devices.Length; i++)
				devices[i] = new WebCamDevice(i, CaptureDevices.VideoDevices[i]);
			return devices;
		}
	}
}
