/*
 * Records from a webcam. The constructor marks the options as a webcam recording. DoRecording
 * refreshes the options, runs the base status check and starts recording directly, with no region
 * check, frame window or countdown.
 */
using System.Windows.Forms;
using Zenvitor.Utils.Media;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.Utils.ScreenRecorder.Win32;
using Zenvitor.Utils.ScreenRecorder.DShowNET;
using Zenvitor.Utils.ScreenRecorder.VFW;
using Zenvitor.CommUtilities;

namespace Zenvitor.VideoDownloadCapture.Recording
{
    /// <summary>
    /// 摄像头视频录制.
    /// </summary>
    class WebcamRecord : AbstractRecord
    {
        public WebcamRecord()
        {
            RecOptions.RecordType = enumRecType.Webcam;
        }

        public override bool DoRecording()
        {
            this.UpdateSelfRecOptions();

            if (!this.CheckStatusBeforeDoRecording())
                return false;

            return StartRecording();
        }
    }
}
