using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Zenvitor.Utils.Record;
using Zenvitor.VideoDownloadCapture;

namespace Zenvitor.Utils.ScreenRecorder
{
	/// <summary>
	/// 录制设置，保存在配置文件的 [Recorder] 节
	/// </summary>
	public static class RecorderConfig
	{
		public static string OutputAutoSaveDir
		{
			get { return Get("OutputAutoSaveDir", FileDirectoryProcessor.DefaultOutputDirectory); }
			set { Set("OutputAutoSaveDir", value); }
		}

		public static string OutputTempDir
		{
			get { return Get("OutputTempDir", ""); }
			set { Set("OutputTempDir", value); }
		}

		public static string OutputVideoFileFormat
		{
			get { return Get("OutputVideoFileFormat", "MP4"); }
			set { Set("OutputVideoFileFormat", value); }
		}

		public static string RecAudioInput
		{
			get { return Get("RecAudioInput", "SystemSound"); }
			set { Set("RecAudioInput", value); }
		}

		public static string RecAudioQuality
		{
			get { return Get("RecAudioQuality", "Standard"); }
			set { Set("RecAudioQuality", value); }
		}

		public static string RecPriority
		{
			get { return Get("RecPriority", "Balance"); }
			set { Set("RecPriority", value); }
		}

		public static int RecVideoBitrate
		{
			get { return Get("RecVideoBitrate", RecVideo.DefaultOptions.Bitrate); }
			set { Set("RecVideoBitrate", value); }
		}

		public static float RecVideoFrameRate
		{
			get { return Get("RecVideoFrameRate", RecVideo.DefaultOptions.FrameRate); }
			set { Set("RecVideoFrameRate", value); }
		}

		public static string RecVideoCodec
		{
			get { return Get("RecVideoCodec", ""); }
			set { Set("RecVideoCodec", value); }
		}

		public static bool RecCompatibleMode
		{
			get { return Get("RecCompatibleMode", false); }
			set { Set("RecCompatibleMode", value); }
		}

		public static bool RecIncludeMouse
		{
			get { return Get("RecIncludeMouse", true); }
			set { Set("RecIncludeMouse", value); }
		}

		public static int RecAnimateDuration
		{
			get { return Get("RecAnimateDuration", 500); }
			set { Set("RecAnimateDuration", value); }
		}

		public static bool RecAnimateButtonEnabled
		{
			get { return Get("RecAnimateButtonEnabled", false); }
			set { Set("RecAnimateButtonEnabled", value); }
		}

		public static bool RecAnimateClickEnabled
		{
			get { return Get("RecAnimateClickEnabled", false); }
			set { Set("RecAnimateClickEnabled", value); }
		}

		public static Color RecAnimateLeftColor
		{
			get { return Get("RecAnimateLeftColor", Color.Yellow); }
			set { Set("RecAnimateLeftColor", value); }
		}

		public static Color RecAnimateRightColor
		{
			get { return Get("RecAnimateRightColor", Color.Red); }
			set { Set("RecAnimateRightColor", value); }
		}

		public static Color RecHotspotColor
		{
			get { return Get("RecHotspotColor", Color.Yellow); }
			set { Set("RecHotspotColor", value); }
		}

		public static bool RecHotspotEnabled
		{
			get { return Get("RecHotspotEnabled", false); }
			set { Set("RecHotspotEnabled", value); }
		}

		public static int RecHotspotSize
		{
			get { return Get("RecHotspotSize", 30); }
			set { Set("RecHotspotSize", value); }
		}

		public static bool RecDisableScreenSaver
		{
			get { return Get("RecDisableScreenSaver", true); }
			set { Set("RecDisableScreenSaver", value); }
		}

		public static bool RecHideDesktopIcons
		{
			get { return Get("RecHideDesktopIcons", false); }
			set { Set("RecHideDesktopIcons", value); }
		}

		public static bool RecHideSystemTaskbar
		{
			get { return Get("RecHideSystemTaskbar", false); }
			set { Set("RecHideSystemTaskbar", value); }
		}

		public static bool RecCaptureBlt
		{
			get { return Get("RecCaptureBlt", false); }
			set { Set("RecCaptureBlt", value); }
		}

		public static bool RecEditQuick
		{
			get { return Get("RecEditQuick", false); }
			set { Set("RecEditQuick", value); }
		}

