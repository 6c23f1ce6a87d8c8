using System.Drawing;

namespace Zenvitor.Utils.ScreenRecorder
{
	/// <summary>
	/// 录制时屏幕标注的画笔设置
	/// </summary>
	public static class EditConfig
	{
		public static int LineWidth
		{
			get { return RecorderConfig.Get("EditLineWidth", RecorderConfig.EditThinLineWidth); }
			set { RecorderConfig.Set("EditLineWidth", value); }
		}

		public static int FontSize
		{
			get { return RecorderConfig.Get("EditFontSize", 18); }
			set { RecorderConfig.Set("EditFontSize", value); }
		}

		public static Color LineColor
		{
			get { return RecorderConfig.Get("EditLineColor", Color.Red); }
			set { RecorderConfig.Set("EditLineColor", value); }
		}

		public static Color HighlightColor
		{
			get { return RecorderConfig.Get("EditHighlightColor", Color.Yellow); }
			set { RecorderConfig.Set("EditHighlightColor", value); }
		}
	}
}
