using Zenvitor.Utils.ScreenRecorder;

namespace Zenvitor.Utils.Record
{
	/// <summary>
	/// 音频设备的音量与静音
	/// </summary>
	public static class RecAudio
	{
		public static class DefaultOptions
		{
			public static enumAudioQuality Quality = enumAudioQuality.Standard;
		}

		/// <summary>
		/// 设备为null时使用该类型的默认设备
		/// </summary>
		internal static AudioDevice GetDevice(enumAudioDeviceType type, AudioDevice device)
		{
			if (device != null)
				return device;

			foreach (AudioDevice item in RecordEnv.AudioDevices)
			{
				if (item.Type == type)
					return item;
			}
			return null;
		}

		public static bool MuteGet(enumAudioDeviceType type, AudioDevice device)
		{
			device = GetDevice(type, device);
			return device != null && device.Device.Mute;
		}

		public static void MuteSet(enumAudioDeviceType type, bool mute, AudioDevice device)
		{
			device = GetDevice(type, device);
			if (device != null && device.Device.Mute != mute)
			{
				device.Device.Mute = mute;
				Rec.AudioDeviceChanged();
			}
		}

		public static int VolumeGet(enumAudioDeviceType type, AudioDevice device)
		{
			device = GetDevice(type, device);
			return device == null ? 0 : device.Device.Volume;
		}

		public static void VolumeSet(enumAudioDeviceType type, int volume, AudioDevice device)
		{
			device = GetDevice(type, device);
			volume = System.Math.Max(0, System.Math.Min(100, volume));
			if (device != null && device.Device.Volume != volume)
			{
				device.Device.Volume = volume;
				Rec.AudioDeviceChanged();
			}
		}
	}
}
