using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Zenvitor.CommUtilities;

namespace Zenvitor.Net.Video
{
    internal class VideoHelper
    {
        private const string CONST_COMMON_ARGS = "--dump-single-json --youtube-skip-dash-manifest --no-playlist";

        private const string CONST_HELPER_NAME = "ZenvitorVideoHelper.dll";

        private static VideoHelper.OnNewVersionAvaliableEventHandler OnNewVersionAvaliableEvent;

        private static VideoHelper.OnDownloadingUpdateEventHandler OnDownloadingUpdateEvent;

        private static VideoHelper.OnDownloadUpdateCompleteEventHandler OnDownloadUpdateCompleteEvent;

        private static string m_commDirFile = Path.Combine(Directory.GetParent(Config.UserAppDataPath).FullName, CONST_HELPER_NAME);

        private static string m_commDirUpdateFile = m_commDirFile + ".update";

        private static object m_appDirFile = Path.Combine(Application.StartupPath, CONST_HELPER_NAME);

        private static object m_commDirFileVersion = 0;

        private static object m_appDirFileVersion = 0;

        private static bool m_isUpdateInstaller = false;

        public delegate void OnDownloadUpdateCompleteEventHandler(object sender, bool success);

        public delegate void OnDownloadingUpdateEventHandler(object sender, EasyHttp.ProgressChangedEventArgs e);

        public delegate void OnNewVersionAvaliableEventHandler(object sender, string version);

        public static event VideoHelper.OnNewVersionAvaliableEventHandler OnNewVersionAvaliable
        {
            add
            {
                VideoHelper.OnNewVersionAvaliableEventHandler onNewVersionAvaliableEventHandler = VideoHelper.OnNewVersionAvaliableEvent;
                VideoHelper.OnNewVersionAvaliableEventHandler onNewVersionAvaliableEventHandler2;
                do
                {
                    onNewVersionAvaliableEventHandler2 = onNewVersionAvaliableEventHandler;
                    VideoHelper.OnNewVersionAvaliableEventHandler value2 = (VideoHelper.OnNewVersionAvaliableEventHandler)Delegate.Combine(onNewVersionAvaliableEventHandler2, value);
                    onNewVersionAvaliableEventHandler = Interlocked.CompareExchange<VideoHelper.OnNewVersionAvaliableEventHandler>(ref VideoHelper.OnNewVersionAvaliableEvent, value2, onNewVersionAvaliableEventHandler2);
                }
                while (onNewVersionAvaliableEventHandler != onNewVersionAvaliableEventHandler2);
            }
            remove
            {
                VideoHelper.OnNewVersionAvaliableEventHandler onNewVersionAvaliableEventHandler = VideoHelper.OnNewVersionAvaliableEvent;
                VideoHelper.OnNewVersionAvaliableEventHandler onNewVersionAvaliableEventHandler2;
                do
                {
                    onNewVersionAvaliableEventHandler2 = onNewVersionAvaliableEventHandler;
                    VideoHelper.OnNewVersionAvaliableEventHandler value2 = (VideoHelper.OnNewVersionAvaliableEventHandler)Delegate.Remove(onNewVersionAvaliableEventHandler2, value);
                    onNewVersionAvaliableEventHandler = Interlocked.CompareExchange<VideoHelper.OnNewVersionAvaliableEventHandler>(ref VideoHelper.OnNewVersionAvaliableEvent, value2, onNewVersionAvaliableEventHandler2);
                }
                while (onNewVersionAvaliableEventHandler != onNewVersionAvaliableEventHandler2);
            }
        }

        public static event VideoHelper.OnDownloadingUpdateEventHandler OnDownloadingUpdate
        {
            add
            {
                VideoHelper.OnDownloadingUpdateEventHandler onDownloadingUpdateEventHandler = VideoHelper.OnDownloadingUpdateEvent;
                VideoHelper.OnDownloadingUpdateEventHandler onDownloadingUpdateEventHandler2;
                do
                {
                    onDownloadingUpdateEventHandler2 = onDownloadingUpdateEventHandler;
                    VideoHelper.OnDownloadingUpdateEventHandler value2 = (VideoHelper.OnDownloadingUpdateEventHandler)Delegate.Combine(onDownloadingUpdateEventHandler2, value);
                    onDownloadingUpdateEventHandler = Interlocked.CompareExchange<VideoHelper.OnDownloadingUpdateEventHandler>(ref VideoHelper.OnDownloadingUpdateEvent, value2, onDownloadingUpdateEventHandler2);
                }
                while (onDownloadingUpdateEventHandler != onDownloadingUpdateEventHandler2);
            }
            remove
            {
                VideoHelper.OnDownloadingUpdateEventHandler onDownloadingUpdateEventHandler = VideoHelper.OnDownloadingUpdateEvent;
                VideoHelper.OnDownloadingUpdateEventHandler onDownloadingUpdateEventHandler2;
                do
                {
                    onDownloadingUpdateEventHandler2 = onDownloadingUpdateEventHandler;
                    VideoHelper.OnDownloadingUpdateEventHandler value2 = (VideoHelper.OnDownloadingUpdateEventHandler)Delegate.Remove(onDownloadingUpdateEventHandler2, value);
                    onDownloadingUpdateEventHandler = Interlocked.CompareExchange<VideoHelper.OnDownloadingUpdateEventHandler>(ref VideoHelper.OnDownloadingUpdateEvent, value2, onDownloadingUpdateEventHandler2);
                }
                while (onDownloadingUpdateEventHandler != onDownloadingUpdateEventHandler2);
            }
        }