		public static bool RecEnableMoveRegion
		{
			get { return Get("RecEnableMoveRegion", true); }
			set { Set("RecEnableMoveRegion", value); }
		}

		public static bool RecBeepOnStartStop
		{
			get { return Get("RecBeepOnStartStop", false); }
			set { Set("RecBeepOnStartStop", value); }
		}

		public static bool RecDeleteTempFile
		{
			get { return Get("RecDeleteTempFile", true); }
			set { Set("RecDeleteTempFile", value); }
		}

		public static bool RecHideInterface
		{
			get { return Get("RecHideInterface", true); }
			set { Set("RecHideInterface", value); }
		}

		public static bool RecShowBoundary
		{
			get { return Get("RecShowBoundary", true); }
			set { Set("RecShowBoundary", value); }
		}

		public static bool RecShowCountdown
		{
			get { return Get("RecShowCountdown", true); }
			set { Set("RecShowCountdown", value); }
		}

		public static bool RecShowRecordingToolbar
		{
			get { return Get("RecShowRecordingToolbar", true); }
			set { Set("RecShowRecordingToolbar", value); }
		}

		public static bool RecShowHotkeyReminder
		{
			get { return Get("RecShowHotkeyReminder", true); }
			set { Set("RecShowHotkeyReminder", value); }
		}

		public static int RecLastRecordType
		{
			get { return Get("RecLastRecordType", 0); }
			set { Set("RecLastRecordType", value); }
		}

		public static string RecLastRecordRegion
		{
			get { return Get("RecLastRecordRegion", ""); }
			set { Set("RecLastRecordRegion", value); }
		}

		public static string RecLastRecordAudioFormat
		{
			get { return Get("RecLastRecordAudioFormat", ""); }
			set { Set("RecLastRecordAudioFormat", value); }
		}

		public static int EditThinLineWidth
		{
			get { return Get("EditThinLineWidth", 2); }
			set { Set("EditThinLineWidth", value); }
		}

		public static int EditMiddleLineWidth
		{
			get { return Get("EditMiddleLineWidth", 4); }
			set { Set("EditMiddleLineWidth", value); }
		}

		public static int EditThickLineWidth
		{
			get { return Get("EditThickLineWidth", 8); }
			set { Set("EditThickLineWidth", value); }
		}

		// 自定义的音频设备名与录音格式（RecordEnv 使用）
		internal static string RecSystemSoundDevice
		{
			get { return Get("RecSystemSoundDevice", ""); }
			set { Set("RecSystemSoundDevice", value); }
		}

		internal static string RecMicrophoneDevice
		{
			get { return Get("RecMicrophoneDevice", ""); }
			set { Set("RecMicrophoneDevice", value); }
		}

		internal static string RecAudioFormat
		{
			get { return Get("RecAudioFormat", "MP3"); }
			set { Set("RecAudioFormat", value); }
		}

		const string Section = "Recorder";
		static readonly string ConfigFile = Path.Combine(AppSettings.UserAppDataPath, "Config.ini");
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		internal static T Get<T>(string key, T defaultValue)
		{
			lock (values)
			{
				object value;
				if (!values.TryGetValue(key, out value))
				{
					Ini.IniFilePath = ConfigFile;
					if (defaultValue is string)
						value = Ini.Get(Section, key, (string)(object)defaultValue);
					else if (defaultValue is int)
						value = Ini.Get(Section, key, (int)(object)defaultValue);
					else if (defaultValue is float)
						value = Ini.Get(Section, key, (float)(object)defaultValue);
					else if (defaultValue is bool)
						value = Ini.Get(Section, key, (bool)(object)defaultValue);
					else
						value = Ini.Get(Section, key, (Color)(object)defaultValue);
					values[key] = value;
				}
				return (T)value;
			}
		}

		internal static void Set<T>(string key, T value)
		{
			lock (values)
			{
				values[key] = value;
				Ini.IniFilePath = ConfigFile;
				object boxedValue = value;
				if (boxedValue is int)
					Ini.Write(Section, key, (int)boxedValue);
				else if (boxedValue is float)
					Ini.Write(Section, key, (float)boxedValue);
				else if (boxedValue is bool)
					Ini.Write(Section, key, (bool)boxedValue);
				else if (boxedValue is Color)
					Ini.Write(Section, key, (Color)boxedValue);
				else
					Ini.Write(Section, key, (string)boxedValue ?? "");
			}
		}
	}
}
