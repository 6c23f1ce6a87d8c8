/*
 * Keeps the application's single active recording and its state. It starts, pauses, resumes, stops
 * and cancels that recording through the static Rec engine. StartRecording sets curRecord and the
 * recording flag, applies trial limits, and lets StartingRec subscribers cancel before the
 * record's DoRecording runs. From then on the flags follow Rec's events, which the static
 * constructor subscribes to. OnRecStopping sets stopping, while OnRecStopped or OnRecError clear
 * every flag, restore the main window and drop curRecord. Session identities from OnRecStart are
 * mapped to records for later output-path lookups, and webcam previews are tracked by device index
 * so they can be replaced or stopped together.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.Media;
using Zenvitor.Utils.Media.Rtc;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.Utils.ScreenRecorder.Win32;
using Zenvitor.Utils.ScreenRecorder.DShowNET;
using Zenvitor.Utils.ScreenRecorder.VFW;
using Zenvitor.CommUtilities;
using Timer = System.Windows.Forms.Timer;
using System.IO;
using log4net;

namespace Zenvitor.VideoDownloadCapture.Recording
{
    /// <summary>
    /// 录像处理.
    /// </summary>
    internal static class RecordProcessor
    {
        #region Rec State
        //current record object
        private static IRecord curRecord = null;
        /// <summary>
        /// recording spans from StartRecording until OnRecStopped or OnRecError; paused and
        /// stopping are set only from Rec events.
        /// </summary>
        private static bool recording = false;
        private static bool paused = false;
        private static bool stopping = false;
        #endregion

        /// <summary>
        /// Initialised to an empty handler, so it is not null until it is replaced.
        /// </summary>
        public static HotKeyHandler QuickRecord = new HotKeyHandler(() => { });

        public delegate void RecStartingEventHandler(object sender, RecStartingEventArgs e);
        /// <summary>
        /// Raised before each start with a fresh RecStartingEventArgs; a subscriber that sets
        /// Cancel aborts the start. The empty initial handler lets it be raised without a null
        /// check.
        /// </summary>
        public static event RecStartingEventHandler StartingRec = new RecStartingEventHandler((object c, RecStartingEventArgs e) => { });

        /// <summary>
        /// Maps a session identity from OnRecStart to its record. Entries are only ever added, so a
        /// finished recording's output path can still be found.
        /// </summary>
        private static Dictionary<string, IRecord> knownRecords = new Dictionary<string, IRecord>();
        private static object recordMutexObj = new object();
        public static string CurrentRecordHotkeyStr { get; set; }

        public static IRecord CurRecord
        {
            get
            {
                return curRecord;
            }
        }

        public static bool IsRecording
        {
            get
            {
                return recording;
            }
        }

        /// <summary>
        /// False after a successful start and true once a stop thread begins. OnRecStopped and
        /// OnRecError do not reset it.
        /// </summary>
        public static bool ManualStopped { get; private set; }

        static ILog log = LogManager.GetLogger(typeof(RecordProcessor));

        static RecordProcessor()
        {
            Rec.onStart += new Rec.onStartEventHandler(OnRecStart);
            Rec.onError += new Rec.onErrorEventHandler(OnRecError);
            Rec.onStopping += new Rec.onStoppingEventHandler(OnRecStopping);
            Rec.onStopped += new Rec.onStoppedEventHandler(OnRecStopped);
            Rec.onPaused += new Rec.onPausedEventHandler(OnRecPaused);
            Rec.onResume += new Rec.onResumeEventHandler(OnRecResume);
        }

        /// <summary>
        /// Webcams that are currently previewing, keyed by device.Index and guarded by
        /// webcamMutexObj.
        /// </summary>
        static Dictionary<int, WebCamDevice> runningWebcams = new Dictionary<int, WebCamDevice>();
        static object webcamMutexObj = new object();

        /// <summary>
        /// 开始录制.
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public static bool StartRecording(IRecord record)
        {
            // Only one recording runs at a time: a start is refused while one is running or still
            // stopping.
            if (recording || stopping)
            {
                log.ErrorFormat("Failed to start recording, a record is {0}.", recording ? "rcording" : "stopping");
                return false;
            }

            if (record == null)
                return false;

            // curRecord is set before anything else runs, because OnRecStart stores whatever
            // curRecord holds at that moment and StartingRec handlers can read it.
            recording = true;
            curRecord = record;
            try
            {
                // Trial limits are written into the record's options before subscribers and
                // DoRecording see them.
                SetTrialVersionLimit(curRecord);

                RecStartingEventArgs args = new RecStartingEventArgs();
                StartingRec(null, args);

                if ((!args.Cancel) && curRecord.DoRecording())
                {
                    ManualStopped = false;

                    return true;
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed in record do recording, {0}, {1}.", record.RecOptions.RecordType.ToString(), ex.Message);
            }

            // Reached on cancel, when DoRecording returns false, or after an exception. The state
            // returns to idle so a later start is allowed.
            curRecord = null;
            recording = false;

            return false;
        }

        public static void PauseRecording()
        {
            // paused is not changed here; it turns true only when Rec raises onPaused.
            if (recording && !stopping)
            {
                try
                {
                    Rec.Pause();
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error while pausing recording, {0}.", ex.Message);
                }
            }
        }

        public static void ResumeRecording()
        {
            // The moving gripper is hidden even when no resume follows.
            if (curRecord != null)
                curRecord.HideMovingGripper();

            if (recording && !stopping)
            {
                try
                {
                    Rec.Resume();
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error while resuing recording, {0}.", ex.Message);
                }
            }
        }

        public static void StopRecording()
        {
            // Checks Rec's own status and only logs a warning when nothing is recording or paused.
            if (Rec.Status == enumRecStatus.Recording || Rec.Status == enumRecStatus.Paused)
            {
                StopRecording(false);
                return;
            }

            log.WarnFormat("Trying to stop recording while rec {0}.", Rec.Status.ToString());
        }

        public static void StopRecording(bool wait)
        {
            if (recording && !stopping)
            {
                // Rec.Stop runs on its own thread so the caller is not blocked; stopping itself is
                // set later by OnRecStopping.
                Thread stopThread = new Thread(() =>
                {
                    try
                    {
                        ManualStopped = true;

                        Rec.Stop(false);
                    }
                    catch (Exception ex)
                    {
                        log.ErrorFormat("Error while stopping recording, {0}.", ex.Message);
                    }
                })
                {
                };

                stopThread.Start();

                if (wait)
                {
                    // Waits at most 10 * 1000 ms, or 10 seconds; after that the caller continues
                    // while the stop goes on in its thread.
                    stopThread.Join(10 * 1000);
                }
            }
        }


        public static void StopAll()
        {
            // Stops the recording and waits for it, then stops every enumerated webcam found in
            // runningWebcams.
            if (recording && !stopping)
            {
                StopRecording(true);
            }

            //stop preview
            foreach (WebCamDevice device in RecordEnv.WebCamDevices)
            {
                if (device == null)
                    continue;

                bool previewing = false;
                // The lock covers only the lookup; the stop call runs after the lock is released.
                lock (webcamMutexObj)
                {
                    if (runningWebcams.ContainsKey(device.Index))
                        previewing = true;
                }
                if (previewing)
                {
                    StopWebcamDevicePreview(device);
                }
            }
        }


        public static void CancelRecording()
        {
            if (recording && !stopping)
            {
                try
                {
                    Rec.Cancel();
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in canceling rec, {0}.", ex.Message);
                }
            }
        }


        /// <summary>
        /// 暂停/还原录制
        /// </summary>
        public static void PauseOrResume()
        {
            // Chooses by paused, which reflects the last onPaused or onResume event from Rec.
            if (paused)
            {
                ResumeRecording();
            }
            else
            {
                PauseRecording();
            }
        }


        public static void ShowOrHideToolbar()
        {
            if (curRecord != null && curRecord.HasToolbar)
            {
                try
                {
                    curRecord.ShowToolbar(!curRecord.ToolbarVisible);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in show toolbar for current record, {0}, {1}", curRecord.GetType().FullName, ex.Message);
                }
            }
        }


        /// <summary>
        /// Looks up by session identity rather than curRecord, so it works after the recording has
        /// ended. An unknown identity gives an empty string.
        /// </summary>
        public static string GetOutputFilePath(string identity)
        {
            IRecord record = GetUnkonwRecord(identity);
            if (record == null)
                return "";

            return record.RecOptions.OutputFile;
        }

        public static bool CanShowToolbar
        {
            get
            {
                return curRecord != null && curRecord.HasToolbar;
            }
        }

        public static void ShowToolbar(bool show)
        {
            if (curRecord != null && curRecord.HasToolbar)
            {
                try
                {
                    curRecord.ShowToolbar(show);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in show toolbar for current record, {0}, {1}", curRecord.GetType().FullName, ex.Message);
                }
            }
        }
        #region WebCam

        /// <summary>
        /// 开始摄像头设备预览.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="inPicture">是否截取图片模式.</param>
        public static void StartWebcamDevicePreview(WebCamDevice device, bool inPicture = false)
        {
            if (device == null)
                return;

            // A preview already running on the same index is stopped first, using the stored
            // instance, which may be a different object from device.
            WebCamDevice repeated = null;
            lock (webcamMutexObj)
            {
                if (runningWebcams.ContainsKey(device.Index))
                    repeated = runningWebcams[device.Index];
            }

            if (repeated != null)
                RecordProcessor.StopWebcamDevicePreview(repeated);

            try
            {
                device.PreviewStart(inPicture);

                // The device is registered only after PreviewStart returns without throwing, so a
                // failed start leaves no entry.
                lock (webcamMutexObj)
                {
                    runningWebcams.Add(device.Index, device);
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to start webcam device, {0}, {1}, {2}.", device.Name, device.Index, ex.Message);
            }
        }


        /// <summary>
        /// 停止摄像头设备预览.
        /// </summary>
        /// <param name="device"></param>
        public static void StopWebcamDevicePreview(WebCamDevice device)
        {
            if (device == null)
                return;

            try
            {
                device.PreviewStop();

                // The entry is removed only after PreviewStop succeeds; if it throws, the device
                // stays listed as previewing.
                lock (webcamMutexObj)
                {
                    runningWebcams.Remove(device.Index);
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to stop webcam device, {0}, {1}, {2}.", device.Name, device.Index, ex.Message);
            }
        }

        /// <summary>
        /// 打开记录摄像设备窗口.
        /// </summary>
        /// <param name="device">需要启动的摄像设备.</param>
        /// <param name="tag"></param>
        /// <param name="duration"></param>
        public static void StartWebcamRecordWithForm(WebCamDevice device, string tag, int duration)
        {
            if (device == null)
            {
                log.Error("Failed to start webcam record, null device.");
                return;
            }

            // Settings are handed over through static members of WebcamRecordForm before the form
            // is shown.
            WebcamRecordForm.WebcamToAutoRecord = device;
            WebcamRecordForm.AutoRecTag = tag;
            WebcamRecordForm.AutoRecDuration = duration;

            WebcamRecordForm.ShowForm();
        }
        #endregion

        public static void PreRecording(IRecord record)
        {
            // When hiding is enabled, the main window's current visibility is saved on the record,
            // so PostRecording brings the window back only if it was shown.
            if (RecorderConfig.RecHideInterface)
            {
                if (record != null)
                    record.ResotoreInterface = VDCMainForm.Instance.Visible;

                VDCMainForm.HideForm();
            }
        }

        public static void PostRecording(IRecord record)
        {
            // Skipped while the program is exiting. It is called from OnRecStopped and OnRecError.
            if (!Program.Exiting && record != null && record.ResotoreInterface)
            {
                VDCMainForm.ShowForm();
            }
        }

        public static string GetDefaultOutputFileName(string prefix = "", string fileFormat = "")
        {
            // The format falls back to the configured output format, then to mp4 when that is
            // empty. The extension is lower-cased, so MP4 becomes .mp4.
            if (string.IsNullOrEmpty(fileFormat))
            {
                fileFormat = RecorderConfig.OutputVideoFileFormat;
            }
            if (fileFormat == "")
            {
                fileFormat = "mp4";
            }

            // If the configured folder's drive is missing, the setting itself is reset to the
            // default folder, so later calls use that folder too.
            if (!FileDirectoryProcessor.DriveOfPathExist(RecorderConfig.OutputAutoSaveDir))
            {
                log.WarnFormat("Drive of output dir not exists, setting to default: {0}.", RecorderConfig.OutputAutoSaveDir);
                RecorderConfig.OutputAutoSaveDir = FileDirectoryProcessor.DefaultOutputDirectory;
            }

            // Without a prefix the name is <datetime>.<ext>; with one it is
            // <prefix>_<datetime>.<ext>, with the prefix passed through RemoveErrorChars.
            if (string.IsNullOrEmpty(prefix))
                return Path.Combine(RecorderConfig.OutputAutoSaveDir, string.Format("{0}.{1}",
                    FileNameHelper.GenerateFileName(FileNameRule.Datetime), fileFormat.ToLower()));

            string prefix1 = FileNameHelper.RemoveErrorChars(prefix);
            return Path.Combine(RecorderConfig.OutputAutoSaveDir, string.Format("{0}_{1}.{2}",
                FileNameHelper.RemoveErrorChars(prefix1),
                FileNameHelper.GenerateFileName(FileNameRule.Datetime), fileFormat.ToLower()));
        }


        #region Rec Events
        private static void OnRecStart(string identify)
        {
            log.DebugFormat("OnRecStart:{0}", identify);
            lock (recordMutexObj)
            {
                // A repeated identity keeps the first record stored for it.
                if (!knownRecords.ContainsKey(identify))
                {
                    knownRecords.Add(identify, curRecord);
                }
            }
        }

        private static void OnRecError(string identify, enumErrorCode erroCode, string message)
        {
            log.DebugFormat("Rec error: {0}, {1}, {2}.", identify, erroCode.ToString(), message);

            // An error ends the session completely: all flags reset so a new start is allowed.
            paused = false;
            recording = false;
            stopping = false;

            PostRecording(curRecord);
            curRecord = null;
        }

        private static void OnRecStopping(string sessionID, enumRecStopType stopType, string outputFile, long millisecond)
        {
            log.DebugFormat("OnRecStopping, {0}, {1}, {2}, {3}.", sessionID, stopType.ToString(), outputFile, millisecond);

            // stopping blocks start, pause, resume, stop and cancel until OnRecStopped or
            // OnRecError clears it.
            stopping = true;

            // The path Rec reports replaces the planned output file, so GetOutputFilePath returns
            // the reported path.
            if (curRecord != null && !string.IsNullOrEmpty(outputFile))
                curRecord.RecOptions.OutputFile = outputFile;
        }

        private static void OnRecStopped(string identify, enumRecStopType stopType, string outputFile)
        {
            log.DebugFormat("OnRecStopped, {0}, {1}, {2}.", identify, stopType.ToString(), outputFile);

            recording = false;
            paused = false;
            stopping = false;

            // curRecord is cleared only after PostRecording, so the restore step can still read
            // its ResotoreInterface flag.
            PostRecording(curRecord);

            curRecord = null;
        }

        private static void OnRecPaused(string identify, long millisecond)
        {
            log.DebugFormat("OnRecStopping, {0}, {1}.", identify, millisecond);

            paused = true;
        }

        private static void OnRecResume(string identify)
        {
            log.DebugFormat("OnRecResume, {0}.", identify);

            paused = false;
        }

        #endregion
        private static IRecord GetUnkonwRecord(string identify)
        {
            lock (recordMutexObj)
            {
                if (knownRecords.ContainsKey(identify))
                {
                    return knownRecords[identify];
                }
            }
            return null;
        }

        private static void SetTrialVersionLimit(IRecord record)
        {
            if (record == null)
                return;

            // Unrestricted copies get no watermark and keep their own stop settings.
            if (!RegisterMgr.HasTrialLimited)
            {
                record.RecOptions.WatermarkText = "";
                return;
            }

            // The duration limit is 121000 when an account is used, otherwise (3 * 60 + 1) * 1000
            // = 181000.
            int max = 121000;

            if (!Account.UseAccount)
                max =  (3 * 60 + 1) * 1000;

            record.RecOptions.WatermarkText = App.Name + " - " + Lang.Get("this_is_trial");
            // Any stop type other than Duration, or a longer duration, is replaced by a Duration
            // stop at max. For example, a Duration of 60000 is kept, while 300000 becomes max.
            if (record.RecOptions.StopType != enumRecStopType.Duration || record.RecOptions.StopForDuration > max)
            {
                record.RecOptions.StopType = enumRecStopType.Duration;
                record.RecOptions.StopForDuration = max;
            }
        }
    }
}
