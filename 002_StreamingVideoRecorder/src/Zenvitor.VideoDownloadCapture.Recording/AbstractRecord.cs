/*
 * Base class for the recording modes. It keeps a per-instance option set, fills it from defaults
 * and from RecordEnv and RecorderConfig, and hands it to the shared Rec recorder. Each shown
 * subclass's DoRecording calls UpdateSelfRecOptions first and then CheckStatusBeforeDoRecording.
 * It then adjusts any mode-specific options and calls StartRecording. StartRecording logs the
 * options, copies them into the static Rec.Options in SetRealRecOptions, and starts on the chosen
 * screen in full-screen mode or with no argument otherwise. Toolbar and interface flags are off
 * here and are overridden by modes that show their own windows.
 */
using System;
using Zenvitor.Utils.Record;
using System.Windows.Forms;
using Zenvitor.Utils.ScreenRecorder;
using System.Drawing;
using log4net;

namespace Zenvitor.VideoDownloadCapture.Recording
{
    abstract class AbstractRecord : IRecord
    {
        // 录制参数
        private Rec.Option recOptions = new Rec.Option();
        public Rec.Option RecOptions
        {
            get { return recOptions; }
        }

        /// <summary>
        /// Implemented by each mode to prepare its options and windows and start capture; returns
        /// false when a precondition or the start itself fails.
        /// </summary>
        public abstract bool DoRecording();

        /// <summary>
        /// 录制的文档格式，如WMV等
        /// </summary>
        public string FileFormat
        {
            get;
            set;
        }

        /// <summary>
        /// 录制的设备名
        /// </summary>
        public string ScreenDevice
        {
            get;
            set;
        }

        /// <summary>
        /// 是否显示工具条
        /// </summary>
        public bool HasToolbar
        {
            get;
            set;
        }

        /// <summary>
        /// Overridden by modes that own a toolbar window; the base creates none, so it reports
        /// false, and the interface and reminder flags below likewise default to false.
        /// </summary>
        public virtual bool ToolbarVisible
        {
            get { return false; }
        }

        /// <summary>
        /// 是否与程序界面相交
        /// 一般进行相交的判断后，如果选定的录制区域与程序界面相交时隐藏程序界面
        /// </summary>
        public virtual bool IntersectInterface
        {
            get { return false; }
        }

        /// <summary>
        /// 是否需要展示和隐藏录制提示
        /// </summary>
        public virtual bool NeedShowHotkeyReminder
        {
            get { return false; }
        }

        /// <summary>
        /// 是否在后台录制
        /// </summary>
        public bool RunInBackground
        {
            get;
            set;
        }

        /// <summary>
        /// 录制结束后是否还原界面
        /// 如果还原界面，录制结束后将恢复程序界面
        /// </summary>
        public bool ResotoreInterface
        {
            get;
            set;
        }

        /// <summary>
        /// 展示或者隐藏工具条
        /// </summary>
        public virtual void ShowToolbar(bool show)
        {
        }

        /// <summary>
        /// Created for the runtime type in the constructor, so entries written by a subclass are
        /// logged under that subclass's name.
        /// </summary>
        protected ILog log;

        /// <summary>
        /// Runs before a subclass constructor body, so subclasses set RecordType and may override
        /// HasToolbar or ResotoreInterface after these defaults.
        /// </summary>
        public AbstractRecord()
        {
            log = LogManager.GetLogger(GetType());
            SetSelfDefaultRecOptions();

            // 默认无工具条
            HasToolbar = false;

            // 默认不是后台录制
            RunInBackground = false;

            // 默认不恢复界面
            ResotoreInterface = false;
        }

        /// <summary>
        /// 设置默认参数
        /// </summary>
        protected void SetSelfDefaultRecOptions()
        {
            // An empty output path and an empty rectangle must be filled in before starting;
            // AroundMouseRecord refuses a rectangle with zero width or height.
            RecOptions.OutputFile = "";
            RecOptions.RecordRect = Rectangle.Empty;
            RecOptions.WatermarkText = "";
            RecOptions.StopType = enumRecStopType.Manual;
            // Audio feedback starts off with no display box; the full-screen and audio modes
            // switch it to Bands and point it at their own form's control after
            // UpdateSelfRecOptions.
            RecOptions.AudioFeedbackDisplayBox = null;
            RecOptions.AudioFeedbackType = enumAudioFeedback.Disabled;
            RecOptions.AudioFeedbackPeaksColor = Color.FromArgb(255, 172, 91);
            RecOptions.AudioFeedbackBandsColor = ResMgr.Table.MainThemeColor;
        }