        public static event VideoHelper.OnDownloadUpdateCompleteEventHandler OnDownloadUpdateComplete
        {
            add
            {
                VideoHelper.OnDownloadUpdateCompleteEventHandler onDownloadUpdateCompleteEventHandler = VideoHelper.OnDownloadUpdateCompleteEvent;
                VideoHelper.OnDownloadUpdateCompleteEventHandler onDownloadUpdateCompleteEventHandler2;
                do
                {
                    onDownloadUpdateCompleteEventHandler2 = onDownloadUpdateCompleteEventHandler;
                    VideoHelper.OnDownloadUpdateCompleteEventHandler value2 = (VideoHelper.OnDownloadUpdateCompleteEventHandler)Delegate.Combine(onDownloadUpdateCompleteEventHandler2, value);
                    onDownloadUpdateCompleteEventHandler = Interlocked.CompareExchange<VideoHelper.OnDownloadUpdateCompleteEventHandler>(ref VideoHelper.OnDownloadUpdateCompleteEvent, value2, onDownloadUpdateCompleteEventHandler2);
                }
                while (onDownloadUpdateCompleteEventHandler != onDownloadUpdateCompleteEventHandler2);
            }
            remove
            {
                VideoHelper.OnDownloadUpdateCompleteEventHandler onDownloadUpdateCompleteEventHandler = VideoHelper.OnDownloadUpdateCompleteEvent;
                VideoHelper.OnDownloadUpdateCompleteEventHandler onDownloadUpdateCompleteEventHandler2;
                do
                {
                    onDownloadUpdateCompleteEventHandler2 = onDownloadUpdateCompleteEventHandler;
                    VideoHelper.OnDownloadUpdateCompleteEventHandler value2 = (VideoHelper.OnDownloadUpdateCompleteEventHandler)Delegate.Remove(onDownloadUpdateCompleteEventHandler2, value);
                    onDownloadUpdateCompleteEventHandler = Interlocked.CompareExchange<VideoHelper.OnDownloadUpdateCompleteEventHandler>(ref VideoHelper.OnDownloadUpdateCompleteEvent, value2, onDownloadUpdateCompleteEventHandler2);
                }
                while (onDownloadUpdateCompleteEventHandler != onDownloadUpdateCompleteEventHandler2);
            }
        }

        public static string Version
        {
            get
            {
                string result;
                if (Operators.ConditionalCompareObjectGreater(VideoHelper.m_commDirFileVersion, VideoHelper.m_appDirFileVersion, false))
                {
                    result = Conversions.ToString(VideoHelper.m_commDirFileVersion);
                }
                else if (Operators.ConditionalCompareObjectLess(VideoHelper.m_commDirFileVersion, VideoHelper.m_appDirFileVersion, false))
                {
                    result = Conversions.ToString(VideoHelper.m_appDirFileVersion);
                }
                else
                {
                    result = Conversions.ToString(VideoHelper.m_commDirFileVersion);
                }
                return result;
            }
        }

        internal static string HelperFile
        {
            get
            {
                string result;
                if (Operators.ConditionalCompareObjectGreater(VideoHelper.m_commDirFileVersion, VideoHelper.m_appDirFileVersion, false))
                {
                    result = VideoHelper.m_commDirFile;
                }
                else if (Operators.ConditionalCompareObjectLess(VideoHelper.m_commDirFileVersion, VideoHelper.m_appDirFileVersion, false))
                {
                    result = Conversions.ToString(VideoHelper.m_appDirFile);
                }
                else if (File.Exists(VideoHelper.m_commDirFile))
                {
                    result = VideoHelper.m_commDirFile;
                }
                else
                {
                    File.Exists(Conversions.ToString(VideoHelper.m_appDirFile));
                    result = Conversions.ToString(VideoHelper.m_appDirFile);
                }
                return result;
            }
        }

