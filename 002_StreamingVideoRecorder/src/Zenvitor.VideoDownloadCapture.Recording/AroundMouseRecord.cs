/*
 * Records a region around the mouse pointer. DoRecording refreshes the options, checks that the
 * recorder is idle and that a nonzero RecordRect has been set, then starts either at once or after
 * an on-screen countdown. The countdown path shows a form spanning all screens and pumps the
 * message loop until the countdown finishes or the form closes. StartRecording is called only
 * after a finished countdown.
 */
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.Utils.Record;
using System.Windows.Forms;
using System.Threading;

namespace Zenvitor.VideoDownloadCapture.Recording
{
    class AroundMouseRecord : AbstractRecord
    {
        public AroundMouseRecord()
        {
            RecOptions.RecordType = enumRecType.AroundMouse;
        }

        public override bool IntersectInterface
        {
            get { return true; }
        }

        public override bool NeedShowHotkeyReminder
        {
            get { return true; }
        }

        public override bool DoRecording()
        {
            UpdateSelfRecOptions();

            if (!CheckStatusBeforeDoRecording())
            {
                return false;
            }

            // 检查区域是否已经选定
            if (RecOptions.RecordRect.Width == 0 || RecOptions.RecordRect.Height == 0)
            {
                log.ErrorFormat("Failed to do recording, region error: {0}", RecOptions.RecordRect.ToString());
                return false;
            }

            // The countdown runs only when enabled in config and not recording in the background;
            // background recording starts at once.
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
            var frm = new RecBackgroundForm(false, false);
            frm.Bounds = ScreenHelper.GetAllScreenBounds();
            frm.ShowAnimatingBorder = false;
            frm.ShowCountdown = true;
            frm.CountDownCenterScreen = true;

            // 监听倒计时的进度，倒计时完成后才进行录制
            bool countdownFinished = false;
            frm.CountdownFinished += (c, e) =>
            {
                countdownFinished = true;
            };
            bool countdownTerminated = false;
            frm.FormClosed += (c, e) =>
            {
                countdownTerminated = true;
            };
            frm.Show();
            // Waits on the calling thread, sleeping 50 ms and calling Application.DoEvents so the
            // form can paint and raise its events; if the form closes before CountdownFinished
            // fires, the method returns false.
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
                // After a failed start the countdown form is closed through SafeInvokeCallback; on
                // success it is left as is.
                frm.SafeInvokeCallback(() =>
                {
                    frm.Close();
                });
                return false;
            }
            return true;
        }

        private bool StartWithoutCountdown()
        {
            if (!StartRecording())
            {
                return false;
            }
            return true;
        }
    }
}
