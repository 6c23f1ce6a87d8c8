/*
 * Records one whole screen. DoRecording refreshes the options and checks that the recorder is
 * idle. It then builds a background form sized to the chosen screen, routes the audio feedback
 * into it, and starts with or without a countdown. The screen is resolved here for the form and
 * again inside StartRecording from the same ScreenDevice. Toolbar visibility and show or hide go
 * to that form while it exists; its FormClosed handler clears the field, so both become no-ops
 * after it closes.
 */
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;
using System.Windows.Forms;
using System.Threading;

namespace Zenvitor.VideoDownloadCapture.Recording
{
    class FullScreenRecord : AbstractRecord
    {
        // 录制背景窗口
        private RecBackgroundForm recBkgForm;

        public FullScreenRecord()
        {
            RecOptions.RecordType = enumRecType.FullScreen;
            HasToolbar = true;
        }

        public override bool ToolbarVisible
        {
            get { return recBkgForm != null && recBkgForm.ToolbarVisible; }
        }

        public override bool IntersectInterface
        {
            get { return true; }
        }

        public override bool NeedShowHotkeyReminder
        {
            get { return true; }
        }

        public override void ShowToolbar(bool show)
        {
            if (recBkgForm != null)
            {
                recBkgForm.ShowToolbar(show);
            }
        }

        public override bool DoRecording()
        {
            UpdateSelfRecOptions();

            if (!CheckStatusBeforeDoRecording())
            {
                return false;
            }

            recBkgForm = new RecBackgroundForm(true, false);
            recBkgForm.ShowAnimatingBorder = false; // 不提示边框
            // The toolbar appears on its own only when this mode has one and the config asks for
            // it.
            recBkgForm.AutoShowToolbar = HasToolbar && RecorderConfig.RecShowRecordingToolbar;
            // 选择全屏的时候需要选择是哪个屏幕
            recBkgForm.PreferredScreen = GetChosenScreen();
            recBkgForm.SetRecRegion(recBkgForm.PreferredScreen.Bounds);
            recBkgForm.FormClosed += (c, e) =>
            {
                recBkgForm = null;
            };

            // 设置声波区域
            RecOptions.AudioFeedbackType = enumAudioFeedback.Bands;
            // Six bands with a zoom value of 200 for the feedback control on the background form,
            // set after UpdateSelfRecOptions so they are not overwritten.
            RecOptions.AudioFeedbackBandsCount = 6;
            RecOptions.AudioFeedbackDisplayBox = recBkgForm.AudioFeedbackControl;
            RecOptions.AudioFeedbackZoomPerc = 200;

            // 开始录制
            if (RecorderConfig.RecShowCountdown && !RunInBackground)
            {
                return StartWithCountdown();
            }
            else   // 当无倒计时或者后台录制时
            {
                return StartWithoutCountdown();
            }
        }

        private bool StartWithCountdown()
        {
            recBkgForm.ShowCountdown = true;

            // 监听倒计时的进度，倒计时完成后才进行录制
            bool countdownFinished = false;
            recBkgForm.CountdownFinished += (c, e) =>
            {
                countdownFinished = true;
            };
            bool countdownTerminated = false;
            // A second FormClosed handler is added here; since the first one nulls recBkgForm, the
            // failure path below checks for null before closing.
            recBkgForm.FormClosed += (c, e) =>
            {
                countdownTerminated = true;
            };
            recBkgForm.Show();
            // Polls every 50 ms with DoEvents until the countdown finishes, returning false if the
            // form closes first.
            while (true)
            {
                Thread.Sleep(50);
                Application.DoEvents();
                if (!countdownFinished)
                {
                    if (countdownTerminated)
                    {
                        log.ErrorFormat("countdown terminated, it might be closed rudely.");
                        return false;
                    }
                }
                else
                {
                    // 倒计时完成
                    break;
                }
            }

            if (!StartRecording())
            {
                if (recBkgForm != null && !recBkgForm.IsDisposed)
                    recBkgForm.DoClose();
                return false;
            }
            return true;
        }

        private bool StartWithoutCountdown()
        {
            // The form is shown without a countdown before starting, so it is already on screen
            // when capture begins.
            recBkgForm.ShowCountdown = false;
            recBkgForm.Show();

            if (!StartRecording())
            {
                if (recBkgForm != null && !recBkgForm.IsDisposed)
                    recBkgForm.DoClose();
                return false;
            }
            return true;
        }
    }
}
