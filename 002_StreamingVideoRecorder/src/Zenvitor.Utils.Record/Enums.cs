namespace Zenvitor.Utils.Record
{
	public enum enumRecType
	{
		Region,
		FullScreen,
		AroundMouse,
		Webcam,
		Audio
	}

	public enum enumRecStopType
	{
		None,
		Manual,
		Duration
	}

	public enum enumErrorCode
	{
		Succeed,
		Failed,
		StoageSpaceNotEnough
	}

	public enum enumPriority
	{
		Auto,
		Performance,
		Quality
	}

	public enum enumRecStatus
	{
		Normal,
		Recording,
		Paused,
		RecClosed
	}

	public enum enumAudioInput
	{
		None,
		SystemSound,
		Microphone,
		SystemSoundAndMicrophone
	}

	public enum enumAudioFeedback
	{
		Disabled,
		Line,
		Bands,
		Speaks
	}

	public enum enumAudioDeviceType
	{
		SystemSound,
		Microphone
	}

	public enum enumAudioQuality
	{
		High,
		Standard,
		Low
	}
}
