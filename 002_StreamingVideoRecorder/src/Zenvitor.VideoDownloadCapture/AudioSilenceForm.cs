/*
 * Dialog that asks for a silence length in milliseconds. OK copies the number box's value into
 * SilenceLengthMS and closes with DialogResult.OK; Cancel closes without touching the property.
 * The layout is rebuilt on load and whenever the tip label resizes.
 */
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Controls;
using System;
using System.Windows.Forms;

#pragma warning disable 1591

namespace Zenvitor.VideoDownloadCapture
{
	public partial class AudioSilenceForm : PopupFrameForm
	{
		public long SilenceLengthMS { get; set; }

		public AudioSilenceForm()
		{
			InitializeComponent();

			// Capping the label width makes long localized text wrap, so the label grows taller,
			// SizeChanged fires, and UpdateLayout pushes the controls below it down.
			lblTip.MaximumSize = DpiHelper.GetScaledSize(300, 100);

			SilenceLengthMS = 1000;
			OnLanguageChanged();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			UpdateLayout();
		}

		void btnOK_Click(object sender, EventArgs e)
		{
			SilenceLengthMS = (long)nudLength.Value;
			DialogResult = DialogResult.OK;
		}

		void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void lblTip_SizeChanged(object sender, EventArgs e)
		{
			UpdateLayout();
		}

		/// <summary>
		/// Stacks controls under the label with a DPI-scaled gap. With label bottom 67 and gap 16,
		/// the number box goes at 75 and the buttons a gap below its preferred height.
		/// </summary>
		private void UpdateLayout()
		{
			this.SuspendLayout();

			int interval = DpiHelper.GetScaledValue(16, ScaleXY.Y);
			int y = lblTip.Bottom + interval / 2;
			nudLength.Top = y;
			y += nudLength.PreferredHeight + interval;
			// Both buttons share one row, so they get the same Top.
			btnOK.Top = btnCancel.Top = y;
			y += btnOK.Height + interval;
			this.Height = y;

			this.ResumeLayout();
		}

		private void OnLanguageChanged()
		{
            this.Text = Lang.Get("audio_editor", false, false);
			lblTip.Text = Lang.Get("enter_silence_length", false, false);

			btnOK.TextStr = Lang.Get("ok", false, false);
			btnCancel.TextStr = Lang.Get("cancel", false, false);
		}
	}
}