        private static void CheckVersion()
        {
            VideoHelper.m_commDirFileVersion = VideoHelper.GetVersion(VideoHelper.m_commDirFile);
            VideoHelper.m_appDirFileVersion = VideoHelper.GetVersion(Conversions.ToString(VideoHelper.m_appDirFile));
            if (File.Exists(VideoHelper.m_commDirFile))
            {
                Logger.Log.i(string.Concat(new object[]
				{
					"Comfile: ",
					VideoHelper.m_commDirFile,
					", Version: ",
					VideoHelper.m_commDirFileVersion
				}));
            }
            else
            {
                Logger.Log.i("Comfile: doesn't exist");
            }
            if (File.Exists(Conversions.ToString(VideoHelper.m_appDirFile)))
            {
                Logger.Log.i(string.Concat(new object[]
				{
					"Appfile: ",
					VideoHelper.m_appDirFile,
					", Version: ",
					VideoHelper.m_appDirFileVersion
				}));
            }
            else
            {
                Logger.Log.i("Appfile: doesn't exist");
            }
            Logger.Log.i(string.Concat(new string[]
			{
				"Curfile: ",
				VideoHelper.HelperFile,
				", Version: ",
				VideoHelper.Version
			}));
        }

        private static uint GetVersion(string fileName)
        {
            int result = 0;
            if (File.Exists(fileName))
            {
                string text = fileName;
                string text2 = "--version";
                Exception ex = null;
                string text3 = Utils.RegexGet(Utils.GetProcessOutput(text, text2, ref ex), "\\d+\\.\\d+\\.\\d+", true).Replace(".", "");
                if (Versioned.IsNumeric(text3))
                {
                    result = Conversions.ToInteger(text3);
                }
            }
            return checked((uint)result);
        }

        public static void CheckUpdate(string AppName)
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += new DoWorkEventHandler(VideoHelper.CheckUpdateAsync);
            backgroundWorker.RunWorkerAsync(AppName);
        }

        private static void CheckUpdateAsync(object sender, DoWorkEventArgs e)
        {
            VideoHelper.CheckVersion();
            string text = VideoHelper.Version;
            if (File.Exists(VideoHelper.m_commDirUpdateFile))
            {
                if (Utils.MoveFile(VideoHelper.m_commDirUpdateFile, VideoHelper.m_commDirFile))
                {
                    Logger.Log.i("Update file exist, overwrite success, exit.");
                    VideoHelper.CheckVersion();
                    return;
                }
                Logger.Log.w("Update file exist, overwrite failed.");
            }
            try
            {
                if (Conversions.ToDouble(text) > 0.0)
                {
                    string url = string.Format("{0}?type=16&platform=win&name={1}&format=json&id={2}", "https://support.vendor.example/api/client", e.Argument.ToString(), text);
                    Logger.Log.i("Current version is " + text + ", checking...,");
                    string html = EasyHttp.Get(url).Html;
                    Logger.Log.i("Response: " + html);
                    JObject jObject = Utils.ParseJson(html);
                    if (jObject != null && Utils.IsValidJsonResult(jObject))
                    {
                        object objectValue = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(jObject, "id", ""));
                        VideoHelper.m_isUpdateInstaller = Operators.ConditionalCompareObjectEqual(Utils.GetJsonValueFromKey(jObject, "installer", ""), "1", false);
                        object objectValue2 = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(jObject, "url", ""));
                        try
                        {
                            if (Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(objectValue)) && Conversions.ToDouble(text) > 0.0 && Operators.ConditionalCompareObjectGreater(objectValue, text, false))
                            {
                                VideoHelper.OnNewVersionAvaliableEventHandler onNewVersionAvaliableEvent = VideoHelper.OnNewVersionAvaliableEvent;
                                if (onNewVersionAvaliableEvent != null)
                                {
                                    onNewVersionAvaliableEvent(null, Conversions.ToString(objectValue));
                                }
                                new Uri(Conversions.ToString(objectValue2));
                                Logger.Log.i(string.Concat(new object[]
								{
									"Found new version: ",
									objectValue,
									", is installer: ",
									VideoHelper.m_isUpdateInstaller
								}));
                                VideoHelper.DownloadUpdate(Conversions.ToString(objectValue2));
                            }
                        }
                        catch (Exception exception)
                        {
                            ProjectData.SetProjectError(exception);
                            Exception e2 = exception;
                            Logger.Log.e(e2);
                            ProjectData.ClearProjectError();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                Exception e3 = exception;
                Logger.Log.e(e3);
                ProjectData.ClearProjectError();
            }
        }

