/*
 * Records audio only. DoRecording refreshes the options and requires an idle recorder and an audio
 * input other than None. Because the constructor sets HasToolbar, it then opens a control form
 * whose feedback control shows level bands before starting. The form's FormClosed handler clears
 * the field, so ToolbarVisible reports false and ShowToolbar does nothing once it is gone; a
 * failed start closes the form if it is still open.
 */
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Recording
{
    class AudioRecord : AbstractRecord
    {
        // 声波控制窗口
        private AudioRecControlForm ctrlForm;

        public AudioRecord()
        {
            RecOptions.RecordType = enumRecType.Audio;
            HasToolbar = true;
            ResotoreInterface = true; // 因为录制时不会隐藏程序界面，开始录制没必要隐藏
        }

        public override bool ToolbarVisible
        {
            get { return ctrlForm != null && ctrlForm.Visible; }
        }

        public override void ShowToolbar(bool show)
        {
            if (ctrlForm != null)
            {
                if (show)
                {
                    ctrlForm.Visible = true;
                    ctrlForm.BringToFront();
                }
                else
                {
                    ctrlForm.Visible = false;
                }
            }
        }

        public override bool DoRecording()
        {
            UpdateSelfRecOptions();

            if (!CheckStatusBeforeDoRecording())
            {
                return false;
            }

            if (RecordEnv.UsingAudioInput == enumAudioInput.None)
            {
                log.Error("None audio input for recording audio.");
                return false;
            }

            if (HasToolbar)
            {
                ctrlForm = new AudioRecControlForm();
                ctrlForm.FormClosed += (c, e) =>
                {
                    ctrlForm = null;
                };
                // Set after UpdateSelfRecOptions, which leaves these fields alone, so the bands
                // setting and display box hold until StartRecording copies them.
                RecOptions.AudioFeedbackType = enumAudioFeedback.Bands;
                RecOptions.AudioFeedbackDisplayBox = ctrlForm.AudioFeedbackControl;

                ctrlForm.Show();
            }

            if (StartRecording())
            {
                return true;
            }
            if (ctrlForm != null && !ctrlForm.IsDisposed)
                ctrlForm.DoClose();
            return false;
        }
    }
}