        /// <summary>
        /// 更新录制参数
        /// </summary>
        protected void UpdateSelfRecOptions()
        {
            // Re-reads environment and config on every DoRecording, so settings changed between
            // recordings take effect; the audio feedback fields are not touched here, which lets
            // subclasses set them afterwards.
            RecOptions.AudioMicrophoneDevice = RecordEnv.UsingMicrophoneDevice;
            RecOptions.AudioSystemDevice = RecordEnv.UsingSystemSoundDevice;

            // 如果是GIF录制需要关掉声音
            RecOptions.AudioInput = FileFormat == "GIF" ? enumAudioInput.None : RecordEnv.UsingAudioInput;

            RecOptions.AudioQuality = RecordEnv.UsingAudioQuality;

            // 鼠标相关
            RecOptions.MouseOptions.Enable = RecorderConfig.RecIncludeMouse;
            RecOptions.MouseOptions.AnimateMouseButtons = RecorderConfig.RecAnimateButtonEnabled;
            RecOptions.MouseOptions.AnimateMouseClicks = RecorderConfig.RecAnimateClickEnabled;
            RecOptions.MouseOptions.AnimationDuration = RecorderConfig.RecAnimateDuration;
            RecOptions.MouseOptions.LeftClickAnimationColor = RecorderConfig.RecAnimateLeftColor;
            RecOptions.MouseOptions.MouseHotSpotColor = RecorderConfig.RecHotspotColor;
            RecOptions.MouseOptions.MouseSpotRadius = RecorderConfig.RecHotspotSize;
            RecOptions.MouseOptions.RightClickAnimationColor = RecorderConfig.RecAnimateRightColor;
            RecOptions.MouseOptions.ShowMouseHotSpot = RecorderConfig.RecHotspotEnabled;

            // 高级选项
            RecOptions.HideScreenSaver = RecorderConfig.RecDisableScreenSaver;
            RecOptions.HideDesktop = RecorderConfig.RecHideDesktopIcons;
            RecOptions.HideTaskBar = RecorderConfig.RecHideSystemTaskbar;
            RecOptions.PlaySoundTip = RecorderConfig.RecBeepOnStartStop;
            RecOptions.DeleteTempFiles = RecorderConfig.RecDeleteTempFile;
            // GetTempDir may rewrite RecorderConfig.OutputTempDir as a side effect.
            RecOptions.TempDir = GetTempDir();
            // Must be assigned before the next two lines, because GetVideoCodec and
            // GetVideoPriority both branch on EnableCompatibleMode.
            RecOptions.EnableCompatibleMode = RecorderConfig.RecCompatibleMode;
            // GetVideoCodec may fill in FileFormat from the output path; the GIF check above has
            // already read FileFormat by then.
            RecOptions.VideoCodec = GetVideoCodec();
            RecOptions.Priority = GetVideoPriority();
            RecOptions.VideoBitrate = RecorderConfig.RecVideoBitrate;
            // Priority is assigned on the line above and read here: with Quality the frame rate is
            // raised to at least 24, so a configured 15 becomes 24 while 30 stays 30; other
            // priorities keep the configured value.
            RecOptions.VideoFramerate = RecOptions.Priority == enumPriority.Quality && 
                                        RecorderConfig.RecVideoFrameRate < 24f ? 
                                        24f : RecorderConfig.RecVideoFrameRate;
            RecOptions.CaptureBlt = RecorderConfig.RecCaptureBlt;
        }

