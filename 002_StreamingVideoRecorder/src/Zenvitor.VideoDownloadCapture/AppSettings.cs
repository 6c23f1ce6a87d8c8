using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Audio;
using Zenvitor.VideoDownloadCapture.Download;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
    internal static class AppSettings
    {
        #region General

        /// <summary>
        /// Gets the AppType.
        /// </summary>
        public static string AppType
        {
            get { return appType; }
            private set { appType = value; }
        }

        static string appType = "";

        /// <summary>
        /// Gets or sets Language.
        /// </summary>
        public static string Language
        {
            get { return language; }
            set { CheckAndSetValue(ref language, value, "Language"); }
        }

        static string language = "";

        /// <summary>
        /// Gets or sets ConfirmOnClose.
        /// </summary>
        public static bool ConfirmOnClose
        {
            get { return confirmOnClose; }
            set { CheckAndSetValue(ref confirmOnClose, value, "ConfirmOnClose"); }
        }

        static bool confirmOnClose = true;

        /// <summary>
        /// Gets or sets CloseToTray.
        /// </summary>
        public static bool CloseToTray
        {
            get { return closeToTray; }
            set { CheckAndSetValue(ref closeToTray, value, "CloseToTray"); }
        }

        static bool closeToTray = false;

        #endregion

        #region Display

        /// <summary>
        /// Gets or sets UseSystemFont.
        /// </summary>
        public static bool UseSystemFont
        {
            get { return useSystemFont; }
            private set { CheckAndSetValue(ref useSystemFont, value, "UseSystemFont"); }
        }

        static bool useSystemFont = false;

        #endregion

        #region Download

        /// <summary>
        /// Gets or sets a value indicating whether prompt download dialog when video detected.
        /// </summary>
        public static bool DownloadPromptOnDetected
        {
            get { return downloadPromptOnDetected; }
            set { CheckAndSetValue(ref downloadPromptOnDetected, value, "DownloadPromptOnDetected"); }
        }

        static bool downloadPromptOnDetected = true;

        /// <summary>
        /// Gets or sets a value indicating whether prompt download dialog when task added.
        /// </summary>
        public static bool DownloadPromptOnAdded
        {
            get { return downloadPromptOnAdded; }
            set { CheckAndSetValue(ref downloadPromptOnAdded, value, "DownloadPromptOnAdded"); }
        }

        static bool downloadPromptOnAdded = true;

        /// <summary>
        /// Gets or sets the output directory of downloaded videos.
        /// </summary>
        public static string DownloadOutputDir
        {
            get { return downloadOutputDir; }
            set { CheckAndSetValue(ref downloadOutputDir, value, "DownloadOutputDir"); }
        }

        static string downloadOutputDir = "";

        /// <summary>
        /// Gets or sets a value indicating whether confirm when users try to stop a task.
        /// </summary>
        public static bool DownloadConfirmOnStop
        {
            get { return downloadConfirmOnStop; }
            set { CheckAndSetValue(ref downloadConfirmOnStop, value, "DownloadConfirmOnStop"); }
        }

        static bool downloadConfirmOnStop = true;

        /// <summary>
        /// Gets or sets a value indicating whether confirm when users try to delete a finished task.
        /// </summary>
        public static bool DownloadConfirmOnDelete
        {
            get { return downloadConfirmOnDelete; }
            set { CheckAndSetValue(ref downloadConfirmOnDelete, value, "DownloadConfirmOnDelete"); }
        }

        static bool downloadConfirmOnDelete = true;

        /// <summary>
        /// Gets or sets a value indicating whether start download operation imaediately.
        /// </summary>
        public static bool DownloadImmediately
        {
            get { return downloadImmediately; }
            set { CheckAndSetValue(ref downloadImmediately, value, "DownloadImmediately"); }
        }

        static bool downloadImmediately = true;

        /// <summary>
        /// Gets or sets a value indicating whether start video capture immediately after a download.
        /// </summary>
        public static bool DownloadStartCapture
        {
            get { return downloadStartCapture; }
            set { CheckAndSetValue(ref downloadStartCapture, value, "DownloadStartCapture"); }
        }

        static bool downloadStartCapture = false;

        /// <summary>
        /// Gets or sets a value indicating whether enable advanced capture operation.
        /// </summary>
        public static bool DownloadAdvancedCaptureEnabled
        {
            get { return downloadAdvancedCaptureEnabled; }
            set { CheckAndSetValue(ref downloadAdvancedCaptureEnabled, value, "DownloadAdvancedCaptureEnabled"); }
        }

        static bool downloadAdvancedCaptureEnabled = false;

        /// <summary>
        /// Gets or sets a value indicating whether filter by download file size.
        /// </summary>
        public static bool DownloadSizeFilterEnabled
        {
            get { return downloadSizeFilterEnabled; }
            set { CheckAndSetValue(ref downloadSizeFilterEnabled, value, "DownloadSizeFilterEnabled"); }
        }

        static bool downloadSizeFilterEnabled = true;

        /// <summary>
        /// Gets or sets the download file size limit.
        /// </summary>
        public static int DownloadSizeFilter
        {
            get { return downloadSizeFilter; }
            set { CheckAndSetValue(ref downloadSizeFilter, value, "DownloadSizeFilter"); }
        }

        static int downloadSizeFilter = 500;

        /// <summary>
        /// Gets or sets the concurrent download task number.
        /// </summary>
        public static int DownloadTaskConcurrency
        {
            get { return downloadTaskConcurrency; }
            set { CheckAndSetValue(ref downloadTaskConcurrency, value, "DownloadTaskConcurrency"); }
        }

        static int downloadTaskConcurrency = 0;

        /// <summary>
        /// Gets or sets the video quality setting when downloading.
        /// </summary>
        public static int DownloadVideoQuality
        {
            get { return downloadVideoQuality; }
            set { CheckAndSetValue(ref downloadVideoQuality, value, "DownloadVideoQuality"); }
        }

        static int downloadVideoQuality = 2;

        /// <summary>
        /// Gets a value indicating whether filter by file extension.
        /// </summary>
        public static bool DownloadExtensionFilterEnabled
        {
            get { return downloadExtensionFilterEnabled; }
            set { CheckAndSetValue(ref downloadExtensionFilterEnabled, value, "DownloadExtensionFilterEnabled"); }
        }

        static bool downloadExtensionFilterEnabled = true;

        /// <summary>
        /// Gets the skip extensions, split by ','.
        /// </summary>
        public static string DownloadExtensionFilter
        {
            get { return downloadExtensionFilter; }
            set { CheckAndSetValue(ref downloadExtensionFilter, value, "DownloadExtensionFilter"); }
        }

        static string downloadExtensionFilter = "";
        readonly static string DefaultExtensionFilters = "swf, f4f, ts";

        /// <summary>
        /// Gets or sets the output type of downloded files.
        /// </summary>
        public static int DownloadOutputType
        {
            get { return downloadOutputType; }
            set { CheckAndSetValue(ref downloadOutputType, value, "DownloadOutputType"); }
        }

        static int downloadOutputType = 0;

        /// <summary>
        /// Gets or sets finish task.
        /// </summary>
        public static int DownloadFinishTask
        {
            get { return downloadFinishTask; }
            set { CheckAndSetValue(ref downloadFinishTask, value, "DownloadFinishTask"); }
        }

        static int downloadFinishTask = 0;

        /// <summary>
        /// Gets or sets a value indicating whether show dialog ask to close the application when tasks have been finished.
        /// </summary>
        public static bool DownloadShowFinishTaskTip
        {
            get { return downloadShowFinishTaskTip; }
            set { CheckAndSetValue(ref downloadShowFinishTaskTip, value, "DownloadShowFinishTaskTip"); }
        }

        static bool downloadShowFinishTaskTip = true;

        /// <summary>
        /// Gets or sets the output video format.
        /// </summary>
        public static string DownloadVideoFormat
        {
            get { return downloadVideoFormat; }
            set { CheckAndSetValue(ref downloadVideoFormat, value, "DownloadVideoFormat"); }
        }

        static string downloadVideoFormat = "MP4";

        /// <summary>
        /// Gets or sets the output audio format.
        /// </summary>
        public static string DownloadAudioFormat
        {
            get { return downloadAudioFormat; }
            set { CheckAndSetValue(ref downloadAudioFormat, value, "DownloadAudioFormat"); }
        }

        static string downloadAudioFormat = "MP3";

        /// <summary>
        /// Gets a value indicating whether enable default brower video detection.
        /// </summary>
        public static bool DownloadDefaultBrowerDetect
        {
            get { return downloadDefaultBrowerDetect; }
            set { CheckAndSetValue(ref downloadDefaultBrowerDetect, value, "DownloadDefaultBrowerDetect"); }
        }

        static bool downloadDefaultBrowerDetect = false;

        #endregion

        #region Hotkey

        /// <summary>
        /// Gets or sets a value indicating whether hotkey enabled.
        /// </summary>
        public static bool HotkeyEnabled
        {
            get { return hotkeyEnabled; }
            set { CheckAndSetValue(ref hotkeyEnabled, value, "HotkeyEnabled"); }
        }

        static bool hotkeyEnabled = true;

        /// <summary>
        /// Gets or sets a value indicating whether show hotkey conflict tip when try to register a conflict hotkey.
        /// </summary>
        public static bool HotkeyShowErrorTip
        {
            get { return showHotkeyErrorTip; }
            set { CheckAndSetValue(ref showHotkeyErrorTip, value, "ShowHotkeyErrorTip"); }
        }

        static bool showHotkeyErrorTip = true;

        /// <summary>
        /// Gets or sets RecordStart hotkey.
        /// </summary>
        public static string HotkeyRecStart
        {
            get { return hotkeyRecStart; }
            set { CheckAndSetValue(ref hotkeyRecStart, value, "HotkeyRecStart"); }
        }

        readonly static string DefaulthotkeyRecStart = "Ctrl+F6";
        static string hotkeyRecStart = DefaulthotkeyRecStart;

        /// <summary>
        /// Gets or sets HotkeyRecStop hotkey.
        /// </summary>
        public static string HotkeyRecStop
        {
            get { return hotkeyRecStop; }
            set { CheckAndSetValue(ref hotkeyRecStop, value, "HotkeyRecStop"); }
        }

        readonly static string DefaulthotkeyRecStop = "Ctrl+F10";
        static string hotkeyRecStop = DefaulthotkeyRecStop;

        /// <summary>
        /// Gets or sets HotkeyRecPauseResume hotkey.
        /// </summary>
        public static string HotkeyRecPauseResume
        {
            get { return hotkeyRecPauseResume; }
            set { CheckAndSetValue(ref hotkeyRecPauseResume, value, "HotkeyRecPauseResume"); }
        }

        readonly static string DefaulthotkeyRecPauseResume = "Ctrl+F7";
        static string hotkeyRecPauseResume = DefaulthotkeyRecPauseResume;

        /// <summary>
        /// Gets or sets HotkeyRecToolbarShowHide hotkey.
        /// </summary>
        public static string HotkeyRecToolbarShowHide
        {
            get { return hotkeyRecToolbarShowHide; }
            set { CheckAndSetValue(ref hotkeyRecToolbarShowHide, value, "HotkeyRecToolbarShowHide"); }
        }

        readonly static string DefaulthotkeyRecToolbarShowHide = "Ctrl+Alt+E";
        static string hotkeyRecToolbarShowHide = DefaulthotkeyRecToolbarShowHide;

        #endregion

        #region Convert

        /// <summary>
        /// Gets or sets the output directory of converted videos.
        /// </summary>
        public static string ConvertOutputDir
        {
            get { return convertOutputDir; }
            set { CheckAndSetValue(ref convertOutputDir, value, "ConvertOutputDir"); }
        }

        static string convertOutputDir = "";

        /// <summary>
        /// Gets or sets the output directory of snapshots.
        /// </summary>
        public static string ConvertSnapshotsDir
        {
            get { return convertSnapshotsDir; }
            set { CheckAndSetValue(ref convertSnapshotsDir, value, "ConvertSnapshotsDir"); }
        }

        static string convertSnapshotsDir = "";

        /// <summary>
        /// Gets or sets a value indicating whether confirm when users try to stop a task.
        /// </summary>
        public static bool ConvertConfirmOnStop
        {
            get { return convertConfirmOnStop; }
            set { CheckAndSetValue(ref convertConfirmOnStop, value, "ConvertConfirmOnStop"); }
        }

        static bool convertConfirmOnStop = true;

        /// <summary>
        /// Gets or sets a value indicating whether confirm when users try to delete a finished task.
        /// </summary>
        public static bool ConvertConfirmOnDelete
        {
            get { return convertConfirmOnDelete; }
            set { CheckAndSetValue(ref convertConfirmOnDelete, value, "ConvertConfirmOnDelete"); }
        }

        static bool convertConfirmOnDelete = true;

        /// <summary>
        /// Gets or sets a value indicating whether prompt dialog when task have been converted.
        /// </summary>
        public static bool ConvertPromptOnComplete
        {
            get { return convertPromptOnComplete; }
            set { CheckAndSetValue(ref convertPromptOnComplete, value, "ConvertPromptOnComplete"); }
        }

        static bool convertPromptOnComplete = true;

        /// <summary>
        /// Gets or sets a value indicating whether open the directory of converted file when task have been converted.
        /// </summary>
        public static bool ConvertOpenOnComplete
        {
            get { return convertOpenOnComplete; }
            set { CheckAndSetValue(ref convertOpenOnComplete, value, "ConvertOpenOnComplete"); }
        }

        static bool convertOpenOnComplete = true;

        /// <summary>
        /// Gets or sets a value indicating whether use limited processors.
        /// </summary>
        public static bool ConvertUseProcessorsEnabled
        {
            get { return convertUseProcessorsEnabled; }
            set { CheckAndSetValue(ref convertUseProcessorsEnabled, value, "ConvertUseProcessorsEnabled"); }
        }

        static bool convertUseProcessorsEnabled = true;

        /// <summary>
        /// Gets or sets the processor number that allow to use when convert.
        /// </summary>
        public static float ConvertUseProcessors
        {
            get { return convertUseProcessors; }
            set { CheckAndSetValue(ref convertUseProcessors, value, "ConvertUseProcessors"); }
        }

        static float convertUseProcessors = 1;

        /// <summary>
        /// Gets or sets the current profile.
        /// </summary>
        public static string ConvertCurrentProfile
        {
            get { return convertCurrentProfile; }
            set { CheckAndSetValue(ref convertCurrentProfile, value, "ConvertCurrentProfile"); }
        }

        static string convertCurrentProfile = "";

        /// <summary>
        /// Gets or sets the output format.
        /// </summary>
        public static string AudioEditorOutputFormat
        {
            get { return audioEditorOutputFormat; }
            set { CheckAndSetValue(ref audioEditorOutputFormat, value, "AudioEditorOutputFormat"); }
        }

        static string audioEditorOutputFormat = "";

        /// <summary>
        /// Gets or sets the output directory of converted audios.
        /// </summary>
        public static string AudioEditorOutputDir
        {
            get { return audioEditorOutputDir; }
            set { CheckAndSetValue(ref audioEditorOutputDir, value, "AudioEditorOutputDir"); }
        }

        static string audioEditorOutputDir = "";

        /// <summary>
        /// Gets or sets the output quality.
        /// </summary>
        public static string AudioEditorOutputQuality
        {
            get { return audioEditorOutputQuality; }
            set { CheckAndSetValue(ref audioEditorOutputQuality, value, "AudioEditorOutputQuality"); }
        }

        static string audioEditorOutputQuality = "";


        /// <summary>
        /// Gets or sets a value indicating whether should ask for a file name when export.
        /// </summary>
        public static bool AudioEditorExportAskFileName
        {
            get { return audioEditorExportAskFileName; }
            set { CheckAndSetValue(ref audioEditorExportAskFileName, value, "AudioEditorExportAskFileName"); }
        }

        static bool audioEditorExportAskFileName = false;

        #endregion

        public static IntPtr GetMainWindowHandle()
        {
            Ini.IniFilePath = ConfigFile;
            return (IntPtr)Ini.Get("Main", "MainWindowHandle", 0);
        }

        public static void SaveMainWindowHandle(int mainWindowHandle)
        {
            Ini.Write("Main", "MainWindowHandle", mainWindowHandle);
        }

        public static void Load()
        {
            Ini.IniFilePath = ConfigFile;

            // General
            AppType = Ini.Get("Main", "Type", "");
            Language = Ini.Get("Main", "Language", "English");
            ConfirmOnClose = Ini.Get("Main", "ConfirmOnClose", true);
            CloseToTray = Ini.Get("Main", "CloseToTray", true);

            // Display
            UseSystemFont = Ini.Get("Main", "UseSystemFont", false);

            // Download
            DownloadPromptOnDetected = Ini.Get("Download", "PromptOnDetected", true);
            DownloadPromptOnAdded = Ini.Get("Download", "PromptOnAdded", true);
            DownloadOutputDir = Ini.Get("Download", "OutputDir", DownloadEnv.DefaultOutputDirectory);
            DownloadConfirmOnStop = Ini.Get("Download", "ConfirmOnStop", true);
            DownloadConfirmOnDelete = Ini.Get("Download", "ConfirmOnDelete", true);
            DownloadImmediately = Ini.Get("Download", "Immediately", true);
            DownloadStartCapture = Ini.Get("Download", "StartCapture", false);
            DownloadAdvancedCaptureEnabled = Ini.Get("Download", "AdvancedCaptureEnabled", false);
            DownloadSizeFilterEnabled = Ini.Get("Download", "SizeFilterEnabled", false);
            DownloadSizeFilter = Ini.Get("Download", "SizeFilter", 500);
            DownloadTaskConcurrency = Ini.Get("Download", "TaskConcurrency", 4);
            DownloadVideoQuality = Ini.Get("Download", "VideoQuality", 2);
            DownloadExtensionFilterEnabled = Ini.Get("Download", "ExtensionFilterEnabled", true);
            DownloadExtensionFilter = Ini.Get("Download", "ExtensionFilter", DefaultExtensionFilters);
            DownloadOutputType = Ini.Get("Download", "OutputType", 0);
            DownloadShowFinishTaskTip = Ini.Get("Download", "ShowFinishTaskTip", true);
            DownloadVideoFormat = Ini.Get("Download", "VideoFormat", "MP4");
            DownloadAudioFormat = Ini.Get("Download", "AudioFormat", "MP3");
            DownloadDefaultBrowerDetect = Ini.Get("Download", "DefaultBrowerDetect", false);

            // Hotkey
            HotkeyEnabled = Ini.Get("Hotkey", "Enabled", true);
            HotkeyShowErrorTip = Ini.Get("Hotkey", "ShowErrorTip", true);
            HotkeyRecStart = Ini.Get("Hotkey", "RecStart", DefaulthotkeyRecStart);
            HotkeyRecStop = Ini.Get("Hotkey", "RecStop", DefaulthotkeyRecStop);
            HotkeyRecPauseResume = Ini.Get("Hotkey", "RecPauseResume", DefaulthotkeyRecPauseResume);
            HotkeyRecToolbarShowHide = Ini.Get("Hotkey", "RecToolbarShowHide", DefaulthotkeyRecToolbarShowHide);

            // Convert
            string defaultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Application.CompanyName, Application.ProductName);
            ConvertOutputDir = Ini.Get("Convert", "OutputDir", Path.Combine(defaultPath, "Convert"));
            if (!Directory.Exists(ConvertOutputDir))
            {
                try { Directory.CreateDirectory(ConvertOutputDir); }
                catch { }
            }
            ConvertSnapshotsDir = Ini.Get("Convert", "SnapshotsDir", Path.Combine(defaultPath, "Snapshots"));
            if (!Directory.Exists(ConvertSnapshotsDir))
            {
                try { Directory.CreateDirectory(ConvertSnapshotsDir); }
                catch { }
            }
            ConvertConfirmOnStop = Ini.Get("Convert", "ConfirmOnStop", true);
            ConvertConfirmOnDelete = Ini.Get("Convert", "ConfirmOnDelete", true);
            ConvertPromptOnComplete = Ini.Get("Convert", "PromptOnComplete", true);
            ConvertOpenOnComplete = Ini.Get("Convert", "OpenOnComplete", true);
            ConvertUseProcessorsEnabled = Ini.Get("Convert", "UseProcessorsEnabled", true);
            ConvertUseProcessors = Ini.Get("Convert", "UseProcessors", 1f);
            ConvertCurrentProfile = Ini.Get("Convert", "CurrentProfile", "");

            // AudioEditor
            AudioEditorOutputFormat = Ini.Get("AudioEditor", "OutputFormat", "MP3");
            AudioEditorOutputDir = Ini.Get("AudioEditor", "OutputDir", AudioEditorEnv.DefaultOutputDirectory);
            AudioEditorOutputQuality = Ini.Get("AudioEditor", "OutputQuality", "Standard");
            AudioEditorExportAskFileName = Ini.Get("AudioEditor", "ExportAskFileName", true);
        }

        public static void Save()
        {
            Ini.IniFilePath = ConfigFile;

            // General
            Ini.Write("Main", "Language", Language);
            Ini.Write("Main", "ConfirmOnClose", ConfirmOnClose);
            Ini.Write("Main", "CloseToTray", CloseToTray);

            // Display
            Ini.Write("Main", "UseSystemFont", UseSystemFont);

            // Download
            Ini.Write("Download", "PromptOnDetected", DownloadPromptOnDetected);
            Ini.Write("Download", "PromptOnAdded", DownloadPromptOnAdded);
            Ini.Write("Download", "OutputDir", DownloadOutputDir);
            Ini.Write("Download", "ConfirmOnStop", DownloadConfirmOnStop);
            Ini.Write("Download", "ConfirmOnDelete", DownloadConfirmOnDelete);
            Ini.Write("Download", "Immediately", DownloadImmediately);
            Ini.Write("Download", "StartCapture", DownloadStartCapture);
            Ini.Write("Download", "AdvancedCaptureEnabled", DownloadAdvancedCaptureEnabled);
            Ini.Write("Download", "SizeFilterEnabled", DownloadSizeFilterEnabled);
            Ini.Write("Download", "SizeFilter", DownloadSizeFilter);
            Ini.Write("Download", "TaskConcurrency", DownloadTaskConcurrency);
            Ini.Write("Download", "VideoQuality", DownloadVideoQuality);
            Ini.Write("Download", "ExtensionFilterEnabled", DownloadExtensionFilterEnabled);
            Ini.Write("Download", "ExtensionFilter", DownloadExtensionFilter);
            Ini.Write("Download", "OutputType", DownloadOutputType);
            Ini.Write("Download", "ShowFinishTaskTip", DownloadShowFinishTaskTip);
            Ini.Write("Download", "VideoFormat", DownloadVideoFormat);
            Ini.Write("Download", "AudioFormat", DownloadAudioFormat);
            Ini.Write("Download", "DefaultBrowerDetect", DownloadDefaultBrowerDetect);

            // Hotkey
            Ini.Write("Hotkey", "Enabled", HotkeyEnabled);
            Ini.Write("Hotkey", "ShowErrorTip", HotkeyShowErrorTip);
            Ini.Write("Hotkey", "RecStart", HotkeyRecStart);
            Ini.Write("Hotkey", "RecStop", HotkeyRecStop);
            Ini.Write("Hotkey", "RecPauseResume", HotkeyRecPauseResume);
            Ini.Write("Hotkey", "RecToolbarShowHide", HotkeyRecToolbarShowHide);

            // Convert
            Ini.Write("Convert", "OutputDir", ConvertOutputDir);
            Ini.Write("Convert", "SnapshotsDir", ConvertSnapshotsDir);
            Ini.Write("Convert", "ConfirmOnStop", ConvertConfirmOnStop);
            Ini.Write("Convert", "ConfirmOnDelete", ConvertConfirmOnDelete);
            Ini.Write("Convert", "PromptOnComplete", ConvertPromptOnComplete);
            Ini.Write("Convert", "OpenOnComplete", ConvertOpenOnComplete);
            Ini.Write("Convert", "UseProcessorsEnabled", ConvertUseProcessorsEnabled);
            Ini.Write("Convert", "UseProcessors", ConvertUseProcessors);
            Ini.Write("Convert", "CurrentProfile", ConvertCurrentProfile);

            Ini.Write("AudioEditor", "OutputFormat", AudioEditorOutputFormat);
            Ini.Write("AudioEditor", "OutputDir", AudioEditorOutputDir);
            Ini.Write("AudioEditor", "OutputQuality", AudioEditorOutputQuality);
            Ini.Write("AudioEditor", "ExportAskFileName", AudioEditorExportAskFileName);
        }

        #region Common

        public static event PropertyChangedEventHandler PropertyChanged = delegate { };
        public readonly static string UserAppDataPath = Config.UserAppDataPath;
        public readonly static string ProgramDataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Path.Combine(Application.CompanyName, Application.ProductName));
        static readonly string ConfigFile = Path.Combine(UserAppDataPath, "Config.ini");

        static void CheckAndSetValue<T>(ref T field, T value, string propertyName) where T : IEquatable<T>
        {
            if (!field.Equals(value))
            {
                field = value;
                PropertyChanged(null, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
