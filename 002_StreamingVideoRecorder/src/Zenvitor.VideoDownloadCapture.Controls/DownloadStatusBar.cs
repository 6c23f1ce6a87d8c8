using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Download;

namespace Zenvitor.VideoDownloadCapture.Controls
{
	/// <summary>
	/// 下载页状态栏：捕获开关与下载完成后的任务
	/// </summary>
	public class DownloadStatusBar : UserControl
	{
		readonly CheckBox chkCapture = new CheckBox();
		readonly Label lblFinishTask = new Label();
		readonly ComboBox cmbFinishTask = new ComboBox();
		bool updating;

		public DownloadStatusBar()
		{
			Font = Fonts.Font11;
			BackColor = Color.Transparent;
			chkCapture.AutoSize = true;
			chkCapture.Location = new Point(DpiHelper.GetScaledValue(12, ScaleXY.X), DpiHelper.GetScaledValue(6, ScaleXY.Y));
			chkCapture.CheckedChanged += chkCapture_CheckedChanged;
			lblFinishTask.AutoSize = true;
			lblFinishTask.Top = DpiHelper.GetScaledValue(9, ScaleXY.Y);
			cmbFinishTask.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbFinishTask.Width = DpiHelper.GetScaledValue(140, ScaleXY.X);
			cmbFinishTask.SelectedIndexChanged += cmbFinishTask_SelectedIndexChanged;
			Controls.Add(chkCapture);
			Controls.Add(lblFinishTask);
			Controls.Add(cmbFinishTask);

			DownloadDetecter.DetectingChanged += OnDetectingChanged;
			LangHelper.LanguageChanged += OnLanguageChanged;
			OnLanguageChanged();
			OnDetectingChanged(null, EventArgs.Empty);
		}

		public void Clear()
		{
			DownloadDetecter.DetectingChanged -= OnDetectingChanged;
			LangHelper.LanguageChanged -= OnLanguageChanged;
		}

		void OnLanguageChanged()
		{
			updating = true;
			chkCapture.Text = Lang.Get("tab_detecting");
			lblFinishTask.Text = Lang.Get("download_finish_task");
			cmbFinishTask.Items.Clear();
			cmbFinishTask.Items.AddRange(new object[] { Lang.Get("none"), Lang.Get("shutdown"), Lang.Get("lock"), Lang.Get("sleep"), Lang.Get("quit") });
			cmbFinishTask.SelectedIndex = Math.Max(0, Math.Min(4, AppSettings.DownloadFinishTask));
			lblFinishTask.Left = chkCapture.Left + chkCapture.PreferredSize.Width + DpiHelper.GetScaledValue(24, ScaleXY.X);
			cmbFinishTask.Left = lblFinishTask.Left + TextRenderer.MeasureText(lblFinishTask.Text, Font).Width + DpiHelper.GetScaledValue(6, ScaleXY.X);
			cmbFinishTask.Top = DpiHelper.GetScaledValue(5, ScaleXY.Y);
			updating = false;
		}

		void OnDetectingChanged(object sender, EventArgs e)
		{
			this.SafeBeginInvokeCallback(() =>
			{
				updating = true;
				chkCapture.Checked = DownloadDetecter.Detecting;
				updating = false;
			});
		}

		void chkCapture_CheckedChanged(object sender, EventArgs e)
		{
			if (!updating)
				DownloadDetecter.StartOrStopDetect(chkCapture.Checked);
		}

		void cmbFinishTask_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!updating)
				AppSettings.DownloadFinishTask = cmbFinishTask.SelectedIndex;
		}
	}
}