        private static bool InstallUpdate(object installerFileName)
        {
            bool result;
            try
            {
                Process process = new Process();
                process.StartInfo.FileName = Conversions.ToString(installerFileName);
                process.StartInfo.Arguments = "/verysilent";
                process.Start();
                process.WaitForExit();
                Logger.Log.i(string.Concat(new object[]
				{
					"FileName: ",
					installerFileName,
					", ExitCode: ",
					process.ExitCode
				}));
                if (process.ExitCode != 0)
                {
                    result = false;
                    return result;
                }
                result = true;
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                Exception e = exception;
                Logger.Log.e(e);
                result = false;
                ProjectData.ClearProjectError();
            }
            return result;
        }

        private static void DownloadUpdate(string updateUrl)
        {
            try
            {
                string text = Path.Combine(Config.TempDir, "ZenvitorVideoHelper.dll");
                Logger.Log.i("Output file: " + text);
                EasyHttp easyHttp = new EasyHttp();
                EasyHttp.ProgressChangedDelegate progressChanged = (sender, args) =>
                {
                    VideoHelper.OnDownloadingUpdateEventHandler onDownloadingUpdateEvent = VideoHelper.OnDownloadingUpdateEvent;
                    if (onDownloadingUpdateEvent != null)
                    {
                        onDownloadingUpdateEvent(sender, args);
                    }
                };
                easyHttp.DownloadFileAsync(updateUrl, progressChanged, new EasyHttp.CompletedDelegate(VideoHelper.DownloadUpdateComplete), true, text, false, null);
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                Exception e = exception;
                Logger.Log.e(e);
                VideoHelper.OnDownloadUpdateCompleteEventHandler onDownloadUpdateCompleteEvent = VideoHelper.OnDownloadUpdateCompleteEvent;
                if (onDownloadUpdateCompleteEvent != null)
                {
                    onDownloadUpdateCompleteEvent(null, false);
                }
                ProjectData.ClearProjectError();
            }
        }

