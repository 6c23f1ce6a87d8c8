using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.Utils.Record
{
	public static partial class Rec
	{
		/// <summary>
		/// 鼠标显示参数
		/// </summary>
		public class MouseOption
		{
			public bool Enable = true;
			public bool AnimateMouseButtons;
			public bool AnimateMouseClicks;
			public bool ShowMouseHotSpot;
			public int AnimationDuration;
			public int MouseSpotRadius;
			public Color LeftClickAnimationColor;
			public Color RightClickAnimationColor;
			public Color MouseHotSpotColor;
		}

		/// <summary>
		/// 录制参数
		/// </summary>
		public class Option
		{
			public string OutputFile = "";
			public Rectangle RecordRect;
			public string WatermarkText = "";
			public enumRecStopType StopType;
			public int StopForDuration;
			public DateTime StopAtTime;

			public PictureBox AudioFeedbackDisplayBox;
			public enumAudioFeedback AudioFeedbackType;
			public Color AudioFeedbackPeaksColor;
			public Color AudioFeedbackBandsColor;
			public int AudioFeedbackBandsCount = 6;
			public int AudioFeedbackZoomPerc = 100;
			public string AudioFormat;
			public enumAudioInput AudioInput;
			public AudioDevice AudioMicrophoneDevice;
			public AudioDevice AudioSystemDevice;
			public enumAudioQuality AudioQuality = RecAudio.DefaultOptions.Quality;
			public bool AudioEnableSkipSilence;
			public bool IsRunning;

			public MouseOption MouseOptions = new MouseOption();

			public bool HideScreenSaver;
			public bool HideDesktop;
			public bool HideTaskBar;
			public bool PlaySoundTip;
			public bool DeleteTempFiles = true;
			public bool EnableCompatibleMode;
			public bool CaptureBlt;
			public string TempDir;
			public string VideoCodec;
			public enumPriority Priority;
			public int VideoBitrate = RecVideo.DefaultOptions.Bitrate;
			public float VideoFramerate = RecVideo.DefaultOptions.FrameRate;

			public enumRecType RecordType;
			public WebCamDevice WebcamDevice;
			public IntPtr WindowHandleToRecord;

			internal Option Clone()
			{
				return (Option)MemberwiseClone();
			}
		}
	}
}
