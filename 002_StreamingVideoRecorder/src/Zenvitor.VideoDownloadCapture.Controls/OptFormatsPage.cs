using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;

namespace Zenvitor.VideoDownloadCapture.Controls
{
	/// <summary>
	/// The formats downloads are saved in when they are converted.
	/// </summary>
	public class OptFormatsPage : OptionsTabPage
	{
		private static readonly string[] VideoFormats = { "MP4", "MKV", "AVI", "MOV", "FLV", "WMV" };
		private static readonly string[] AudioFormats = { "MP3", "M4A", "AAC", "WAV", "OGG" };

		private Label lblVideo;
		private Label lblAudio;
		private ComboBox cboVideo;
		private ComboBox cboAudio;

		public OptFormatsPage()
		{
			lblVideo = new Label { Location = DpiHelper.GetScaledPoint(30, 34), Size = DpiHelper.GetScaledSize(120, 24) };
			cboVideo = new ComboBox { Location = DpiHelper.GetScaledPoint(160, 30), Width = DpiHelper.GetScaledValue(160, ScaleXY.X), DropDownStyle = ComboBoxStyle.DropDownList };
			lblAudio = new Label { Location = DpiHelper.GetScaledPoint(30, 74), Size = DpiHelper.GetScaledSize(120, 24) };
			cboAudio = new ComboBox { Location = DpiHelper.GetScaledPoint(160, 70), Width = DpiHelper.GetScaledValue(160, ScaleXY.X), DropDownStyle = ComboBoxStyle.DropDownList };
			Font = Fonts.Font12;
			BackColor = Color.White;
			Controls.AddRange(new Control[] { lblVideo, cboVideo, lblAudio, cboAudio });
		}

		public override void UpdateLanguage()
		{
			lblVideo.Text = Lang.Get("video");
			lblAudio.Text = Lang.Get("audio");
		}

		public override bool SaveConfigs()
		{
			AppSettings.DownloadVideoFormat = VideoFormats[cboVideo.SelectedIndex];
			AppSettings.DownloadAudioFormat = AudioFormats[cboAudio.SelectedIndex];
			return true;
		}

		protected override void LoadConfigs()
		{
			AppSettings.DownloadVideoFormat = OptionsForm.LoadItemsWithFix(ref cboVideo, VideoFormats, AppSettings.DownloadVideoFormat, "MP4");
			AppSettings.DownloadAudioFormat = OptionsForm.LoadItemsWithFix(ref cboAudio, AudioFormats, AppSettings.DownloadAudioFormat, "MP3");
		}
	}
}
