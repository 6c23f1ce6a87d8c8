/*
 * Locates, versions, updates and runs an external helper program, and turns the JSON it prints
 * into SpideredVideoInfo objects. Two copies of the helper may exist: one in the directory above
 * the user app-data folder and one next to the executable. CheckVersion records both version
 * numbers in static fields, and HelperFile and Version read those fields to choose the newer copy.
 * CheckUpdate runs on a background worker: it installs a pending ".update" file, or asks the
 * update service for a newer build, downloads it and moves it into place. GetInfo and GetOutput
 * run the chosen helper with escaped arguments and clean its console output; GetInfo then parses
 * the JSON into the info, format and segment objects.
 */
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
    /// <summary>
    /// Static-only helper. Version state lives in the static fields below, so every caller shares
    /// the same choice of helper file.
    /// </summary>
    internal class VideoHelper
    {
        /// <summary>
        /// Helper flags for info queries: print one JSON document for a single item instead of a
        /// playlist, and skip the DASH manifest. GetInfo and GetOutput pass this same flag string
        /// as a literal.
        /// </summary>
        private const string CONST_COMMON_ARGS = "--dump-single-json --youtube-skip-dash-manifest --no-playlist";

        /// <summary>
        /// File name of the helper. Despite its extension, it is passed as the program to
        /// Utils.GetProcessOutput.
        /// </summary>
        private const string CONST_HELPER_NAME = "ZenvitorVideoHelper.dll";

        /// <summary>
        /// Backing fields for the three events. Raisers copy the field to a local and null-check
        /// the copy, so a handler removed on another thread cannot cause a null call.
        /// </summary>
        private static VideoHelper.OnNewVersionAvaliableEventHandler OnNewVersionAvaliableEvent;

        private static VideoHelper.OnDownloadingUpdateEventHandler OnDownloadingUpdateEvent;

        private static VideoHelper.OnDownloadUpdateCompleteEventHandler OnDownloadUpdateCompleteEvent;

        /// <summary>
        /// Shared helper copy, one directory above Config.UserAppDataPath. Successful non-installer
        /// updates are moved here.
        /// </summary>
        private static string m_commDirFile = Path.Combine(Directory.GetParent(Config.UserAppDataPath).FullName, CONST_HELPER_NAME);

        /// <summary>
        /// Holds a downloaded helper that could not replace m_commDirFile. CheckUpdateAsync moves
        /// it into place on the next check.
        /// </summary>
        private static string m_commDirUpdateFile = m_commDirFile + ".update";

        /// <summary>
        /// Helper copy shipped beside the executable. It is typed object, so every use goes through
        /// Conversions.ToString.
        /// </summary>
        private static object m_appDirFile = Path.Combine(Application.StartupPath, CONST_HELPER_NAME);

        /// <summary>
        /// Boxed numeric versions of the two copies, as GetVersion produces them. They stay 0 until
        /// CheckVersion runs, and a missing or unreadable file also reads as 0.
        /// </summary>
        private static object m_commDirFileVersion = 0;

        private static object m_appDirFileVersion = 0;

        /// <summary>
        /// Set by CheckUpdateAsync from the server's "installer" field before the download starts.
        /// DownloadUpdateComplete reads it to choose between running an installer and swapping the
        /// helper file.
        /// </summary>
        private static bool m_isUpdateInstaller = false;

        /// <summary>
        /// success is false when the download fails or the installer fails, and true when the new
        /// helper is moved into place or the installer exits with 0.
        /// </summary>
        public delegate void OnDownloadUpdateCompleteEventHandler(object sender, bool success);

        /// <summary>
        /// Forwards the progress arguments from EasyHttp unchanged during the update download.
        /// </summary>
        public delegate void OnDownloadingUpdateEventHandler(object sender, EasyHttp.ProgressChangedEventArgs e);

        /// <summary>
        /// version is the server's version id as a string, in the dot-stripped numeric form used by
        /// GetVersion.
        /// </summary>
        public delegate void OnNewVersionAvaliableEventHandler(object sender, string version);

        /// <summary>
        /// Lock-free add/remove: combine or remove the handler, then publish it with
        /// CompareExchange only if the field still holds the value read. If another thread changed
        /// the field in between, retry with the new value so no subscription is lost.
        /// </summary>
        public static event VideoHelper.OnNewVersionAvaliableEventHandler OnNewVersionAvaliable
        {
            add
            {
                VideoHelper.OnNewVersionAvaliableEventHandler current = VideoHelper.OnNewVersionAvaliableEvent;
                VideoHelper.OnNewVersionAvaliableEventHandler previous;
                do
                {
                    previous = current;
                    VideoHelper.OnNewVersionAvaliableEventHandler combined = (VideoHelper.OnNewVersionAvaliableEventHandler)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange<VideoHelper.OnNewVersionAvaliableEventHandler>(ref VideoHelper.OnNewVersionAvaliableEvent, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                VideoHelper.OnNewVersionAvaliableEventHandler current = VideoHelper.OnNewVersionAvaliableEvent;
                VideoHelper.OnNewVersionAvaliableEventHandler previous;
                do
                {
                    previous = current;
                    VideoHelper.OnNewVersionAvaliableEventHandler remaining = (VideoHelper.OnNewVersionAvaliableEventHandler)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<VideoHelper.OnNewVersionAvaliableEventHandler>(ref VideoHelper.OnNewVersionAvaliableEvent, remaining, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Same compare-and-swap loop as OnNewVersionAvaliable. Handlers run on the thread EasyHttp
        /// uses to report progress.
        /// </summary>
        public static event VideoHelper.OnDownloadingUpdateEventHandler OnDownloadingUpdate
        {
            add
            {
                VideoHelper.OnDownloadingUpdateEventHandler current = VideoHelper.OnDownloadingUpdateEvent;
                VideoHelper.OnDownloadingUpdateEventHandler previous;
                do
                {
                    previous = current;
                    VideoHelper.OnDownloadingUpdateEventHandler combined = (VideoHelper.OnDownloadingUpdateEventHandler)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange<VideoHelper.OnDownloadingUpdateEventHandler>(ref VideoHelper.OnDownloadingUpdateEvent, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                VideoHelper.OnDownloadingUpdateEventHandler current = VideoHelper.OnDownloadingUpdateEvent;
                VideoHelper.OnDownloadingUpdateEventHandler previous;
                do
                {
                    previous = current;
                    VideoHelper.OnDownloadingUpdateEventHandler remaining = (VideoHelper.OnDownloadingUpdateEventHandler)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<VideoHelper.OnDownloadingUpdateEventHandler>(ref VideoHelper.OnDownloadingUpdateEvent, remaining, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Same compare-and-swap loop. Handlers run on the download completion thread or the
        /// background worker thread, never marshalled to the UI.
        /// </summary>
        public static event VideoHelper.OnDownloadUpdateCompleteEventHandler OnDownloadUpdateComplete
        {
            add
            {
                VideoHelper.OnDownloadUpdateCompleteEventHandler current = VideoHelper.OnDownloadUpdateCompleteEvent;
                VideoHelper.OnDownloadUpdateCompleteEventHandler previous;
                do
                {
                    previous = current;
                    VideoHelper.OnDownloadUpdateCompleteEventHandler combined = (VideoHelper.OnDownloadUpdateCompleteEventHandler)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange<VideoHelper.OnDownloadUpdateCompleteEventHandler>(ref VideoHelper.OnDownloadUpdateCompleteEvent, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                VideoHelper.OnDownloadUpdateCompleteEventHandler current = VideoHelper.OnDownloadUpdateCompleteEvent;
                VideoHelper.OnDownloadUpdateCompleteEventHandler previous;
                do
                {
                    previous = current;
                    VideoHelper.OnDownloadUpdateCompleteEventHandler remaining = (VideoHelper.OnDownloadUpdateCompleteEventHandler)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<VideoHelper.OnDownloadUpdateCompleteEventHandler>(ref VideoHelper.OnDownloadUpdateCompleteEvent, remaining, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Returns the higher of the two recorded versions as a string; on a tie it returns the
        /// shared copy's value. Before CheckVersion runs, both are 0, so the result is "0".
        /// </summary>
        public static string Version
        {
            get
            {
                string result;
                // The fields are boxed objects, so the comparison is late-bound and numeric. For
                // example, 20211217 vs 20210101 picks the shared copy.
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

        /// <summary>
        /// Chooses the helper path with the same rule as Version, so the path and the version
        /// always describe the same copy. On a tie, including both 0, the shared copy wins if it
        /// exists on disk; otherwise the app-directory path is returned even when that file is also
        /// absent.
        /// </summary>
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

        /// <summary>
        /// Refreshes both stored versions and logs what was found. Call it before relying on
        /// Version or HelperFile, and again after any file swap.
        /// </summary>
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
            // Reading HelperFile and Version only here, after both fields are updated, makes the
            // logged choice match the new state.
            Logger.Log.i(string.Concat(new string[]
			{
				"Curfile: ",
				VideoHelper.HelperFile,
				", Version: ",
				VideoHelper.Version
			}));
        }

        /// <summary>
        /// Runs the file with "--version", takes the first "digits.digits.digits" match from the
        /// output and removes the dots. For example, "2021.12.17" becomes 20211217. A missing file
        /// or a non-numeric result gives 0.
        /// </summary>
        private static uint GetVersion(string fileName)
        {
            int result = 0;
            if (File.Exists(fileName))
            {
                Exception ex = null;
                // ex collects any launch error from Utils.GetProcessOutput; it is not checked
                // here, and a failed run falls through to the IsNumeric test.
                string versionDigits = Utils.RegexGet(Utils.GetProcessOutput(fileName, "--version", ref ex), "\\d+\\.\\d+\\.\\d+", true).Replace(".", "");
                if (Versioned.IsNumeric(versionDigits))
                {
                    result = Conversions.ToInteger(versionDigits);
                }
            }
            return checked((uint)result);
        }

        /// <summary>
        /// Returns at once; the check runs on a BackgroundWorker thread. AppName is passed through
        /// as the worker argument and later sent to the update service as the name parameter.
        /// </summary>
        public static void CheckUpdate(string AppName)
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += new DoWorkEventHandler(VideoHelper.CheckUpdateAsync);
            backgroundWorker.RunWorkerAsync(AppName);
        }

        /// <summary>
        /// Worker body. It first applies a pending ".update" file; if none exists or the move
        /// fails, it asks the service for a newer build and, if one is offered, starts
        /// DownloadUpdate. Every failure is logged and swallowed so the worker never faults.
        /// </summary>
        private static void CheckUpdateAsync(object sender, DoWorkEventArgs e)
        {
            // Versions must be read first, because Version is used both as the id sent to the
            // service and as the baseline for comparison.
            VideoHelper.CheckVersion();
            string currentVersion = VideoHelper.Version;
            if (File.Exists(VideoHelper.m_commDirUpdateFile))
            {
                // A successful move means a newer helper was already downloaded earlier. The
                // versions are refreshed and the method stops without contacting the service.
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
                if (Conversions.ToDouble(currentVersion) > 0.0)
                {
                    // The current version is sent as the id parameter, so the service sees the
                    // same dot-stripped number GetVersion produced.
                    string url = string.Format("{0}?type=16&platform=win&name={1}&format=json&id={2}", "https://support.vendor.example/api/client", e.Argument.ToString(), currentVersion);
                    Logger.Log.i("Current version is " + currentVersion + ", checking...,");
                    string html = EasyHttp.Get(url).Html;
                    Logger.Log.i("Response: " + html);
                    JObject json = Utils.ParseJson(html);
                    if (json != null && Utils.IsValidJsonResult(json))
                    {
                        object newVersion = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(json, "id", ""));
                        // Only the exact value "1" marks the download as an installer; any other
                        // value or an absent key means a plain helper file.
                        VideoHelper.m_isUpdateInstaller = Operators.ConditionalCompareObjectEqual(Utils.GetJsonValueFromKey(json, "installer", ""), "1", false);
                        object updateUrl = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(json, "url", ""));
                        try
                        {
                            // The update starts only when the server id is numeric and greater
                            // than the current number. For example, 20220105 against "20211217"
                            // qualifies, while an equal or empty id does not.
                            if (Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(newVersion)) && Conversions.ToDouble(currentVersion) > 0.0 && Operators.ConditionalCompareObjectGreater(newVersion, currentVersion, false))
                            {
                                VideoHelper.OnNewVersionAvaliableEventHandler onNewVersionAvaliableEvent = VideoHelper.OnNewVersionAvaliableEvent;
                                if (onNewVersionAvaliableEvent != null)
                                {
                                    // The new-version event fires before the URL is checked, so
                                    // subscribers are notified even if the download never starts.
                                    onNewVersionAvaliableEvent(null, Conversions.ToString(newVersion));
                                }
                                // Constructing the Uri throws on a malformed or empty url. That
                                // jumps to the inner catch, so DownloadUpdate is not called.
                                new Uri(Conversions.ToString(updateUrl));
                                Logger.Log.i(string.Concat(new object[]
								{
									"Found new version: ",
									newVersion,
									", is installer: ",
									VideoHelper.m_isUpdateInstaller
								}));
                                VideoHelper.DownloadUpdate(Conversions.ToString(updateUrl));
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

        /// <summary>
        /// Runs the downloaded installer with the silent-install switch and blocks until it exits.
        /// It returns true only for exit code 0; a launch failure is logged and returns false.
        /// </summary>
        private static bool InstallUpdate(object installerFileName)
        {
            bool result;
            try
            {
                Process process = new Process();
                process.StartInfo.FileName = Conversions.ToString(installerFileName);
                process.StartInfo.Arguments = "/verysilent";
                process.Start();
                // This blocks the calling thread, here the download completion thread, for the
                // whole install.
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

        /// <summary>
        /// Downloads updateUrl into Config.TempDir under the helper's file name and returns
        /// immediately; DownloadUpdateComplete handles the result. Progress is re-raised through
        /// OnDownloadingUpdate. If the download cannot be started, the completion event fires with
        /// false.
        /// </summary>
        private static void DownloadUpdate(string updateUrl)
        {
            try
            {
                string outputFile = Path.Combine(Config.TempDir, "ZenvitorVideoHelper.dll");
                Logger.Log.i("Output file: " + outputFile);
                EasyHttp easyHttp = new EasyHttp();
                // The event field is read again on every progress tick, so handlers added or
                // removed during the download take effect at once.
                EasyHttp.ProgressChangedDelegate progressChanged = (sender, args) =>
                {
                    VideoHelper.OnDownloadingUpdateEventHandler onDownloadingUpdateEvent = VideoHelper.OnDownloadingUpdateEvent;
                    if (onDownloadingUpdateEvent != null)
                    {
                        onDownloadingUpdateEvent(sender, args);
                    }
                };
                easyHttp.DownloadFileAsync(updateUrl, progressChanged, new EasyHttp.CompletedDelegate(VideoHelper.DownloadUpdateComplete), true, outputFile, false, null);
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

        /// <summary>
        /// Completion callback. An error reports false. An installer download is run and its result
        /// reported. A plain helper is accepted only if its own "--version" is higher than the
        /// current one, and is then moved over the shared copy. If that move fails, it is parked as
        /// the ".update" file for the next CheckUpdate. The version-too-low and parked paths raise
        /// no completion event.
        /// </summary>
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
                    // On Unix the downloaded file is made executable first, because GetVersion
                    // must run it to read its version.
                    if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("chmod", "+x \"" + e.FileName + "\"").WaitForExit();
                    uint version = VideoHelper.GetVersion(e.FileName);
                    // The downloaded file's own version is compared, not the server id. A file
                    // reporting 0, for example one that fails to run, is rejected here.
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
                        // The shared copy could not be replaced, for example while it is in use.
                        // The file is parked as m_commDirUpdateFile, which CheckUpdateAsync moves
                        // into place on its next run.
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
                // Refreshes the stored versions so HelperFile and Version point to the newly
                // placed file. This runs for every non-error outcome, including installer runs.
                VideoHelper.CheckVersion();
            }
        }

        /// <summary>
        /// Rewrites path-style googlevideo.com playback URLs into query-string form and drops the
        /// "range" pair. Any other URL, an odd number of path segments, or any exception returns
        /// the input unchanged.
        /// </summary>
        public static string GetCorrectYouTubeVideoUrl(string url)
        {
            string result;
            try
            {
                Uri uri = new Uri(url);
                string host = uri.Host.ToLower();
                string absolutePath = uri.AbsolutePath;
                // The host test uses Contains, so any subdomain such as r1.googlevideo.com
                // matches. The path must carry both an "/itag/" segment and "source/youtube".
                if (host.Contains("googlevideo.com") && Operators.CompareString(absolutePath, "videoplayback", false) != 0 && absolutePath.Contains("/itag/") && absolutePath.Contains("source/youtube"))
                {
                    string baseUrl = string.Format("{0}://{1}/videoplayback", uri.Scheme, uri.Host);
                    // The "/videoplayback" base is removed, slashes are trimmed and the rest is
                    // split into alternating key and value segments. For example,
                    // ".../videoplayback/itag/22/source/youtube/range/0-100" becomes six parts.
                    string[] pathParts = url.Replace(baseUrl, "").Trim(new char[]
					{
						'/'
					}).Split(new char[]
					{
						'/'
					});
                    // Segments must pair up exactly; an odd count means the path is not key/value
                    // shaped, and the original url is returned.
                    if (pathParts.Count<string>() % 2 == 0)
                    {
                        StringBuilder stringBuilder = new StringBuilder();
                        int lastIndex = pathParts.Count<string>() - 1;
                        for (int i = 0; i <= lastIndex; i += 2)
                        {
                            string key = pathParts[i];
                            // Commas inside values are percent-encoded so they survive as part of
                            // a query value.
                            string value = pathParts[i + 1].Replace(",", "%2C");
                            if (Operators.CompareString(key, "range", false) != 0)
                            {
                                stringBuilder.AppendFormat("{0}={1}&", key, value);
                            }
                        }
                        string query = stringBuilder.ToString().Trim(new char[]
						{
							'&'
						});
                        result = string.Format("{0}?{1}", baseUrl, query);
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

        /// <summary>
        /// Copies the common fields from one JSON node onto vi through late binding. Any object
        /// with matching property names works; callers pass SpideredVideoInfo,
        /// SpideredVideoFormatItem and SpideredVideoSegmentItem. vi is passed by ref as object, and
        /// callers cast it back afterwards.
        /// </summary>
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
            // The raw URL is set first, then replaced by its rewritten form. An empty URL is left
            // as it is.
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
            // The extension is lowercased so later comparisons, for example against "mp4", do not
            // depend on case.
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
            // http_headers is optional; when it is absent, the three header properties keep their
            // defaults.
            JObject httpHeaders = (JObject)jsonInfo["http_headers"];
            if (httpHeaders != null)
            {
                NewLateBinding.LateSet(vi, null, "HttpHeaderUserAgent", new object[]
				{
					Utils.GetJsonValueFromKey(httpHeaders, "User-Agent", "")
				}, null, null);
                NewLateBinding.LateSet(vi, null, "HttpHeaderCookie", new object[]
				{
					Utils.GetJsonValueFromKey(httpHeaders, "Cookie", "")
				}, null, null);
                NewLateBinding.LateSet(vi, null, "HttpHeaderReferer", new object[]
				{
					Utils.GetJsonValueFromKey(httpHeaders, "Referer", "")
				}, null, null);
            }
            // The numeric fields are set only when the JSON value is non-empty and numeric.
            // Otherwise the property keeps its default instead of receiving "" or a null value.
            object fileSize = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(jsonInfo, "filesize", ""));
            if (!string.IsNullOrEmpty(Conversions.ToString(fileSize)) && Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(fileSize)))
            {
                NewLateBinding.LateSet(vi, null, "FileSize", new object[]
				{
					fileSize
				}, null, null);
            }
            object duration = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(jsonInfo, "duration", ""));
            if (!string.IsNullOrEmpty(Conversions.ToString(duration)) && Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(duration)))
            {
                NewLateBinding.LateSet(vi, null, "Duration", new object[]
				{
					duration
				}, null, null);
            }
            object height = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(jsonInfo, "height", ""));
            object width = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(jsonInfo, "width", ""));
            object audioBitrate = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(jsonInfo, "abr", ""));
            if (!string.IsNullOrEmpty(Conversions.ToString(width)) && Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(width)))
            {
                NewLateBinding.LateSet(vi, null, "Width", new object[]
				{
					width
				}, null, null);
            }
            if (!string.IsNullOrEmpty(Conversions.ToString(height)) && Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(height)))
            {
                NewLateBinding.LateSet(vi, null, "Height", new object[]
				{
					height
				}, null, null);
            }
            if (!string.IsNullOrEmpty(Conversions.ToString(audioBitrate)) && Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(audioBitrate)))
            {
                NewLateBinding.LateSet(vi, null, "AudioBitrate", new object[]
				{
					audioBitrate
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
            // A codec of "none" in any case is normalised to an empty string. For example, an
            // audio-only format ends with VideoCodec "" and AudioCodec set.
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
            // Only an exact SpideredVideoInfo, not a format or segment item, receives the
            // suggested file name, thumbnail and a second copy of webpage_url.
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
            // The ProtocolType checks run in this order. "rtmp" anywhere in the URL gives RTMP.
            // Otherwise the scheme decides: rtsp gives RTSP, mms gives MMS, and http or https
            // gives HLS for m3u8, F4M for f4m, or else HTTP. Any other scheme leaves ProtocolType
            // unchanged, an empty URL gives Unknown, and any exception also gives Unknown.
            try
            {
                string protocol = Utils.GetJsonValueFromKey(jsonInfo, "protocol", "").ToString().ToLower();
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
                            string extension = Path.GetExtension(uri.AbsolutePath).Replace(".", "");
                            if (protocol.Contains("m3u8") || Operators.CompareString(extension, "m3u8", false) == 0)
                            {
                                NewLateBinding.LateSet(vi, null, "ProtocolType", new object[]
								{
									enumProtocolType.HLS
								}, null, null);
                            }
                            else if (Operators.CompareString(extension, "f4m", false) == 0)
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

        /// <summary>
        /// Builds one item per element of "formats", each filled by ParseBaseInfo, and returns
        /// null, not an empty array, when the key is absent. Each item's WebpageUrl is replaced
        /// with the parent node's webpage_url.
        /// </summary>
        private static SpideredVideoFormatItem[] GetVideoFormatItems(JObject jsonInfo)
        {
            SpideredVideoFormatItem[] result;
            JArray formats = (JArray)jsonInfo["formats"];
            if (formats != null)
            {
                List<SpideredVideoFormatItem> items = new List<SpideredVideoFormatItem>();
                using (IEnumerator<JToken> enumerator = formats.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        // Each element is cast to JObject, so a non-object element throws. GetInfo
                        // catches that and reports it as ErrorMessage.
                        JObject formatJson = (JObject)enumerator.Current;
                        SpideredVideoFormatItem spideredVideoFormatItem = new SpideredVideoFormatItem();
                        object vi = spideredVideoFormatItem;
                        VideoHelper.ParseBaseInfo(formatJson, ref vi);
                        spideredVideoFormatItem = (SpideredVideoFormatItem)vi;
                        spideredVideoFormatItem.WebpageUrl = Conversions.ToString(Utils.GetJsonValueFromKey(jsonInfo, "webpage_url", ""));
                        items.Add(spideredVideoFormatItem);
                    }
                }
                result = items.ToArray();
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Builds one item per element of "entries", each with its own format list. It returns null
        /// when the key is absent. jsonInfo is read through a late-bound indexer, which amounts to
        /// jsonInfo["entries"].
        /// </summary>
        private static SpideredVideoSegmentItem[] GetVideoSegmentItems(object jsonInfo)
        {
            SpideredVideoSegmentItem[] result;
            JArray entries = (JArray)NewLateBinding.LateGet(jsonInfo, null, "Item", new object[]
			{
				"entries"
			}, null, null, null);
            if (entries != null)
            {
                List<SpideredVideoSegmentItem> items = new List<SpideredVideoSegmentItem>();
                using (IEnumerator<JToken> enumerator = entries.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        JObject entryJson = (JObject)enumerator.Current;
                        SpideredVideoSegmentItem spideredVideoSegmentItem = new SpideredVideoSegmentItem();
                        object vi = spideredVideoSegmentItem;
                        VideoHelper.ParseBaseInfo(entryJson, ref vi);
                        spideredVideoSegmentItem = (SpideredVideoSegmentItem)vi;
                        spideredVideoSegmentItem.Formats = VideoHelper.GetVideoFormatItems(entryJson);
                        items.Add(spideredVideoSegmentItem);
                    }
                }
                result = items.ToArray();
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Runs the helper for url with optional credentials, extracts the JSON it prints and fills
        /// a SpideredVideoInfo. On failure the returned object carries ErrorMessage: either the
        /// cleaned helper output or the exception message. This overload never throws.
        /// </summary>
        private static SpideredVideoInfo GetInfo(string url, string username, string password, string viewpassword)
        {
            SpideredVideoInfo spideredVideoInfo = new SpideredVideoInfo();
            try
            {
                string authArgs = "";
                // Login arguments are added only when both the username and the password are
                // non-empty. The video password is added on its own.
                if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
                {
                    authArgs = string.Format("--username \"{0}\" --password \"{1}\"", VideoHelper.EscapeArgument(username), VideoHelper.EscapeArgument(password));
                }
                if (!string.IsNullOrEmpty(viewpassword))
                {
                    authArgs += string.Format(" --video-password \"{0}\"", VideoHelper.EscapeArgument(viewpassword));
                }
                // The URL and the credentials are escaped and wrapped in double quotes, so spaces
                // and quotes in them stay within a single argument.
                string arguments = string.Format(" {0} \"{1}\" {2}", "--dump-single-json --youtube-skip-dash-manifest --no-playlist", VideoHelper.EscapeArgument(url), authArgs);
                string helperFile = VideoHelper.HelperFile;
                Exception ex = null;
                string output = VideoHelper.FilterYouTubeOutput(Utils.GetProcessOutput(helperFile, arguments, ref ex));
                // Keeps the text from the first "{" to the last "}", dropping any warning lines
                // printed around the JSON. The helper output is stored before parsing, even when
                // it is empty.
                string json = Utils.RegexGet(output, "\\{.*\\}", true);
                spideredVideoInfo.DownloadHelperOutput = json;
                if (!string.IsNullOrEmpty(json))
                {
                    // JObject.Parse throws on malformed text; the outer catch turns that into
                    // ErrorMessage.
                    JObject jsonInfo = JObject.Parse(json);
                    if (jsonInfo != null)
                    {
                        object vi = spideredVideoInfo;
                        VideoHelper.ParseBaseInfo(jsonInfo, ref vi);
                        spideredVideoInfo = (SpideredVideoInfo)vi;
                        spideredVideoInfo.Formats = VideoHelper.GetVideoFormatItems(jsonInfo);
                        spideredVideoInfo.Segments = VideoHelper.GetVideoSegmentItems(jsonInfo);
                        spideredVideoInfo.CheckData();
                    }
                    else
                    {
                        spideredVideoInfo.ErrorMessage = output;
                    }
                }
                else
                {
                    // No JSON found: the cleaned helper output is kept as ErrorMessage so the
                    // caller can show the helper's own error text.
                    spideredVideoInfo.ErrorMessage = output;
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
                // The Uri is built only when authentication infos are given. A malformed url then
                // throws to the caller, while in other cases it becomes ErrorMessage in the
                // private overload.
                Uri uri = new Uri(url);
                string host = uri.Host.Replace("www.", "").Trim().ToLower();
                SpiderVideoAuthenticationInfo matchedInfo = null;
                SpiderVideoAuthenticationInfo[] array = SpiderVideoAuthenticationInfos;
                for (int i = 0; i < array.Length; i++)
                {
                    SpiderVideoAuthenticationInfo authInfo = array[i];
                    if (host == authInfo.Domain.ToLower() || host.EndsWith("." + authInfo.Domain.ToLower()))
                    {
                        matchedInfo = authInfo;
                        break;
                    }
                }
                if (matchedInfo != null)
                {
                    result = VideoHelper.GetInfo(url, matchedInfo.UserName, matchedInfo.UserPassword, matchedInfo.Viewpassword);
                    return result;
                }
            }
            result = VideoHelper.GetInfo(url, string.Empty, string.Empty, string.Empty);
            return result;
        }

        /// <summary>
        /// Runs the helper with the info flags and returns its cleaned console output without
        /// parsing it. additional_args is inserted as-is, unescaped, before the quoted URL, so the
        /// caller must quote its own values.
        /// </summary>
        public static string GetOutput(string url, string additional_args = "")
        {
            string arguments = string.Format(" {0} {1} \"{2}\"", "--dump-single-json --youtube-skip-dash-manifest --no-playlist", additional_args, VideoHelper.EscapeArgument(url));
            string helperFile = VideoHelper.HelperFile;
            Exception ex = null;
            return VideoHelper.FilterYouTubeOutput(Utils.GetProcessOutput(helperFile, arguments, ref ex));
        }

        /// <summary>
        /// Escapes a value for placement inside double quotes on a Windows-style command line.
        /// Backslashes before a quote are doubled and one more is added, so a\"b becomes a\\\"b.
        /// Trailing backslashes are doubled so they do not escape the closing quote, so C:\dir\
        /// becomes C:\dir\\. Other backslashes stay as they are.
        /// </summary>
        private static string EscapeArgument(string value)
        {
            // A null or empty value is returned unchanged, so callers get an empty pair of quotes.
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
                // A run of backslashes is held back until the next character shows whether it
                // precedes a quote.
                stringBuilder.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                stringBuilder.Append(c);
            }
            // The closing quote added by the caller follows directly after this text, so the
            // pending backslashes are doubled.
            stringBuilder.Append('\\', backslashes * 2);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Cleans helper output before it is shown or parsed. It removes the first text matching
        /// "type ... to update ...", points the bug-report link at the product support URL,
        /// replaces the tool name with the helper's base name, and trims. Null or empty input is
        /// returned unchanged. If an exception occurs, the text as modified up to that point is
        /// returned.
        /// </summary>
        private static string FilterYouTubeOutput(string @out)
        {
            string result;
            try
            {
                if (!string.IsNullOrEmpty(@out))
                {
                    // The match extends to the end of the matched text, so the whole update hint
                    // is cut out, not only the phrase "to update".
                    string updateHint = Utils.RegexGet(@out, "type.*to update.*", true);
                    if (!string.IsNullOrEmpty(updateHint))
                    {
                        @out = @out.Replace(updateHint, "");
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