        private static void DownloadUpdateComplete(object sender, EasyHttp.CompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Logger.Log.e(e.Error);
                VideoHelper.OnDownloadUpdateCompleteEventHandler onDownloadUpdateCompleteEvent = VideoHelper.OnDownloadUpdateCompleteEvent;
                if (onDownloadUpdateCompleteEvent != null)
                {
                    onDownloadUpdateCompleteEvent(null, false);
                }
            }
            else
            {
                if (VideoHelper.m_isUpdateInstaller)
                {
                    VideoHelper.OnDownloadUpdateCompleteEventHandler onDownloadUpdateCompleteEvent2 = VideoHelper.OnDownloadUpdateCompleteEvent;
                    if (onDownloadUpdateCompleteEvent2 != null)
                    {
                        onDownloadUpdateCompleteEvent2(null, VideoHelper.InstallUpdate(e.FileName));
                    }
                }
                else
                {
                    if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("chmod", "+x \"" + e.FileName + "\"").WaitForExit();
                    uint version = VideoHelper.GetVersion(e.FileName);
                    if (version <= Conversions.ToDouble(VideoHelper.Version))
                    {
                        Logger.Log.w(string.Concat(new object[]
						{
							"Update Failed: Downloaded File Version (",
							version,
							") < Current Version ",
							VideoHelper.Version
						}));
                    }
                    else if (!Utils.MoveFile(e.FileName, VideoHelper.m_commDirFile))
                    {
                        Utils.MoveFile(e.FileName, VideoHelper.m_commDirUpdateFile);
                        Logger.Log.w("Restart needed, downloaded file version is : " + version);
                    }
                    else
                    {
                        VideoHelper.OnDownloadUpdateCompleteEventHandler onDownloadUpdateCompleteEvent3 = VideoHelper.OnDownloadUpdateCompleteEvent;
                        if (onDownloadUpdateCompleteEvent3 != null)
                        {
                            onDownloadUpdateCompleteEvent3(null, true);
                        }
                    }
                }
                Logger.Log.i("Complete, check version again");
                VideoHelper.CheckVersion();
            }
        }

        public static string GetCorrectYouTubeVideoUrl(string url)
        {
            string result;
            try
            {
                Uri uri = new Uri(url);
                string host = uri.Host.ToLower();
                string absolutePath = uri.AbsolutePath;
                if (host.Contains("googlevideo.com") && Operators.CompareString(absolutePath, "videoplayback", false) != 0 && absolutePath.Contains("/itag/") && absolutePath.Contains("source/youtube"))
                {
                    string text = string.Format("{0}://{1}/videoplayback", uri.Scheme, uri.Host);
                    string[] array = url.Replace(text, "").Trim(new char[]
					{
						'/'
					}).Split(new char[]
					{
						'/'
					});
                    if (array.Count<string>() % 2 == 0)
                    {
                        StringBuilder stringBuilder = new StringBuilder();
                        int num = array.Count<string>() - 1;
                        for (int i = 0; i <= num; i += 2)
                        {
                            string text2 = array[i];
                            string arg = array[i + 1].Replace(",", "%2C");
                            if (Operators.CompareString(text2, "range", false) != 0)
                            {
                                stringBuilder.AppendFormat("{0}={1}&", text2, arg);
                            }
                        }
                        string arg2 = stringBuilder.ToString().Trim(new char[]
						{
							'&'
						});
                        result = string.Format("{0}?{1}", text, arg2);
                        return result;
                    }
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                Exception ex = exception;
                ProjectData.ClearProjectError();
            }
            result = url;
            return result;
        }

        private static void ParseBaseInfo(JObject jsonInfo, ref object vi)
        {
            NewLateBinding.LateSet(vi, null, "VideoID", new object[]
			{
				Utils.GetJsonValueFromKey(jsonInfo, "id", "")
			}, null, null);
            NewLateBinding.LateSet(vi, null, "Title", new object[]
			{
				Utils.GetJsonValueFromKey(jsonInfo, "title", "")
			}, null, null);
            NewLateBinding.LateSet(vi, null, "FormatName", new object[]
			{
				Utils.GetJsonValueFromKey(jsonInfo, "format", "")
			}, null, null);
            NewLateBinding.LateSet(vi, null, "FormatID", new object[]
			{
				Utils.GetJsonValueFromKey(jsonInfo, "format_id", "")
			}, null, null);
            NewLateBinding.LateSet(vi, null, "FormatNote", new object[]
			{
				Utils.GetJsonValueFromKey(jsonInfo, "format_note", "")
			}, null, null);
            NewLateBinding.LateSet(vi, null, "VideoUrl", new object[]
			{
				Utils.GetJsonValueFromKey(jsonInfo, "url", "")
			}, null, null);
            NewLateBinding.LateSet(vi, null, "WebpageUrl", new object[]
			{
				Utils.GetJsonValueFromKey(jsonInfo, "webpage_url", "")
			}, null, null);
            if (!string.IsNullOrEmpty(Conversions.ToString(NewLateBinding.LateGet(vi, null, "VideoUrl", new object[0], null, null, null))))
            {
                NewLateBinding.LateSet(vi, null, "VideoUrl", new object[]
				{
					VideoHelper.GetCorrectYouTubeVideoUrl(Conversions.ToString(NewLateBinding.LateGet(vi, null, "VideoUrl", new object[0], null, null, null)))
				}, null, null);
            }
            NewLateBinding.LateSet(vi, null, "ExtensionName", new object[]
			{
				Utils.GetJsonValueFromKey(jsonInfo, "ext", "")
			}, null, null);
            if (!string.IsNullOrEmpty(Conversions.ToString(NewLateBinding.LateGet(vi, null, "ExtensionName", new object[0], null, null, null))))
            {
                NewLateBinding.LateSet(vi, null, "ExtensionName", new object[]
				{
					NewLateBinding.LateGet(vi, null, "ExtensionName", new object[0], null, null, null).ToString().ToLower()
				}, null, null);
            }
            NewLateBinding.LateSet(vi, null, "PlayPath", new object[]
			{
				Utils.GetJsonValueFromKey(jsonInfo, "play_path", "")
			}, null, null);
            JObject jObject = (JObject)jsonInfo["http_headers"];
            if (jObject != null)
            {
                NewLateBinding.LateSet(vi, null, "HttpHeaderUserAgent", new object[]
				{
					Utils.GetJsonValueFromKey(jObject, "User-Agent", "")
				}, null, null);
                NewLateBinding.LateSet(vi, null, "HttpHeaderCookie", new object[]
				{
					Utils.GetJsonValueFromKey(jObject, "Cookie", "")
				}, null, null);
                NewLateBinding.LateSet(vi, null, "HttpHeaderReferer", new object[]
				{
					Utils.GetJsonValueFromKey(jObject, "Referer", "")
				}, null, null);
            }
            object objectValue = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(jsonInfo, "filesize", ""));
            if (!string.IsNullOrEmpty(Conversions.ToString(objectValue)) && Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(objectValue)))
            {
                NewLateBinding.LateSet(vi, null, "FileSize", new object[]
				{
					objectValue
				}, null, null);
            }
            object objectValue2 = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(jsonInfo, "duration", ""));
            if (!string.IsNullOrEmpty(Conversions.ToString(objectValue2)) && Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(objectValue2)))
            {
                NewLateBinding.LateSet(vi, null, "Duration", new object[]
				{
					objectValue2
				}, null, null);
            }
            object objectValue3 = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(jsonInfo, "height", ""));
            object objectValue4 = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(jsonInfo, "width", ""));
            object objectValue5 = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(jsonInfo, "abr", ""));
            if (!string.IsNullOrEmpty(Conversions.ToString(objectValue4)) && Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(objectValue4)))
            {
                NewLateBinding.LateSet(vi, null, "Width", new object[]
				{
					objectValue4
				}, null, null);
            }
            if (!string.IsNullOrEmpty(Conversions.ToString(objectValue3)) && Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(objectValue3)))
            {
                NewLateBinding.LateSet(vi, null, "Height", new object[]
				{
					objectValue3
				}, null, null);
            }
            if (!string.IsNullOrEmpty(Conversions.ToString(objectValue5)) && Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(objectValue5)))
            {
                NewLateBinding.LateSet(vi, null, "AudioBitrate", new object[]
				{
					objectValue5
				}, null, null);
            }
            NewLateBinding.LateSet(vi, null, "VideoCodec", new object[]
			{
				Utils.GetJsonValueFromKey(jsonInfo, "vcodec", "")
			}, null, null);
            NewLateBinding.LateSet(vi, null, "AudioCodec", new object[]
			{
				Utils.GetJsonValueFromKey(jsonInfo, "acodec", "")
			}, null, null);
            if (Operators.CompareString(NewLateBinding.LateGet(vi, null, "VideoCodec", new object[0], null, null, null).ToString().ToLower(), "none", false) == 0)
            {
                NewLateBinding.LateSet(vi, null, "VideoCodec", new object[]
				{
					string.Empty
				}, null, null);
            }
            if (Operators.CompareString(NewLateBinding.LateGet(vi, null, "AudioCodec", new object[0], null, null, null).ToString().ToLower(), "none", false) == 0)
            {
                NewLateBinding.LateSet(vi, null, "AudioCodec", new object[]
				{
					string.Empty
				}, null, null);
            }
            if (vi.GetType() == typeof(SpideredVideoInfo))
            {
                NewLateBinding.LateSet(vi, null, "SuggestedName", new object[]
				{
					Utils.GetJsonValueFromKey(jsonInfo, "_filename", "")
				}, null, null);
                NewLateBinding.LateSet(vi, null, "Thumbnail", new object[]
				{
					Utils.GetJsonValueFromKey(jsonInfo, "thumbnail", "")
				}, null, null);
                NewLateBinding.LateSet(vi, null, "WebpageUrl", new object[]
				{
					Utils.GetJsonValueFromKey(jsonInfo, "webpage_url", "")
				}, null, null);
            }
            try
            {
                string text = Utils.GetJsonValueFromKey(jsonInfo, "protocol", "").ToString().ToLower();
                if (Conversions.ToBoolean(NewLateBinding.LateGet(NewLateBinding.LateGet(vi, null, "VideoUrl", new object[0], null, null, null), null, "Contains", new object[]
				{
					"rtmp"
				}, null, null, null)))
                {
                    NewLateBinding.LateSet(vi, null, "ProtocolType", new object[]
					{
						enumProtocolType.RTMP
					}, null, null);
                }
                else if (!string.IsNullOrEmpty(Conversions.ToString(NewLateBinding.LateGet(vi, null, "VideoUrl", new object[0], null, null, null))))
                {
                    Uri uri = new Uri(Conversions.ToString(NewLateBinding.LateGet(vi, null, "VideoUrl", new object[0], null, null, null)));
                    string scheme = uri.Scheme;
                    if (Operators.CompareString(scheme, "rtsp", false) != 0)
                    {
                        if (Operators.CompareString(scheme, "mms", false) == 0)
                        {
                            NewLateBinding.LateSet(vi, null, "ProtocolType", new object[]
							{
								enumProtocolType.MMS
							}, null, null);
                        }
                        else if (Operators.CompareString(scheme, "http", false) == 0 || Operators.CompareString(scheme, "https", false) == 0)
                        {
                            string text2 = Path.GetExtension(uri.AbsolutePath).Replace(".", "");
                            if (text.Contains("m3u8") || Operators.CompareString(text2, "m3u8", false) == 0)
                            {
                                NewLateBinding.LateSet(vi, null, "ProtocolType", new object[]
								{
									enumProtocolType.HLS
								}, null, null);
                            }
                            else if (Operators.CompareString(text2, "f4m", false) == 0)
                            {
                                NewLateBinding.LateSet(vi, null, "ProtocolType", new object[]
								{
									enumProtocolType.F4M
								}, null, null);
                            }
                            else
                            {
                                NewLateBinding.LateSet(vi, null, "ProtocolType", new object[]
								{
									enumProtocolType.HTTP
								}, null, null);
                            }
                        }
                    }
                    else
                    {
                        NewLateBinding.LateSet(vi, null, "ProtocolType", new object[]
						{
							enumProtocolType.RTSP
						}, null, null);
                    }
                }
                else
                {
                    NewLateBinding.LateSet(vi, null, "ProtocolType", new object[]
					{
						enumProtocolType.Unknown
					}, null, null);
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                Exception ex = exception;
                NewLateBinding.LateSet(vi, null, "ProtocolType", new object[]
				{
					enumProtocolType.Unknown
				}, null, null);
                ProjectData.ClearProjectError();
            }
        }

        private static SpideredVideoFormatItem[] GetVideoFormatItems(JObject jsonInfo)
        {
            SpideredVideoFormatItem[] result;
            JArray jArray = (JArray)jsonInfo["formats"];
            if (jArray != null)
            {
                List<SpideredVideoFormatItem> list = new List<SpideredVideoFormatItem>();
                using (IEnumerator<JToken> enumerator = jArray.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        JObject jObject = (JObject)enumerator.Current;
                        SpideredVideoFormatItem spideredVideoFormatItem = new SpideredVideoFormatItem();
                        SpideredVideoFormatItem spideredVideoFormatItem2 = spideredVideoFormatItem;
                        object vi = spideredVideoFormatItem2;
                        VideoHelper.ParseBaseInfo(jObject, ref vi);
                        spideredVideoFormatItem = (SpideredVideoFormatItem)vi;
                        spideredVideoFormatItem.WebpageUrl = Conversions.ToString(Utils.GetJsonValueFromKey(jsonInfo, "webpage_url", ""));
                        list.Add(spideredVideoFormatItem);
                    }
                }
                result = list.ToArray();
            }
            else
            {
                result = null;
            }
            return result;
        }

        private static SpideredVideoSegmentItem[] GetVideoSegmentItems(object jsonInfo)
        {
            SpideredVideoSegmentItem[] result;
            JArray jArray = (JArray)NewLateBinding.LateGet(jsonInfo, null, "Item", new object[]
			{
				"entries"
			}, null, null, null);
            if (jArray != null)
            {
                List<SpideredVideoSegmentItem> list = new List<SpideredVideoSegmentItem>();
                using (IEnumerator<JToken> enumerator = jArray.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        JObject jObject = (JObject)enumerator.Current;
                        SpideredVideoSegmentItem spideredVideoSegmentItem = new SpideredVideoSegmentItem();
                        JObject jsonInfo2 = jObject;
                        SpideredVideoSegmentItem spideredVideoSegmentItem2 = spideredVideoSegmentItem;
                        object vi = spideredVideoSegmentItem2;
                        VideoHelper.ParseBaseInfo(jsonInfo2, ref vi);
                        spideredVideoSegmentItem = (SpideredVideoSegmentItem)vi;
                        spideredVideoSegmentItem.Formats = VideoHelper.GetVideoFormatItems(jObject);
                        list.Add(spideredVideoSegmentItem);
                    }
                }
                result = list.ToArray();
            }
            else
            {
                result = null;
            }
            return result;
        }

        private static SpideredVideoInfo GetInfo(string url, string username, string password, string viewpassword)
        {
            SpideredVideoInfo spideredVideoInfo = new SpideredVideoInfo();
            try
            {
                string text = "";
                if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
                {
                    text = string.Format("--username \"{0}\" --password \"{1}\"", VideoHelper.EscapeArgument(username), VideoHelper.EscapeArgument(password));
                }
                if (!string.IsNullOrEmpty(viewpassword))
                {
                    text += string.Format(" --video-password \"{0}\"", VideoHelper.EscapeArgument(viewpassword));
                }
                string text2 = string.Format(" {0} \"{1}\" {2}", "--dump-single-json --youtube-skip-dash-manifest --no-playlist", VideoHelper.EscapeArgument(url), text);
                string helperFile = VideoHelper.HelperFile;
                string arguments = text2;
                Exception ex = null;
                string text3 = VideoHelper.FilterYouTubeOutput(Utils.GetProcessOutput(helperFile, arguments, ref ex));
                string text4 = Utils.RegexGet(text3, "\\{.*\\}", true);
                spideredVideoInfo.DownloadHelperOutput = text4;
                if (!string.IsNullOrEmpty(text4))
                {
                    JObject jObject = JObject.Parse(text4);
                    if (jObject != null)
                    {
                        JObject jsonInfo = jObject;
                        SpideredVideoInfo spideredVideoInfo2 = spideredVideoInfo;
                        object vi = spideredVideoInfo2;
                        VideoHelper.ParseBaseInfo(jsonInfo, ref vi);
                        spideredVideoInfo = (SpideredVideoInfo)vi;
                        spideredVideoInfo.Formats = VideoHelper.GetVideoFormatItems(jObject);
                        spideredVideoInfo.Segments = VideoHelper.GetVideoSegmentItems(jObject);
                        spideredVideoInfo.CheckData();
                    }
                    else
                    {
                        spideredVideoInfo.ErrorMessage = text3;
                    }
                }
                else
                {
                    spideredVideoInfo.ErrorMessage = text3;
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                Exception ex2 = exception;
                Logger.Log.e(ex2);
                spideredVideoInfo.ErrorMessage = ex2.Message;
                ProjectData.ClearProjectError();
            }
            return spideredVideoInfo;
        }

        public static SpideredVideoInfo GetInfo(string url, string username, string password)
        {
            return VideoHelper.GetInfo(url, username, password, string.Empty);
        }

        public static SpideredVideoInfo GetInfo(string url, string viewpassword)
        {
            return VideoHelper.GetInfo(url, string.Empty, string.Empty, viewpassword);
        }

        public static SpideredVideoInfo GetInfo(string url, SpiderVideoAuthenticationInfo[] SpiderVideoAuthenticationInfos = null)
        {
            SpideredVideoInfo result;
            if (SpiderVideoAuthenticationInfos != null)
            {
                Uri uri = new Uri(url);
                string text = uri.Host.Replace("www.", "").Trim().ToLower();
                SpiderVideoAuthenticationInfo spiderVideoAuthenticationInfo = null;
                SpiderVideoAuthenticationInfo[] array = SpiderVideoAuthenticationInfos;
                for (int i = 0; i < array.Length; i++)
                {
                    SpiderVideoAuthenticationInfo spiderVideoAuthenticationInfo2 = array[i];
                    if (text == spiderVideoAuthenticationInfo2.Domain.ToLower() || text.EndsWith("." + spiderVideoAuthenticationInfo2.Domain.ToLower()))
                    {
                        spiderVideoAuthenticationInfo = spiderVideoAuthenticationInfo2;
                        break;
                    }
                }
                if (spiderVideoAuthenticationInfo != null)
                {
                    result = VideoHelper.GetInfo(url, spiderVideoAuthenticationInfo.UserName, spiderVideoAuthenticationInfo.UserPassword, spiderVideoAuthenticationInfo.Viewpassword);
                    return result;
                }
            }
            result = VideoHelper.GetInfo(url, string.Empty, string.Empty, string.Empty);
            return result;
        }

        public static string GetOutput(string url, string additional_args = "")
        {
            string text = string.Format(" {0} {1} \"{2}\"", "--dump-single-json --youtube-skip-dash-manifest --no-playlist", additional_args, VideoHelper.EscapeArgument(url));
            string helperFile = VideoHelper.HelperFile;
            string arguments = text;
            Exception ex = null;
            return VideoHelper.FilterYouTubeOutput(Utils.GetProcessOutput(helperFile, arguments, ref ex));
        }

        private static string EscapeArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            StringBuilder stringBuilder = new StringBuilder();
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                stringBuilder.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                stringBuilder.Append(c);
            }
            stringBuilder.Append('\\', backslashes * 2);
            return stringBuilder.ToString();
        }

        private static string FilterYouTubeOutput(string @out)
        {
            string result;
            try
            {
                if (!string.IsNullOrEmpty(@out))
                {
                    string text = Utils.RegexGet(@out, "type.*to update.*", true);
                    if (!string.IsNullOrEmpty(text))
                    {
                        @out = @out.Replace(text, "");
                    }
                    @out = @out.Replace("https://yt-dl.org/bug", CommProduct.GetSupportUrl("English"));
                    @out = @out.Replace("youtube-dl", Path.GetFileNameWithoutExtension("ZenvitorVideoHelper.dll"));
                    @out = @out.Trim();
                    result = @out;
                    return result;
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                Exception ex = exception;
                ProjectData.ClearProjectError();
            }
            result = @out;
            return result;
        }
    }
}