        /// <summary>
        /// 开始录制
        /// </summary>
        protected bool StartRecording()
        {
            try
            {
                // Details are logged from this instance's options before they are copied into
                // Rec.Options.
                log.Info("Record starting...");
                LogRecDetails();

                SetRealRecOptions();
                enumErrorCode err;
                // Full-screen recording is given a target screen resolved from ScreenDevice; other
                // types start with no argument and rely on the copied options.
                if (RecOptions.RecordType == enumRecType.FullScreen)
                {
                    err = Rec.Start(GetChosenScreen());
                }
                else
                {
                    err = Rec.Start();
                }

                // Only Succeed counts as started; any other code is logged and falls through to
                // return false, as does any exception.
                if (err == enumErrorCode.Succeed)
                {
                    return true;
                }
                log.ErrorFormat("Error in starting recording, error {0}.", err.ToString());
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to start recording, error: {0}", ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 开始录制前判断一下状态是否合乎条件
        /// </summary>
        /// <returns></returns>
        protected bool CheckStatusBeforeDoRecording()
        {
            // Recording may begin only when the status is Normal or RecClosed; any other status is
            // logged and refused.
            if (Rec.Status == enumRecStatus.Normal || Rec.Status == enumRecStatus.RecClosed)
            {
                return true;
            }

            log.ErrorFormat("CheckStatusBeforeDoRecording failed, current status is {0}.", Rec.Status.ToString());
            return false;
        }

        /// <summary>
        /// 获得选择的屏幕
        /// </summary>
        /// <returns></returns>
        protected Screen GetChosenScreen()
        {
            // A null or empty device name selects the primary screen, and an unknown name is
            // logged and falls back to it, so the caller gets either the named screen or the
            // primary one.
            if (string.IsNullOrEmpty(ScreenDevice))
            {
                return Screen.PrimaryScreen;
            }

            var chosenScreen = ScreenHelper.GetScreenByDeviceName(ScreenDevice);
            if (chosenScreen == null)
            {
                log.WarnFormat("Screen device {0} not found, using primary screen.", ScreenDevice);
                return Screen.PrimaryScreen;
            }

            return chosenScreen;
        }

        /// <summary>
        /// 隐藏移动窗口的四角
        /// </summary>
        public virtual void HideMovingGripper()
        {
        }

        /// <summary>
        /// 正式设置RecOptions
        /// </summary>
        private void SetRealRecOptions()
        {
            // Copies field by field from this instance's options into the shared static
            // Rec.Options before Rec.Start is called; a field added to the options reaches the
            // recorder only if it is also copied here.
            Rec.Options.AudioFeedbackBandsColor = RecOptions.AudioFeedbackBandsColor;
            Rec.Options.AudioFeedbackDisplayBox = RecOptions.AudioFeedbackDisplayBox;
            Rec.Options.AudioFeedbackBandsCount = RecOptions.AudioFeedbackBandsCount;
            Rec.Options.AudioFeedbackPeaksColor = RecOptions.AudioFeedbackPeaksColor;
            Rec.Options.AudioFeedbackType = RecOptions.AudioFeedbackType;
            Rec.Options.AudioFormat = RecOptions.AudioFormat;
            Rec.Options.AudioInput = RecOptions.AudioInput;
            Rec.Options.AudioMicrophoneDevice = RecOptions.AudioMicrophoneDevice;
            Rec.Options.AudioQuality = RecOptions.AudioQuality;
            Rec.Options.AudioEnableSkipSilence = RecOptions.AudioEnableSkipSilence;
            Rec.Options.AudioFeedbackZoomPerc = RecOptions.AudioFeedbackZoomPerc;
            Rec.Options.AudioSystemDevice = RecOptions.AudioSystemDevice;
            Rec.Options.IsRunning = RecOptions.IsRunning;

            Rec.Options.MouseOptions.Enable = RecOptions.MouseOptions.Enable;
            Rec.Options.MouseOptions.AnimateMouseButtons = RecOptions.MouseOptions.AnimateMouseButtons;
            Rec.Options.MouseOptions.AnimateMouseClicks = RecOptions.MouseOptions.AnimateMouseClicks;
            Rec.Options.MouseOptions.AnimationDuration = RecOptions.MouseOptions.AnimationDuration;
            Rec.Options.MouseOptions.LeftClickAnimationColor = RecOptions.MouseOptions.LeftClickAnimationColor;
            Rec.Options.MouseOptions.MouseHotSpotColor = RecOptions.MouseOptions.MouseHotSpotColor;
            Rec.Options.MouseOptions.MouseSpotRadius = RecOptions.MouseOptions.MouseSpotRadius;
            Rec.Options.MouseOptions.RightClickAnimationColor = RecOptions.MouseOptions.RightClickAnimationColor;
            Rec.Options.MouseOptions.ShowMouseHotSpot = RecOptions.MouseOptions.ShowMouseHotSpot;

            Rec.Options.HideScreenSaver = RecOptions.HideScreenSaver;
            Rec.Options.HideDesktop = RecOptions.HideDesktop;
            Rec.Options.HideTaskBar = RecOptions.HideTaskBar;
            Rec.Options.PlaySoundTip = RecOptions.PlaySoundTip;

            Rec.Options.OutputFile = RecOptions.OutputFile;
            Rec.Options.RecordRect = RecOptions.RecordRect;
            Rec.Options.RecordType = RecOptions.RecordType;
            Rec.Options.VideoBitrate = RecOptions.VideoBitrate;
            Rec.Options.VideoCodec = RecOptions.VideoCodec;
            Rec.Options.VideoFramerate = RecOptions.VideoFramerate;
            Rec.Options.WebcamDevice = RecOptions.WebcamDevice;
            Rec.Options.WindowHandleToRecord = RecOptions.WindowHandleToRecord;
            Rec.Options.WatermarkText = RecOptions.WatermarkText;

            Rec.Options.StopType = RecOptions.StopType;
            Rec.Options.StopForDuration = RecOptions.StopForDuration;

            Rec.Options.EnableCompatibleMode = RecOptions.EnableCompatibleMode;

            Rec.Options.DeleteTempFiles = RecOptions.DeleteTempFiles;
            Rec.Options.TempDir = RecOptions.TempDir;
            Rec.Options.Priority = RecOptions.Priority;

            Rec.Options.CaptureBlt = RecOptions.CaptureBlt;
        }

        private string GetVideoCodec()
        {
            // Compatible mode picks a codec for the file format through CodecProcessor; otherwise
            // the codec configured in RecorderConfig is used as is.
            if (RecOptions.EnableCompatibleMode)
            {
                // 由于1129版本后会将录制文件名中进行判断获得文件格式，所以要从路径中得到文件的扩展名
                if (string.IsNullOrEmpty(FileFormat))
                {
                    // FileFormat is written back, so once derived it stays set on this instance:
                    // the uppercased extension of the output path, or WMV when the path has none.
                    string title, ext;
                    FileDirectoryProcessor.GetFileTitleAndExt(RecOptions.OutputFile, out title, out ext);
                    FileFormat = string.IsNullOrEmpty(ext) ? "WMV" : ext.ToUpper(); // 文件没有扩展名暂时默认为WMV
                }

                return CodecProcessor.GetPreferredCodec(FileFormat);
            }

            return RecorderConfig.RecVideoCodec;
        }

        private enumPriority GetVideoPriority()
        {
            // Stays Auto unless compatible mode is on and the config string is exactly Performance
            // or Quality; any other string, including other casing, leaves Auto.
            enumPriority priority = enumPriority.Auto;
            if (RecOptions.EnableCompatibleMode)
            {
                if (RecorderConfig.RecPriority == "Performance")
                {
                    priority = enumPriority.Performance;
                }
                else if (RecorderConfig.RecPriority == "Quality")
                {
                    priority = enumPriority.Quality;
                }
            }
            log.InfoFormat("Rec priority is {0}.", priority.ToString());
            return priority;
        }

        private string GetTempDir()
        {
            // An empty setting is replaced by the default, as is a path whose drive does not
            // exist; the result is stored back into RecorderConfig, so later recordings read the
            // corrected value.
            if (string.IsNullOrEmpty(RecorderConfig.OutputTempDir))
            {
                RecorderConfig.OutputTempDir = RecordEnv.DefaultTempDir;
            }
            else if (!FileDirectoryProcessor.DriveOfPathExist(RecorderConfig.OutputTempDir)) // 临时文件夹路径所在的磁盘不存在时更改
            {
                log.InfoFormat("Dirve of temp dir not exists, setting to default: {0}.", RecorderConfig.OutputTempDir);
                RecorderConfig.OutputTempDir = RecordEnv.DefaultTempDir;
            }
            return RecorderConfig.OutputTempDir;
        }

        private void LogRecDetails()
        {
            // Logs the options as they stand before SetRealRecOptions copies them, including the
            // stop duration and stop time.
            log.InfoFormat("Type: {0}; Compatible mode: {1}; Priority: {2}; Stop type: {3}; Stop duration: {4}; Stop time: {5}, Temp dir: {6}; File: {7}.",
                GetType().Name, RecOptions.EnableCompatibleMode.ToString(),
                RecOptions.Priority.ToString(), RecOptions.StopType.ToString(),
                RecOptions.StopForDuration, RecOptions.StopAtTime.ToString(),
                RecOptions.TempDir, RecOptions.OutputFile);
        }
    }
}
