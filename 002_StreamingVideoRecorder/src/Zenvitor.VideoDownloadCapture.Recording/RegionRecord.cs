/*
 * Records a chosen screen region inside an on-screen frame window. DoRecording refreshes the
 * options, runs the base status check, and keeps the rectangle within the combined screen bounds.
 * It then builds a RecBackgroundForm that shows the border, an optional toolbar, the audio level
 * display and a countdown. Recording starts through the base StartRecording either at once or
 * after the form reports that the countdown finished; if the start fails, the form is closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.Media;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.Utils.ScreenRecorder.Win32;
using Zenvitor.Utils.ScreenRecorder.DShowNET;
using Zenvitor.CommUtilities;

namespace Zenvitor.VideoDownloadCapture.Recording
{
    class RegionRecord : AbstractRecord
    {
        /// <summary>
        /// Exists only while its window is open. The FormClosed handler sets it to null, after
        /// which the toolbar and gripper members do nothing.
        /// </summary>
        RecBackgroundForm recBkgForm;

        public RegionRecord()
        {
            RecOptions.RecordType = enumRecType.Region;

            HasToolbar = true;
        }

        public override bool ToolbarVisible
        {
            get
            {
                return recBkgForm != null && recBkgForm.ToolbarVisible;
            }
        }

        public override bool IntersectInterface
        {
            get
            {
                return true;
            }
        }

        public override bool NeedShowHotkeyReminder
        {
            get
            {
                return true;
            }
        }

        public override void ShowToolbar(bool show)
        {
            if (recBkgForm != null)
            {
                recBkgForm.ShowToolbar(show);
            }
        }

        public override void HideMovingGripper()
        {
            if (recBkgForm != null)
            {
                recBkgForm.HideMovingGripper();
            }
        }

        public override bool DoRecording()
        {
            this.UpdateSelfRecOptions();

            if (!this.CheckStatusBeforeDoRecording())
                return false;

            Rectangle scrBounds = ScreenHelper.GetAllScreenBounds();

            // A rectangle reaching beyond all screens is logged and intersected with their bounds.
            // The size check below then refuses a rectangle with no width or height.
            if (!scrBounds.Contains(this.RecOptions.RecordRect))
            {
                log.WarnFormat("Screen bounds not contains rec rect: {0}, {1}.", scrBounds.ToString(), this.RecOptions.RecordRect.ToString());

                this.RecOptions.RecordRect.Intersect(scrBounds);

                log.InfoFormat("Corped rec rect: {0}.", this.RecOptions.RecordRect.ToString());
            }

            if (this.RecOptions.RecordRect.Width == 0 || this.RecOptions.RecordRect.Height == 0)
            {
                log.ErrorFormat("Failed to do recording, region error: {0}", this.RecOptions.RecordRect.ToString());
                return false;
            }

            //提示背景窗体，这个窗体扮演UI角色
            recBkgForm = new RecBackgroundForm(true, true);
            recBkgForm.ShowAnimatingBorder = !RunInBackground && RecorderConfig.RecShowBoundary;
            recBkgForm.AutoShowToolbar = this.HasToolbar && RecorderConfig.RecShowRecordingToolbar;

            recBkgForm.SetRecRegion(this.RecOptions.RecordRect);
            recBkgForm.FormClosed += delegate { recBkgForm = null; };

            // Audio level feedback is drawn as lines in 6 bands inside the frame window's control,
            // at a zoom of 200.
            this.RecOptions.AudioFeedbackType = enumAudioFeedback.Line;
            this.RecOptions.AudioFeedbackBandsCount = 6;
            this.RecOptions.AudioFeedbackDisplayBox = recBkgForm.AudioFeedbackControl;
            this.RecOptions.AudioFeedbackZoomPerc = 200;

            // Background runs and a disabled countdown setting both skip the countdown.
            if (!RecorderConfig.RecShowCountdown || this.RunInBackground)
            {
                return StartWithoutCountdown();
            }

            return StartWithCountdown();
        }

        bool StartWithCountdown()
        {
            recBkgForm.ShowCountdown = true;

            bool countdownFinished = false;
            recBkgForm.CountdownFinished += delegate { countdownFinished = true; };

            bool countdownTerminated = false;
            recBkgForm.FormClosed += delegate { countdownTerminated = true; };

            recBkgForm.Show();
            // Polls every 50 ms and pumps window messages with DoEvents so the countdown window
            // keeps running and its events can fire. Returns false if the window closes before the
            // countdown ends.
            while (true)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();

                if (!countdownFinished)
                {
                    if (countdownTerminated)
                    {
                        log.ErrorFormat("countdown terminated, it might be closed rudely.");
                        return false;
                    }

                    continue;
                }

                break;
            }

            // If the base start fails, the window is closed with DoClose. The null check covers a
            // window that has already closed, since its FormClosed handler clears the field.
            if (!this.StartRecording())
            {
                if (recBkgForm != null && !recBkgForm.IsDisposed)
                    recBkgForm.DoClose();
                return false;
            }

            return true;
        }

        bool StartWithoutCountdown()
        {
            recBkgForm.ShowCountdown = false;
            recBkgForm.Show();

            if (!this.StartRecording())
            {
                if (recBkgForm != null && !recBkgForm.IsDisposed)
                    recBkgForm.DoClose();
                return false;
            }

            return true;
        }
    }
}
