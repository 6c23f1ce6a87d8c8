using Zenvitor.Utils.Record;

namespace Zenvitor.VideoDownloadCapture.Recording
{
	/// <summary>
	/// 一种录制（区域、全屏、鼠标周围、摄像头、音频）
	/// </summary>
	public interface IRecord
	{
		Rec.Option RecOptions { get; }

		bool DoRecording();

		string FileFormat { get; set; }

		string ScreenDevice { get; set; }

		bool HasToolbar { get; }

		bool ToolbarVisible { get; }

		bool IntersectInterface { get; }

		bool NeedShowHotkeyReminder { get; }

		bool RunInBackground { get; }

		bool ResotoreInterface { get; set; }

		void ShowToolbar(bool show);

		void HideMovingGripper();
	}
}
