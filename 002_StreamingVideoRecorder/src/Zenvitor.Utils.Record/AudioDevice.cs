using Zenvitor.Utils.ScreenRecorder.DShowNET;

namespace Zenvitor.Utils.Record
{
	/// <summary>
	/// 音频输入设备（系统声音或麦克风）
	/// </summary>
	public class AudioDevice
	{
		internal readonly CaptureDevice Device;

		public enumAudioDeviceType Type { get; private set; }

		public string Name
		{
			get { return Device.Name; }
		}

		internal AudioDevice(enumAudioDeviceType type, CaptureDevice device)
		{
			Type = type;
			Device = device;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
