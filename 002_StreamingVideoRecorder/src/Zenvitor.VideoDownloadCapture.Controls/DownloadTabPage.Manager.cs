/*
 * Manages the list of downloads. Passive downloaders are built from captured traffic and active
 * ones from a page URL; both are added to the shared downloadingVideos list. A downloader that
 * redirects is swapped for its replacements in place. A timer holds the number of running
 * downloads at the concurrency limit, and temp folders of failed downloads can be deleted.
 * LibDownload callbacks pass header text, found videos and status reports, and the filter callback
 * sends takeover results into AddVideoActive. The static VideoDownloader.ProcessingUrls dictionary
 * is the in-flight guard: a URL is claimed before its downloader is built and released afterwards,
 * so the same URL cannot be added twice at once.
 */
using Zenvitor.Infrastructure.Extension;
using Zenvitor.Infrastructure.SystemEx;
using Zenvitor.Net.Video;
using Zenvitor.Utils.IO;
using Zenvitor.Utils.Net;
using Zenvitor.Utils.Software;
using Zenvitor.Utils.Web;
using Zenvitor.VideoDownloadCapture.Download;
using Zenvitor.VideoDownloadCapture.Download.Capture;
using static Zenvitor.VideoDownloadCapture.Download.LibDownload;
using Zenvitor.VideoDownloadCapture.Properties;
using Zenvitor.WebSpider.Data;
using Zenvitor.WebSpider.Model.Translation;
using log4net;
using log4net.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Security.Policy;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    public partial class DownloadTabPage : MainTabPage
    {
        /// <summary>
        /// Queues a downloader for a video captured from traffic. Input is dropped when the video
        /// or its URL is empty. It is also dropped when a P2P video has a known size below
        /// DownloadSizeFilter * 1024 (a filter of 500 drops sizes under 512000, while an unknown
        /// size of 0 passes). The extension filter, a URL already in the list, or a URL another
        /// call is already processing also drop it.
        /// </summary>
        private void AddVideoPassive(VideoDownloadInformation video, string suggestFilaname = null, string originalUrl = null)
        {
            if (video == null || string.IsNullOrEmpty(video.Url)) { return; }
            //downlad if filesize is larger then the limited size.
            if (AppSettings.DownloadSizeFilterEnabled && video.VideoType == enumProtocolType.P2P && video.Size > 0 && video.Size < AppSettings.DownloadSizeFilter * 1024) { return; }
            if (AppSettings.DownloadExtensionFilterEnabled && DownloadEnv.ExcludeFileExtentions.Any(s => string.Equals(s, Path.GetExtension(video.OutFile), StringComparison.OrdinalIgnoreCase))) { return; }
            
            // Scans a ToArray snapshot, so the check does not enumerate the live list while other
            // threads change it.
            if (downloadingVideos.ToArray().Any(downloader => string.Equals(downloader.Url, video.Url, StringComparison.OrdinalIgnoreCase))) { return; }
            // Claims the URL; TryAdd fails when another call already holds it. The continuation
            // below releases the claim.
            if (!VideoDownloader.ProcessingUrls.TryAdd(video.Url, null)) { return; }
           
            Task<bool> task = new Task<bool>(() =>
            {
                // Checked again on the task, because the list may have gained this URL between the
                // first check and the task running.
                if (downloadingVideos.ToArray().All(downloader => !string.Equals(downloader.Url, video.Url, StringComparison.OrdinalIgnoreCase)))
                {
                    var downloader = new VideoDownloaderPassive(video)
                    {
                        SuggestFileName = suggestFilaname,
                        OriginalUrl = originalUrl,
                        OutputAsAudio = AppSettings.DownloadOutputType == (int)DownloadOutputType.Audio
                    };
                    // None lets the scheduler timer start it on its next pass; Paused leaves it
                    // waiting until the user starts it.
                    downloader.Status = AppSettings.DownloadImmediately ? DownloadStatus.None : DownloadStatus.Paused;
                    AddDownloaderToDownlist(downloader, downloadingVideos);
                    return true;
                }
                return false;
            });
            // Runs whether the task succeeds, faults or is cancelled, so the ProcessingUrls claim
            // is released in every case, together with any claim on originalUrl.
            task.ContinueWith(finishedTask =>
            {
                object removed;
                if (video.Url != null)
                    VideoDownloader.ProcessingUrls.TryRemove(video.Url, out removed);
                if (originalUrl != null)
                    VideoDownloader.ProcessingUrls.TryRemove(originalUrl, out removed);

                // Result is read only after ruling out a cancelled or faulted task, because
                // reading it on a faulted task throws. Saving and prompting happen only when a
                // downloader was actually added.
                if (!finishedTask.IsCanceled && !finishedTask.IsFaulted && finishedTask.Result)
                {
                    DownloadEnv.SaveStatus(downloadingVideos, DownloadEnv.ListType.Downlading);
                    if (AppSettings.DownloadPromptOnDetected)
                    {
                        PromptDownloadingDetected(video.Url);
                    }
                }
            });
            task.Start();
        }

        /// <summary>
        /// Adds a downloader that resolves the page URL itself at the given quality, and returns
        /// true only when one was added. extParams may be null; each optional value then falls back
        /// to null, false or an empty subdirectory.
        /// </summary>
        private bool AddVideoActive(string url, enumVideoQuality quality, VideoActiveExtParams extParams)
        {
            var suggestFilaname = extParams?.SuggestFilaname;
            var originalUrl = extParams?.OriginalUrl;
            var isDetected = extParams?.IsDetected == true;
            var subDir = extParams != null ? extParams.SubDir : "";
            var isFromPaste = extParams?.IsFromPaste == true;

            if (string.IsNullOrEmpty(url)) return false;
            if (downloadingVideos.ToArray().Any(downloader => string.Equals(downloader.Url, url, StringComparison.OrdinalIgnoreCase))) { return false; }
            // Claims the URL before validation and construction; false here means another call is
            // already processing it.
            if (!VideoDownloader.ProcessingUrls.TryAdd(url, null)) { return false; }
            if (!UrlHelper.IsValidUrl(url)) { return false; }

            try
            {
                // Construction may throw; the catch below logs the error and returns false.
                var downloader = new VideoDownloaderActive(url, quality, new DwonloaderPresetParams
                {
                    PreferedFileTitle = suggestFilaname,
                    SubDir = subDir,
                })
                {
                    SuggestFileName = suggestFilaname,
                    OriginalUrl = originalUrl,
                    DetectedVideoInfo = extParams?.DetectedVideoInfo,
                };

                downloader.Status = AppSettings.DownloadImmediately ? DownloadStatus.None : DownloadStatus.Paused;
                downloader.FromPaste = isFromPaste;
                AddDownloaderToDownlist(downloader, downloadingVideos);
            }
            catch (Exception e)
            {
                log.ErrorFormat("Error while adding downloader, {0}, {1}.", url, e.Message);
                return false;
            }

            // Reached only after a successful add. It releases this URL and also originalUrl,
            // which a caller such as the filter callback may have claimed.
            object removed;
            if (url != null)
                VideoDownloader.ProcessingUrls.TryRemove(url, out removed);
            if (originalUrl != null)
                VideoDownloader.ProcessingUrls.TryRemove(originalUrl, out removed);
            DownloadEnv.SaveStatus(downloadingVideos, DownloadEnv.ListType.Downlading);
            // Unlike AddVideoPassive, which prompts for every added item, this prompts only for
            // detected items; the non-short-circuit & still needs both values true.
            if (AppSettings.DownloadPromptOnDetected & isDetected)
            {
                PromptDownloadingDetected(url);
            }
            return true;
        }

        /// <summary>
        /// Synchronized locks on the instance for the whole call, so two redirects cannot
        /// interleave their edits of the list and its indexes.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void OnDownloaderRedirecting(object sender, DataEventArgs<VideoDownloader[]> e)
        {
            try
            {
                VideoDownloader downloaderOrig = sender as VideoDownloader;
                VideoDownloader[] downloaders = e.Data;
                // Acts only when the sender is still listed and reported at least one new
                // downloader.
                if (downloaders != null && downloaders.Any() && downloaderOrig != null && downloadingVideos.Contains(downloaderOrig))
                {
                    // Unhooks the old downloader so its later events no longer reach this page.
                    downloaderOrig.Redirecting -= OnDownloaderRedirecting;
                    downloaderOrig.PropertyChanged -= OnDownloaderPropertieChanged;
                    var index = downloadingVideos.IndexOf(downloaderOrig);

                    // The first new downloader takes the old one's slot and grid row. It gets the
                    // same handlers so that its own redirects and property changes are handled.
                    var downloaderNew = downloaders.First();
                    downloaderNew.Redirecting += OnDownloaderRedirecting;
                    downloaderNew.PropertyChanged += OnDownloaderPropertieChanged;
                    downloadingVideos[index] = downloaderNew;
                    RebindDownloadingRowDownloader(index, downloaderOrig, downloaderNew);

                    downloaderNew.Start();

                    // Each remaining downloader is inserted at index + 1, so reversing first keeps
                    // the reported order. For [A, B, C], A replaces the slot, then C and then B go
                    // in at index + 1, giving A, B, C. A URL already listed is disposed instead of
                    // added.
                    downloaders.Skip(1).Where(downloader => downloader != null).Reverse().ForEach(downloader =>
                    {
                        if (downloadingVideos.ToArray().Any(existing => string.Equals(existing.Url, downloader.Url, StringComparison.OrdinalIgnoreCase)))
                        {
                            downloader.Dispose();
                        }
                        else
                        {
                            // None lets the scheduler start these within the concurrency limit.
                            downloader.Status = DownloadStatus.None;
                            downloadingVideos.Insert(index + 1, downloader);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error while redirecting downloader, {0}.", ex.Message);
            }
        }

        /// <summary>
        /// Runs on the UI thread. The row's Tag is swapped only if the row still exists and still
        /// points to the old downloader, so a grid that shrank or changed in the meantime is left
        /// untouched.
        /// </summary>
        private void RebindDownloadingRowDownloader(int rowIndex, VideoDownloader downloaderOld, VideoDownloader downloaderNew)
        {
            this.SafeBeginInvokeCallback(() =>
            {
                if (rowIndex >= 0 && rowIndex < dgvDownloading.Rows.Count)
                {
                    if (dgvDownloading.Rows[rowIndex].Tag as VideoDownloader == downloaderOld)
                    {
                        dgvDownloading.Rows[rowIndex].Tag = downloaderNew;
                    }
                }
            });
        }

        private void DownloadManagerTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // A System.Timers.Timer can raise Elapsed again on another thread while a pass is
            // still running; this flag skips overlapping ticks.
            if (DlmgrChecking) return;
            
            DlmgrChecking = true;
            try
            {
                DownloadManagerCheckProc();
            }
            catch (Exception ex)
            {
                log.Error("Error in checking downloaders, " + ex.Message);
            }
            // Reset after the try/catch, so an exception in a pass does not block every later
            // tick.
            DlmgrChecking = false;
        }

        /// <summary>
        /// Makes two passes over one snapshot. The first counts active downloaders in list order
        /// and stops any beyond the limit, except merging or converting ones, which keep counting.
        /// The second starts None downloaders until the limit is reached. For a limit of 2 with
        /// Downloading, Merging, Downloading, None, the counts run 1, 2, then 3: the third is
        /// stopped and the count drops back to 2. Because 2 &gt;= 2 the pass returns and the None
        /// entry stays idle.
        /// </summary>
        private void DownloadManagerCheckProc()
        {
            VideoDownloader[] downloaders = downloadingVideos.ToArray();
            if (downloaders.Length == 0) { return; }
            int numOfPendingTasks = 0;
            // Read once, so both passes use the same limit.
            var currency = DownloadingCocurrency;

            foreach (VideoDownloader downloader in downloaders)
            {
                if (downloader.Status == DownloadStatus.Initializing 
                    || downloader.Status == DownloadStatus.Initialized 
                    || downloader.Status == DownloadStatus.Merging
                    || downloader.Status == DownloadStatus.Converting
                    || downloader.Status == DownloadStatus.Starting 
                    || downloader.Status == DownloadStatus.Downloading
                    || downloader.Status == DownloadStatus.Redirecting)
                {
                    numOfPendingTasks += 1;
                    // Merging and converting downloads are never stopped, so the count can stay
                    // above the limit: with a limit of 1 and Downloading, Merging, the count ends
                    // at 2.
                    if (numOfPendingTasks > currency && downloader.Status != DownloadStatus.Merging && downloader.Status != DownloadStatus.Converting)
                    {
                        //pasue a task that is downloading.
                        downloader.Stop(true);
                        numOfPendingTasks -= 1;
                    }
                }
            }

            if (numOfPendingTasks >= currency) { return; }
            foreach (VideoDownloader downloader in downloaders)
            {
                if (downloader.Status == DownloadStatus.None)
                {
                    downloader.Start();
                    numOfPendingTasks += 1;
                    if (numOfPendingTasks >= currency) { break; }
                }
            }
        }
          
        /// <summary>
        /// Deletes the temp directory of each failed downloader in the list. Each error is logged
        /// and the loop moves on. The downloaders themselves stay in the list.
        /// </summary>
        private void DeleteFailedDownloaderCache()
        {
            VideoDownloader[] downloaders = downloadingVideos.ToArray();
            if (downloaders.Length == 0) { return; }

            foreach (VideoDownloader downloader in downloaders)
            {
                if (downloader == null) continue;
                if (downloader.Status == DownloadStatus.Failed)
                {
                    try
                    {
                        if (Directory.Exists(downloader.TempPath))
                        {
                            Directory.Delete(downloader.TempPath, true);
                            log.InfoFormat("Temp dir deleted for failed task: {0}.", downloader.TempPath);
                        }
                    }
                    catch (Exception ex)
                    {
                        log.ErrorFormat("Error in deleting temp dir for failed task: {0}, {1}.", downloader.TempPath, ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Handles a found video. It parses the request and response text into header collections
        /// and skips the video when the Referer host matches a listed site. It then renames a copy
        /// of the video and hands the copy to DetectedHttpService.
        /// </summary>
        private void OnLibDownloadGetVideo(VideoDownloadInformation video)
        {
            NameValueCollection requestHeaders = new NameValueCollection();

            var request = video.Request;
            if (request != null)
            {
                request.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => s.Trim())
                    .Where(s => !string.IsNullOrWhiteSpace(s) && s.Contains(": ") && char.IsLetter(s[0]) && !s.StartsWith("GET ", StringComparison.OrdinalIgnoreCase) && !s.StartsWith("POST ", StringComparison.OrdinalIgnoreCase))
                    .Select(s => s.Split(":".ToCharArray(), 2, StringSplitOptions.RemoveEmptyEntries).Select(part => part.Trim()).ToArray())
                    .Where(strings => strings != null && strings.Length == 2)
                    .ForEach(strings =>
                    {
                        requestHeaders.Add(strings[0], strings[1]);
                    });
            }

            // NameValueCollection keys are case-insensitive by default, so "referer" also matches.
            // Repeated names are joined with commas.
            var referer = requestHeaders["Referer"];
            if (!string.IsNullOrWhiteSpace(referer))
            {
                var refererUri = new Uri(referer).ForceCanonical();
                var host = refererUri.Host;
                //跳过某些网站的嵌入式资源。
                if (new[] { "cwtv.com", "youku.com", "iqiyi.com", "tudou.com", "mgtv.com", "sohu.com", "qq.com" }.Any(s => host.Contains(s, StringComparison.OrdinalIgnoreCase)))
                {
                    return;
                }
            }

            var responseHeaders = new NameValueCollection();

            var response = video.Response;
            if (response != null)
            {
                response.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => s.Trim())
                    .Where(s => !string.IsNullOrWhiteSpace(s) && s.Contains(": ") && char.IsLetter(s[0]) && !s.StartsWith("GET ", StringComparison.OrdinalIgnoreCase) && !s.StartsWith("POST ", StringComparison.OrdinalIgnoreCase))
                    .Select(s => s.Split(":".ToCharArray(), 2, StringSplitOptions.RemoveEmptyEntries).Select(part => part.Trim()).ToArray())
                    .Where(strings => strings != null && strings.Length == 2)
                    .ForEach(strings =>
                    {
                        responseHeaders.Add(strings[0], strings[1]);
                    });
            }

            // Works on a copy so the object passed in by the callback is not changed. If Clone
            // does not return a VideoDownloadInformation, nothing is processed.
            var videoCopy = video.Clone() as VideoDownloadInformation;
            if (videoCopy != null)
            {
                // The new name is the title taken from the URL, or "detected" if none is found,
                // plus the extension of the previous OutFile.
                var ext = FileDirectoryHelper.GetFileExt(videoCopy.OutFile);
                var title = FileNameHelper.RemoveErrorChars(UrlHelper.TryGetFileTitleFromUrl(videoCopy.Url));
                if (!string.IsNullOrEmpty(title))
                {
                    videoCopy.OutFile = title + ext;
                }
                else
                {
                    videoCopy.OutFile = "detected" + ext;
                }
                // HTTP_MP4 videos are passed without a real URL or headers; all other types get
                // RealUrl and both parsed header sets.
                if (videoCopy.VideoType == enumProtocolType.HTTP_MP4)
                {
                    Zenvitor.Utils.VideoGrabber.Utilities.DetectedHttpService.Process(videoCopy, null, null, null);
                }
                else
                {
                    Zenvitor.Utils.VideoGrabber.Utilities.DetectedHttpService.Process(videoCopy, videoCopy.RealUrl, requestHeaders, responseHeaders);
                }
            }
        }

        /// <summary>
        /// Finds the passive downloader whose Url or RealUrl matches the reported URL, ignoring
        /// case, and updates its status. Lookup and update errors are logged rather than thrown
        /// back into the callback.
        /// </summary>
        private void OnLibDownloadReportVideo(VideoDownloadStatus status)
        {
            if (status != null)
            {
                VideoDownloaderPassive passiveDownloader = null;
                var downloaders = downloadingVideos.ToArray();
                try
                {
                    passiveDownloader = downloaders.FirstOrDefault(downloader => downloader is VideoDownloaderPassive && (string.Equals(status.Url, downloader.Url, StringComparison.OrdinalIgnoreCase) || string.Equals(status.Url, downloader.RealUrl, StringComparison.OrdinalIgnoreCase))) as VideoDownloaderPassive;
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in handle reported video: {0}.", ex.Message);
                    passiveDownloader = null;
                }
                if (passiveDownloader != null)
                {
                    try
                    {
                        passiveDownloader.UpdatePassiveVideoDownloadStatus(status);
                    }
                    catch (Exception ex)
                    {
                        log.ErrorFormat("Error in update reported status: {0}.", ex.Message);
                    }
                }
            }
        }

        private void OnLibDownloadRecordLog(IntPtr pLog)
        {
        }

        /// <summary>
        /// Returns true for a null pointer and for the TakeOver, NeedFilter and Abandon results;
        /// any other result returns false.
        /// </summary>
        private bool OnLibDownloadFilter(IntPtr pHeader)
        {
            if (pHeader == IntPtr.Zero)
            {
                return true;
            }
            var strHeader = Marshal.PtrToStringAnsi(pHeader) ?? string.Empty;
            // Splits on the whole Environment.NewLine sequence rather than its characters, then
            // trims entries and drops empty ones.
            var entries = strHeader.Trim().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => !string.IsNullOrEmpty(s)).ToArray();

            string recommandUrl, recommandName, originalUrl;
            // Passes the default quality and 5 as a pair, along with a snapshot of current
            // downloads. The filter returns the recommended URL and name and the original URL
            // through out parameters.
            var result = DownloadFiltersOuter.Handle(entries, new Tuple<int, int>((int)DownloadEnv.DefaultVideoQuality, 5), downloadingVideos.ToArray(), out recommandUrl, out recommandName, out originalUrl);
            switch (result)
            {
                case DownloadFiltersOuter.FilterResult.TakeOver:
                    {
                        var extParams = new VideoActiveExtParams
                        {
                            SuggestFilaname = recommandName,
                            OriginalUrl = originalUrl,
                            IsDetected = true,
                        };
                        // AddVideoActive releases originalUrl only on success, so a failed add
                        // releases it here.
                        if (!AddVideoActive(recommandUrl, DownloadEnv.DefaultVideoQuality, extParams) && originalUrl != null)
                        {
                            object removed;
                            VideoDownloader.ProcessingUrls.TryRemove(originalUrl, out removed);
                        }
                        return true;
                    }
                case DownloadFiltersOuter.FilterResult.NeedFilter:
                    {
                        // Only m3u8 and f4m playlists are forwarded, with empty header
                        // collections; other NeedFilter URLs just return true.
                        if (recommandUrl.Contains(".m3u8", StringComparison.OrdinalIgnoreCase) || recommandUrl.Contains(".f4m", StringComparison.OrdinalIgnoreCase))
                        {
                            Zenvitor.Utils.VideoGrabber.Utilities.DetectedHttpService.Process(true, recommandUrl, new NameValueCollection(), new NameValueCollection());
                        }
                        return true;
                    }
                case DownloadFiltersOuter.FilterResult.Abandon:
                    return true;
                default:
                    return false;
            }
        }
    }
}
