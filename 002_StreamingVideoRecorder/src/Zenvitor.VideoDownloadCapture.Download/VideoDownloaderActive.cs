/*
 * Downloads a video from a page url in active mode. Initialization asks VideoSpider for the page's
 * video info, which is cached for 600 seconds, and picks the requested quality or a fallback item.
 * It then either returns redirect targets for non-HTTP streams or returns a file name, size and
 * source. Starting runs Initialize, reserves the output path and temp folder, and fetches each
 * chosen url into a numbered .temp file, resuming partial .temp_ files with HTTP ranges on a
 * scheduler that allows three fetches at once. A continuation chain checks the shared byte
 * counters _totalSize, _allGetSize and _allExistSize, which the speed timer also reads, then
 * merges or muxes the parts, optionally converts them to audio, and sets the final status. The
 * record can be saved to and restored from an XML element.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Linq;
using Zenvitor.Infrastructure.Extension;
using Zenvitor.Media.FFMpeg;
using Zenvitor.Net.Video;
using Zenvitor.Utils.VideoGrabber;
using Zenvitor.VideoDownloadCapture.Controls;
using Zenvitor.VideoDownloadCapture.Properties;
using static Zenvitor.VideoDownloadCapture.Download.LibDownload;
using log4net;
using Zenvitor.VideoDownloadCapture.LoginRegister;

namespace Zenvitor.VideoDownloadCapture.Download
{
    public class VideoDownloaderActive : VideoDownloader
    {
        private readonly ILog log = LogManager.GetLogger(typeof(VideoDownloaderActive));

        /// <summary>
        /// Seconds a spider result stays usable. GetVideoActive asks the spider again once the last
        /// successful fetch is older than this, that is after ten minutes.
        /// </summary>
        private const int DefaultUrlExpires = 600;

        /// <summary>
        /// Last spider result. It starts as an empty instance rather than null, so the start path
        /// can read its FileSize and Segments even when GetVideoActive has not run, for example
        /// after a detected url or a record loaded from XML. GetVideoActive replaces it, possibly
        /// with null.
        /// </summary>
        private SpideredVideoInfo _videoActive = new SpideredVideoInfo();
        private readonly string _urlActive;

        /// <summary>
        /// Quality requested at construction. It is exposed through Quality and used to pick
        /// _videoQualityInfo from the spider result.
        /// </summary>
        private readonly enumVideoQuality _quality;
        //user selected quality
        private SpideredVideoQualityInfo _videoQualityInfo;

        /// <summary>
        /// Controls how often OnTimerSpeedElapsed recomputes the speed. Its SyncRoot is the lock
        /// held for the whole of each timer tick.
        /// </summary>
        private SpeedParameters _speedParameters = new SpeedParameters(4);
        /// <summary>
        /// Guards the cache formed by _videoActive and _lastGetVideoActiveTime in GetVideoActive.
        /// </summary>
        private readonly object _lockGetVideoActive = new object();
        /// <summary>
        /// MinValue marks the cache as stale, so the next GetVideoActive call asks the spider
        /// again.
        /// </summary>
        private DateTimeOffset _lastGetVideoActiveTime = DateTimeOffset.MinValue;
        /// <summary>
        /// Scheduler for the per-url part downloads. The pair's concurrency limit of 3 lets at most
        /// three parts be fetched at once while further part tasks wait in its queue.
        /// </summary>
        private readonly TaskScheduler _taskScheduler = new ConcurrentExclusiveSchedulerPair(TaskScheduler.Default, 3).ConcurrentScheduler;

        /// <summary>
        /// Constructor for Active download.
        /// </summary>
        /// <param name="url">Non-null, active url to analysis.</param>
        /// <param name="quality">Video quality to download.</param>
        /// <param name="dpParams">Optional, if null, record download info don't save in config file.</param>
        public VideoDownloaderActive(string url, enumVideoQuality quality = enumVideoQuality.Hign, DwonloaderPresetParams dpParams = null) : base(dpParams)
        {
            // A null or empty url is rejected here, so a constructed instance always has a
            // non-empty _urlActive.
            if (string.IsNullOrEmpty(url))
                throw new ArgumentNullException("Empty url dpParams!");

            Mode = DownloadMode.Active;
            _urlActive = url;
            _quality = quality;
            // Taken from the app setting at construction time. LoadFromXml overwrites it
            // afterwards with the saved value.
            OutputAsAudio = AppSettings.DownloadOutputType == (int)DownloadOutputType.Audio;

            //set source
            if (!string.IsNullOrWhiteSpace(Url))
            {
                try
                {
                    var host = new Uri(Url).ForceCanonical().Host;
                    if (!string.IsNullOrWhiteSpace(host))
                    {
                        Source = host.StartsWith("www.") && host.Length > 4 ? host.Substring(4) : host;
                    }
                }
                catch
                {
                }
            }

            AddToLogs($"Active constructor: {this.Quality} @ {this.Url} -> {this.FileName}");
        }

        #region Public properties

        /// <summary>
        /// Read-only: the value comes from the constructor and cannot change later.
        /// </summary>
        public override enumVideoQuality Quality
        {
            get { return _quality; }
        }

        /// <summary>
        /// Get download url, only active was identified successfully.
        /// </summary>
        public override string RealUrl
        {
            // The page url itself. Stream urls found by the spider are handed out through
            // InitializeResult.RedirectTarget instead.
            get { return Url; }
        }

        public override string Url
        {
            // Never null, even though the backing field is checked for null.
            get { return _urlActive ?? string.Empty; }
        }

        public override enumProtocolType VideoType
        {
            // Reported as HTTP even when the spider finds RTMP or other streams. Those are passed
            // on as redirect targets from InterInitialize rather than fetched by this class.
            get { return enumProtocolType.HTTP; }
        }

        #endregion

        #region Override object

        /// <summary>
        /// Only another active downloader can be equal. It must also pass the base comparison and
        /// have the same page url, compared ordinally and case-sensitively.
        /// </summary>
        public override bool Equals(VideoDownloader other)
        {
            var otherActive = other as VideoDownloaderActive;
            if (otherActive == null)
                return false;

            return base.Equals(other) && string.Equals(_urlActive, otherActive._urlActive);
        }

        public override int GetHashCode()
        {
            // Multiplication binds before XOR, so this is (Quality * 397) ^ url hash. A null url
            // contributes 0.
            return (int)Quality * 397 ^ (_urlActive != null ? _urlActive.GetHashCode() : 0);
        }

        #endregion

        #region override VideoDownloader

        /// <summary>
        /// Resolves what to download. It returns Initialized, with file name, size and source, when
        /// the start path will fetch urls itself. It returns Redirecting with
        /// VideoDownloadInformation targets for non-HTTP streams or playlist urls, Stopped if the
        /// download was stopped during the spider call, and Failed otherwise. It leaves
        /// _videoQualityInfo and _videoActive set for InterStartNew to read.
        /// </summary>
        protected override InitializeResult InterInitialize()
        {
            if (string.IsNullOrEmpty(_urlActive))
            {
                log.Error("Active url is empty.");
                return new InitializeResult { Status = DownloadStatus.Failed };
            }

            SpideredVideoInfo spideredInfo;
            SpideredBasicVideoInfo basicInfo;
            long size;
            string host;
            string fileName;


            //if known, return redirect urls and file info
            if (DetectedVideoInfo != null)
            {
                // A url that was already detected needs no spider call. InterStartNew fetches
                // DetectedVideoInfo.Url directly, so no file name, size or source is returned
                // here.
                AddToLogs("Initialize: Direct download.");

                return new InitializeResult
                {
                    Status = DownloadStatus.Initialized
                };
            }

            // call VIDEO.GetInfo to get video info
            try
            {
                AddToLogs(string.Format("Initialize: Getting video info, version: {0}, {1}.", "20170427", VideoSpider.VideoHelperVersion));
                // Blocks until the spider answers or the cached answer is reused. GetVideoActive
                // returns null when the spider throws.
                spideredInfo = GetVideoActive(_urlActive);

                // A stop can arrive during the slow spider call. Checking here keeps a stopped
                // download from reporting Initialized.
                if (this.Status == DownloadStatus.Stopped)
                {
                    return new InitializeResult
                    {
                        Status = DownloadStatus.Stopped
                    };
                }

                if (spideredInfo == null)
                {
                    AddToLogs("Initialize: Video.GetInfo get null video info. Failed.");

                    // Retry succeeds only for urls whose path ends in .m3u8 or .f4m, which become
                    // HLS or HDS redirects. Every other url falls back to Failed.
                    return this.Retry() ?? new InitializeResult { Status = DownloadStatus.Failed };
                }

                // basicInfo starts as the whole page result and may be swapped below for a single
                // format or segment.
                basicInfo = spideredInfo;

                // note: mode active,
                // 1 requested quality: 720p, 360p
                _videoQualityInfo = spideredInfo.GetVideoQualityInfo(Quality);

                // note: mode active,
                // 2 other qualities, include unknown_video
                if (_videoQualityInfo == null)
                {
                    // No entry matches the requested quality, so the code falls back to the
                    // page-level info itself or to its only format or segment.
                    AddToLogs("Initialize: Video.GetInfo got empty quality info.");
                    if (!string.IsNullOrEmpty(spideredInfo.ErrorMessage))
                    {
                        AddToLogs("Initialize: Video.GetInfo error msg: " + spideredInfo.ErrorMessage);
                    }

                    //unknown_video only check basic video
                    if (string.IsNullOrEmpty(basicInfo.VideoUrl) || string.Equals(basicInfo.ExtensionName, "unknown_video", StringComparison.OrdinalIgnoreCase))
                    {
                        // Fallback order: first the single entry of Formats, when Formats holds
                        // exactly one entry and that entry has a url and an extension other than
                        // unknown_video. Failing that, the same test is applied to Segments.
                        // Arrays with two or more entries give null here; for example, three
                        // segments leave basicInfo null, and the segment list is then used at
                        // start time.
                        basicInfo = (spideredInfo.Formats?.Length == 1
                                  ? spideredInfo.Formats?.OfType<SpideredBasicVideoInfo>().FirstOrDefault(
                                      info => !string.IsNullOrEmpty(info.VideoUrl) && !string.Equals(info.ExtensionName, "unknown_video", StringComparison.OrdinalIgnoreCase))
                                  : null) ?? (spideredInfo.Segments?.Length == 1
                                                  ? spideredInfo.Segments?.OfType<SpideredBasicVideoInfo>().FirstOrDefault(
                                                      info => !string.IsNullOrEmpty(info.VideoUrl) && !string.Equals(info.ExtensionName, "unknown_video", StringComparison.OrdinalIgnoreCase))
                                                  : null);
                    }

                    //unknown_video and no basic info, try from segments or formats
                    if (basicInfo == null)
                    {
                        // Returns early only when basicInfo is null and both arrays exist and are
                        // empty. The lifted comparison on a null array is false, so a null Formats
                        // or Segments skips this return and initialization goes on with
                        // spideredInfo.
                        if (spideredInfo.Formats?.Length < 1)
                        {
                            if (spideredInfo.Segments?.Length < 1)
                            {
                                AddToLogs("Initialize: Video.GetInfo video url is empty.");
                                return this.Retry() ?? new InitializeResult { Status = DownloadStatus.Failed };
                            }
                        }
                    }

                    // A reference comparison, true only when a format or segment replaced the
                    // page-level info.
                    if (basicInfo != null && basicInfo != spideredInfo)
                    {
                        AddToLogs("Initialize: Video.GetInfo from Segments or Formats.");
                    }
                }

                // Stays empty if the host lookups below throw.
                host = "";

                // generate output file path
                if (basicInfo != null)
                {
                    // init result file is active's file name
                    var suggestedFileName = !string.IsNullOrEmpty(SpecifiedFileTitle)
                                                ? SpecifiedFileTitle
                                                : !string.IsNullOrEmpty((basicInfo as SpideredVideoInfo)?.SuggestedName)
                                                          ? ((SpideredVideoInfo)basicInfo).SuggestedName
                                                          : basicInfo.Title;
                    // The extension comes from the chosen quality only when that quality has
                    // exactly one item. Otherwise basicInfo's extension is used.
                    string extensionName = _videoQualityInfo != null && _videoQualityInfo.Items.Length == 1
                                               ? _videoQualityInfo.Items[0].ExtensionName
                                               : basicInfo.ExtensionName;
                    fileName = GetFileNameFromSuggested(suggestedFileName, extensionName);

                    // Note: set file size same as yt, but may wrong! dailymotion mode active.
                    size = basicInfo.FileSize;

                    // init result source
                    try
                    {
                        if (!string.IsNullOrWhiteSpace((basicInfo as SpideredVideoInfo)?.Host))
                        {
                            host = ((SpideredVideoInfo)basicInfo).Host;
                        }
                        else
                        {
                            var uri = new Uri(_urlActive).ForceCanonical();
                            host = uri.Host.StartsWith("www.") && uri.Host.Length > 4 ? uri.Host.Substring(4) : uri.Host;
                        }
                    }
                    catch
                    {
                        //do nothing
                    }

                    // init result with download urls
                    LibDownload.VideoDownloadInformation[] urls = null;

                    // Only the fallback path with a non-HTTP protocol is redirected. HTTP content
                    // and any matched quality are fetched later by InterStartNew.
                    if (_videoQualityInfo == null && basicInfo.ProtocolType != enumProtocolType.HTTP)
                    {
                        //url is rtmp or mms
                        urls = (basicInfo as SpideredVideoSegmentItem)?.Formats == null ? new[]
                                   {
                                       new VideoDownloadInformation
                                       {
                                           // For RTMP with a url, RealUrl holds an rtmpdump
                                           // command line: -r gives the stream url, -y the play
                                           // path when there is one, and -o a new GUID in "N"
                                           // format (32 hex digits, no dashes) plus the extension.
                                           // Other protocols pass the raw url. Request holds
                                           // Cookie and User-Agent header lines joined by
                                           // newlines, with absent headers left out. A segment
                                           // item with Formats gets one target per format.
                                           RealUrl = basicInfo.ProtocolType == enumProtocolType.RTMP && !string.IsNullOrWhiteSpace(basicInfo.VideoUrl)
                                                     ? (!string.IsNullOrWhiteSpace(basicInfo.PlayPath)
                                                            ? string.Format("rtmpdump -r \"{0}\" -y \"{1}\" -o \"{2:N}.{3}\"", EscapeCommandValue(basicInfo.VideoUrl), EscapeCommandValue(basicInfo.PlayPath), Guid.NewGuid(), EscapeCommandValue(basicInfo.ExtensionName))
                                                            : string.Format("rtmpdump -r \"{0}\" -o \"{1:N}.{2}\"", EscapeCommandValue(basicInfo.VideoUrl), Guid.NewGuid(), EscapeCommandValue(basicInfo.ExtensionName)))
                                                     : basicInfo.VideoUrl,
                                           OutFile = fileName,
                                           VideoType = basicInfo.ProtocolType,
                                           Request = string.Join(Environment.NewLine, new[] { basicInfo.HttpHeaderCookie == null ? null : "Cookie: " + basicInfo.HttpHeaderCookie, basicInfo.HttpHeaderUserAgent == null ? null : "User-Agent: " + basicInfo.HttpHeaderUserAgent }.Where(s => !string.IsNullOrWhiteSpace(s)))
                                       }
                                   } : ((SpideredVideoSegmentItem)basicInfo).Formats.Select(
                                       item => new VideoDownloadInformation
                                       {
                                           RealUrl = item.ProtocolType == enumProtocolType.RTMP && !string.IsNullOrWhiteSpace(item.VideoUrl)
                                                     ? (!string.IsNullOrWhiteSpace(item.PlayPath)
                                                            ? string.Format("rtmpdump -r \"{0}\" -y \"{1}\" -o \"{2:N}.{3}\"", EscapeCommandValue(item.VideoUrl), EscapeCommandValue(item.PlayPath), Guid.NewGuid(), EscapeCommandValue(item.ExtensionName))
                                                            : string.Format("rtmpdump -r \"{0}\" -o \"{1:N}.{2}\"", EscapeCommandValue(item.VideoUrl), Guid.NewGuid(), EscapeCommandValue(item.ExtensionName)))
                                                     : item.VideoUrl,
                                           OutFile = !string.IsNullOrWhiteSpace(fileName) ? fileName : this.GetFileNameFromSuggested(item.Title, item.ExtensionName),
                                           VideoType = item.ProtocolType,
                                           Request = string.Join(Environment.NewLine, new[] { item.HttpHeaderCookie == null ? null : "Cookie: " + item.HttpHeaderCookie, item.HttpHeaderUserAgent == null ? null : "User-Agent: " + item.HttpHeaderUserAgent }.Where(s => !string.IsNullOrWhiteSpace(s)))
                                       }).ToArray();

                        // An empty Formats list yields no targets. The code then falls through to
                        // the Initialized result at the end instead of redirecting.
                        if (urls.Any())
                        {
                            return new InitializeResult
                            {
                                Status = DownloadStatus.Redirecting,
                                FileName = fileName,
                                Size = size,
                                Source = host,
                                RedirectTarget = urls,
                                ExistsLogs = DownloadLogs
                            };
                        }
                    }
                }
                else
                {
                    // init result file is active's file name
                    var suggestedFileName = !string.IsNullOrEmpty(spideredInfo?.SuggestedName)
                                                ? spideredInfo.SuggestedName
                                                : spideredInfo.Title;
                    // With no usable basic info, the page-level result names the file. The
                    // extension defaults to mp4 when the spider gave none.
                    fileName = GetFileNameFromSuggested(suggestedFileName, !string.IsNullOrWhiteSpace(spideredInfo.ExtensionName) ? spideredInfo.ExtensionName : "mp4");

                    // Note: set file size same as yt, but may wrong! dailymotion mode active.
                    size = spideredInfo.FileSize;

                    // init result source
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(spideredInfo?.Host))
                        {
                            host = spideredInfo.Host;
                        }
                        else
                        {
                            var uri = new Uri(_urlActive).ForceCanonical();
                            host = uri.Host.StartsWith("www.") && uri.Host.Length > 4 ? uri.Host.Substring(4) : uri.Host;
                        }
                    }
                    catch
                    {
                        //xiami need to get real host later
                        //do not return!
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception during resolution, including one from file name generation,
                // becomes Failed with the exception wrapped in an AggregateException.
                AddToLogs(string.Format("Initialize: Failed, Exception={0}", err));

                return new InitializeResult { Status = DownloadStatus.Failed, Exception = new AggregateException(err) };
            }

            AddToLogs("Initialize: finished.");

            // Reached for matched qualities, HTTP fallbacks and non-HTTP fallbacks that produced
            // no targets. InterStartNew decides which urls to fetch from _videoQualityInfo and
            // _videoActive.
            return new InitializeResult
            {
                Status = DownloadStatus.Initialized,
                FileName = fileName,
                Size = size,
                Source = host
            };
        }

        // optional: if not override use default
        protected override void InterStartNew()
        {
            // Nothing to start without a page url.
            if (string.IsNullOrEmpty(_urlActive))
            {
                return;
            }

            // The counters are reset before each start so a restart counts bytes afresh.
            // GetDownloadTaskFromUrl then adds back the size of any partial files it finds on
            // disk.
            _allGetSize = _allExistSize = _totalSize = 0L;

            //init
            this.Initialize(_cts.Token).ContinueWith(
                taskInitialize =>
                {
                    // The continuation is attached with NotOnFaulted, so an initialization that
                    // completed but set Failed is caught by this status check instead.
                    if (Status == DownloadStatus.Failed)
                    {
                        log.Error("Init failed, will not start downloading.");
                        return;
                    }

                    AddToLogs("Start: Trying starting.");

                    // Status moves to Downloading before the part tasks start, so the speed
                    // timer's progress formula applies while they run.
                    Status = DownloadStatus.Downloading;

                    // Keeps path reservation atomic. GetValidPath is given every key already in
                    // ExistPaths, and the new paths are added before the lock is released.
                    lock (ExistPaths)
                    {
                        // Note: update out file, may be ads removed.
                        if (!_specifyPath)
                        {
                            // Paths are chosen only once. _specifyPath then keeps them fixed
                            // across restarts and is saved to XML, so a resumed download finds its
                            // partial files in the same TempPath.
                            OutFile = GetOutputFilePath();
                            ExistPaths.TryAdd(OutFile, null);

                            // FileName is taken from the reserved output path. The null-coalescing
                            // keeps the old name when the path yields none.
                            FileName = Path.GetFileName(OutFile) ?? FileName;
                            // TempPath is a folder under CacheDir, named after the file and kept
                            // distinct from all reserved paths. It holds the numbered part files.
                            TempPath = PathExt.GetValidPath(CacheDir, FileName, ExistPaths.Keys.ToArray());
                            ExistPaths.TryAdd(TempPath, null);

                            _specifyPath = true;
                        }
                    }

                    var folder = TempPath;

                    // A folder that cannot be created fails the download before any request is
                    // made.
                    if (!Directory.Exists(folder))
                    {
                        try
                        {
                            Directory.CreateDirectory(folder);
                        }
                        catch (Exception err)
                        {
                            AddToLogs(string.Format("Start: Failed to create temp folder:{0}", folder));
                            log.Error(string.Format("Failed to create temp folder, {0}, {1}.", folder, err.Message));
                            Status = DownloadStatus.Failed;
                            return;
                        }
                    }

                    AddToLogs(string.Format("Start: begin active. OutFile={0}", OutFile));

                    Task<string>[] tasksGetFile;

                    //Note: this is only for loading from local xml file!
                    if (_videoActive != null)
                    {
                        // Sets Size from the spider's file size. Once running, the speed timer
                        // overwrites Size with _totalSize on each tick.
                        Size = _videoActive.FileSize;
                    }

                    //direct download from detect url
                    if (DetectedVideoInfo != null)
                    {
                        // A detected url is fetched as a single part with the detected user agent,
                        // referer and cookie.
                        tasksGetFile = new[]
                                        {
                                            GetDownloadTaskFromUrl(DetectedVideoInfo.Url, folder, DetectedVideoInfo.UserAgent, DetectedVideoInfo.Referer, DetectedVideoInfo.Cookie)
                                        };
                    }
                    // quality info from spider
                    else
                    if (_videoQualityInfo != null)
                    {
                        // Each item of the matched quality becomes one numbered part, in item
                        // order. For a DASH quality with two items, MergeDownloadFiles later muxes
                        // the two parts.
                        AddToLogs(string.Format("Start: Urls={0}, Size={1}", _videoQualityInfo.Items.Length, Size));
                        tasksGetFile = GetDownloadTasksFromUrls(_videoQualityInfo.Items, folder);

                        // GetDownloadTasksFromUrls drops items it cannot start, so an empty array
                        // means no part could be requested.
                        if (tasksGetFile == null || tasksGetFile.Length == 0)
                        {
                            AddToLogs("Start: No download task get, stopped.");
                            Status = DownloadStatus.Failed;
                            return;
                        }
                    }
                    else
                    {
                        // No _videoQualityInfo got
                        // 1. Segments detected, segment have different quality
                        if (_videoActive.Segments != null
                            && _videoActive.Segments.Count(info => !string.Equals(info.ExtensionName, "unknown_video", StringComparison.OrdinalIgnoreCase)) > 1)
                        {
                            // More than one usable segment means the video is split into parts.
                            // All of them are fetched and later concatenated in index order. A
                            // single usable segment goes to the branch below instead.
                            var videoInfos = _videoActive.Segments.Where(info => !string.Equals(info.ExtensionName, "unknown_video", StringComparison.OrdinalIgnoreCase)).ToArray();
                            AddToLogs(string.Format("Start: Urls={0}, Size={1}", videoInfos.Length, Size));
                            tasksGetFile = GetDownloadTasksFromUrls(videoInfos.OfType<SpideredBasicVideoInfo>().ToArray(), folder);

                            if (tasksGetFile == null || tasksGetFile.Length == 0)
                            {
                                AddToLogs("Start: No download task get, stopped.");
                                Status = DownloadStatus.Failed;
                                return;
                            }
                        }
                        else
                        {
                            // 2. used basic info
                            // 3. used format details, we don't know which one should be used, just get the first one
                            // Note: unknown_video is mostly empty, do not download it, unless don't have any other choice.
                            var videoInfo = (
                                string.IsNullOrEmpty(_videoActive.VideoUrl) || string.Equals(_videoActive.ExtensionName, "unknown_video", StringComparison.OrdinalIgnoreCase)
                                    ? _videoActive.Segments?.OfType<SpideredBasicVideoInfo>().FirstOrDefault(info => !string.IsNullOrEmpty(info.VideoUrl) && !string.Equals(info.ExtensionName, "unknown_video", StringComparison.OrdinalIgnoreCase))
                                          ?? _videoActive.Formats?.OfType<SpideredBasicVideoInfo>().FirstOrDefault(info => !string.IsNullOrEmpty(info.VideoUrl) && !string.Equals(info.ExtensionName, "unknown_video", StringComparison.OrdinalIgnoreCase))
                                    : _videoActive);

                            // The selection above takes the page-level info when it has a url and
                            // an extension other than unknown_video. Otherwise it takes the first
                            // usable segment, then the first usable format. Null means nothing can
                            // be fetched.
                            if (videoInfo == null)
                            {
                                AddToLogs("Start: No download task get, stopped.");
                                Status = DownloadStatus.Failed;
                                return;
                            }

                            tasksGetFile = new[]
                                        {
                                            GetDownloadTaskFromUrl(videoInfo.VideoUrl, folder, videoInfo.HttpHeaderUserAgent, videoInfo.HttpHeaderReferer, videoInfo.HttpHeaderCookie)
                                        };

                            AddToLogs(string.Format("Start: Url=direct: {0}, Size={1}", videoInfo.VideoUrl, videoInfo.FileSize));
                        }
                    }

                    // ContinueWhenAll runs on the default scheduler with no token, so it always
                    // produces the array of part tasks, faulted or canceled ones included. The
                    // later steps carry _cts.Token and are canceled instead of run if the token
                    // fires before they start.
                    _taskAfterDownload = Task.Factory.ContinueWhenAll(tasksGetFile, tasks => tasks, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.Default)
                        .ContinueWith(
                            task =>
                            {
                                // mode: 1 check result
                                var tasks = task.Result;

                                var status = DownloadStatus.Stopped;
                                var totalSize = Interlocked.Read(ref _totalSize);
                                // Merging starts when the counted bytes reach a known total. For
                                // example, with a total of 5,000,000, 3,000,000 fetched now and
                                // 2,000,000 already on disk pass the check. Task states are not
                                // consulted in that case. With no known total, every part must
                                // have completed with its file present, and the total then becomes
                                // the sum of the file lengths.
                                if ((Interlocked.Read(ref _allGetSize) + _allExistSize >= totalSize
                                    && totalSize > 0)
                                    || (totalSize <= 0 && tasks.All(item => item.Status == TaskStatus.RanToCompletion && File.Exists(item.Result))))
                                {
                                    if (totalSize <= 0)
                                        Interlocked.Exchange(ref _totalSize, totalSize = tasks.Sum(item => new FileInfo(item.Result).Length));
                                    Size = totalSize;
                                    status = DownloadStatus.Merging;
                                    AddToLogs("Start: end. need merge.");
                                }
                                else if (tasks.Any(item => item.IsFaulted))
                                {
                                    // Otherwise any faulted part fails the download, with every
                                    // part's exception collected. Anything else, such as canceled
                                    // parts, counts as Stopped.
                                    status = DownloadStatus.Failed;
                                    Exception = new AggregateException(tasks.Where(item => item.IsFaulted).Select(item => item.Exception));
                                    AddToLogs("Start: end. Exception=" + Exception);
                                }
                                else
                                {
                                    status = DownloadStatus.Stopped;
                                    AddToLogs("Start: end.");
                                }

                                Status = status;

                                // Canceled or faulted parts map to empty paths, which the
                                // File.Exists filter in the next step drops.
                                return new { Status = status, Files = tasks.Select(item => item.IsCanceled || item.IsFaulted ? string.Empty : item.Result) };
                            }, _cts.Token)
                        .ContinueWith(
                            task =>
                            {
                                // Runs only if the check step completed. Files are sorted by path;
                                // the six-digit index names them, so "000002.temp" sorts before
                                // "000010.temp" and the order follows the index.
                                if (task.Result.Status == DownloadStatus.Merging)
                                {
                                    var filePaths = task.Result.Files.Where(File.Exists).OrderBy(s => s).ToList();

                                    if (!OutputAsAudio)
                                    {
                                        // A single video file is probed first. When
                                        // CheckInputMedia succeeds but finds no audio stream, a
                                        // separate audio item is fetched and muxed in.
                                        if (filePaths.Count == 1)
                                        {
                                            string uniqueVideoFile = filePaths[0];

                                            ConvertTask convertTask = new ConvertTask { in_file = uniqueVideoFile };
                                            int checkResult = CommonClass.CheckInputMedia(convertTask);

                                            if (checkResult >= 0 && convertTask.audio_stream < 0) //no audio
                                            {
                                                AddToLogs("Video doesn't have audio, need download a audio.");

                                                // The audio item is looked up in the spider result
                                                // by the file extension. For urls containing the
                                                // string checked below, a different lookup replaces
                                                // it.
                                                var audioInfo = this._videoActive.GetYouTubeDashAudioItem(this.FileExt);
                                                if (this._urlActive.Contains("facebook.com"))
                                                {
                                                    audioInfo = this._videoActive.GetFaceBookDashAudioItem();
                                                }

                                                if (audioInfo != null)
                                                {
                                                    // Audio goes to part index 1 in the same folder, and
                                                    // this continuation blocks until that part ends. A
                                                    // failed wait is swallowed, and the outcome is
                                                    // checked through IsCanceled and IsFaulted.
                                                    var taskGetFile = this.GetDownloadTaskFromUrl(audioInfo.VideoUrl, folder, audioInfo.HttpHeaderUserAgent, audioInfo.HttpHeaderReferer, audioInfo.HttpHeaderCookie, 1);
                                                    try { taskGetFile.Wait(); } catch (AggregateException) { }

                                                    if (!taskGetFile.IsCanceled && !taskGetFile.IsFaulted)
                                                    {
                                                        string downloadFile = taskGetFile.Result;
                                                        if (File.Exists(downloadFile))
                                                        {
                                                            var duration = CommonClass.GetMediaDuration(downloadFile);
                                                            // A negative duration means the audio file could not
                                                            // be read, so the code falls through to a plain
                                                            // merge.
                                                            if (duration >= 0)
                                                            {
                                                                // The probe task is rewritten to write OutFile, with
                                                                // the downloaded file set as external audio and the
                                                                // input's own audio stream index set to -1. The
                                                                // progress callback does nothing.
                                                                convertTask.audio_stream = -1;
                                                                convertTask.external_audioinfo = new ExternalAudioInfo
                                                                {
                                                                    AudioPath = downloadFile,
                                                                    Duration = duration,
                                                                };
                                                                convertTask.out_file = OutFile;
                                                                convertTask.change = true;
                                                                VideoProgressEventHandler onVideoProOccur = (data, args) =>
                                                                {
                                                                };

                                                                AddToLogs("Merge new audio.");

                                                                // On success the download ends here as Done without
                                                                // calling MergeDownloadFiles.
                                                                if (VideoFileHelper.ConcatVideoAndAudio(convertTask, onVideoProOccur))
                                                                {
                                                                    SetCompleteTimeAndDuration();
                                                                    return DownloadStatus.Done;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Any failure in the audio path above lands here, and the
                                        // parts are merged as they are. Header correction runs
                                        // only after a successful merge.
                                        var mergeResult = this.MergeDownloadFiles(filePaths, folder, OutFile);
                                        if (mergeResult != DownloadStatus.Done)
                                        {
                                            return mergeResult;
                                        }

                                        this.TryCorrectionFileHeader();
                                        SetCompleteTimeAndDuration();
                                        return DownloadStatus.Done;
                                    }

                                    // audio files merging and convert
                                    var tempFileMerged = Path.Combine(AppSettings.DownloadOutputDir, string.Format("{0}.tmp.{1}", FileTitle, FileExt));
                                    // For audio output the parts are first merged into a temporary
                                    // file "<FileTitle>.tmp.<FileExt>" in the output folder, which
                                    // then serves as the input for the conversion.
                                    var tempMergeResult = this.MergeDownloadFiles(filePaths, folder, tempFileMerged);
                                    if (tempMergeResult != DownloadStatus.Done)
                                    {
                                        return tempMergeResult;
                                    }

                                    // While Converting, InterStop stops the converter instead of
                                    // canceling the token.
                                    Status = DownloadStatus.Converting;

                                    try
                                    {
                                        //default mp3
                                        var ext = string.IsNullOrEmpty(AppSettings.DownloadAudioFormat) ? "mp3" : AppSettings.DownloadAudioFormat.ToLower();
                                        // The output takes the configured audio format in lower
                                        // case, or mp3 when none is set. For example, "clip.mp4"
                                        // with format "M4A" becomes "clip.m4a".
                                        OutFile = Path.ChangeExtension(OutFile, ext);
                                        FileName = Path.ChangeExtension(FileName, ext); //should change or will be merge output file name

                                        AddToLogs(string.Format("Converting: video={0}, audio={1}", tempFileMerged, OutFile));

                                        bool alreadyAudio;
                                        // videoConverter is passed by ref, and InterStop calls
                                        // StopConvert on whatever it holds. alreadyAudio reports
                                        // that no conversion was needed.
                                        if (!VideoFileHelper.ConvertVideoToAudio(tempFileMerged, OutFile, ref videoConverter, out alreadyAudio, OnConvertingFinished, OnConvertingError, OnConvertingProgress, true))
                                        {
                                            AddToLogs("Converting: failed");
                                            return DownloadStatus.Failed;
                                        }

                                        if (alreadyAudio)
                                        {
                                            AddToLogs("Converting: finished, no coverting needed.");
                                            SetCompleteTimeAndDuration();

                                            return DownloadStatus.Done;
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        log.Error(string.Format("Error in convert video to audio, {0}, {1}.", tempFileMerged, e.Message));

                                        return DownloadStatus.Failed;
                                    }

                                    // When a conversion was started, the current Status is
                                    // returned. That is Converting unless it was changed in the
                                    // meantime.
                                    return Status;
                                }

                                // Stopped and Failed results from the check step pass through
                                // unchanged.
                                return task.Result.Status;
                            }, _cts.Token, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default).ContinueWith(
                                task =>
                                {
                                    // Stops the speed timer before the final figures are set.
                                    _timerSpeed.Stop();

                                    Exception exceptionOccur = null;
                                    // Makes up to 100 attempts to apply the result. Reading
                                    // task.Result throws if the merge step faulted or was
                                    // canceled; the status then becomes Failed at once. Any other
                                    // exception leads to another attempt.
                                    int retryTimes = 100;
                                    while (retryTimes-- > 0)
                                    {
                                        try
                                        {
                                            Status = task.Result;

                                            if (Status == DownloadStatus.Done || Status == DownloadStatus.Failed)
                                            {
                                                // complete the progress
                                                if (Status == DownloadStatus.Done)
                                                {
                                                    Progress = 1;
                                                }

                                                // updated passed time
                                                if (PassedTime <= TimeSpan.Zero)
                                                {
                                                    // If the timer never recorded elapsed time, it is
                                                    // measured here from _timeStart.
                                                    PassedTime = DateTimeOffset.Now - _timeStart;
                                                }

                                                if (PassedTime > TimeSpan.Zero && Size > 0)
                                                {
                                                    // Average speed in bytes per second. For example,
                                                    // Progress 1, Size 10,000,000 and 5,000 ms passed
                                                    // give 2,000,000.
                                                    Speed = Convert.ToInt64(Progress * Size * 1000 / PassedTime.TotalMilliseconds);
                                                }
                                            }

                                            exceptionOccur = null;
                                        }
                                        catch (Exception err)
                                        {
                                            exceptionOccur = err;
                                            if (task.IsFaulted || task.IsCanceled)
                                            {
                                                Status = DownloadStatus.Failed;
                                                break;
                                            }
                                            continue;
                                        }
                                        break;
                                    }

                                    AddToLogs(exceptionOccur != null ? string.Format("Start: end active. Exception={0}", exceptionOccur) : "Start: end active.");

                                    this.WriteDownloadLogs();
                                }, _cts.Token);
                }, _cts.Token, TaskContinuationOptions.NotOnFaulted, TaskScheduler.Default).ContinueWith(
                    task =>
                    {
                        // Runs after the init continuation returns, whether it ran, was skipped or
                        // was canceled. A Failed status at that point comes from initialization or
                        // from the setup steps above, whose early returns skip the final logging
                        // step.
                        if (Status == DownloadStatus.Failed)
                        {
                            _timerSpeed.Stop();
                            this.WriteDownloadLogs();
                        }
                    });
        }

        // optional: if not override use default
        protected override void InterStop(bool canRestart)
        {
            // Only the states before merging cancel the shared token. canRestart chooses between
            // None and Stopped. Merging matches neither branch, so only the timer is stopped and
            // the wait below lasts until merging finishes.
            if (Status == DownloadStatus.Initializing || Status == DownloadStatus.Initialized
                || Status == DownloadStatus.Redirecting || Status == DownloadStatus.Downloading)
            {
                if (!string.IsNullOrEmpty(_urlActive) && _cts != null)
                {
                    _cts.Cancel();
                }
                Status = canRestart ? DownloadStatus.None : DownloadStatus.Stopped;
            }
            else if (this.Status == DownloadStatus.Converting)
            {
                // During conversion the converter is stopped directly, and the token is left
                // untouched.
                this.videoConverter?.StopConvert();

                this.Status = DownloadStatus.Stopped;
            }

            _timerSpeed.Stop();

            // Blocks the caller until the last step of the download chain has run. Exceptions from
            // canceled or faulted continuations are ignored.
            if (_taskAfterDownload != null)
            {
                try
                {
                    _taskAfterDownload.Wait();
                }
                catch
                {
                    //may be stopped directly from config stop
                }
            }
        }

        /// <summary>
        /// Fallback for when the spider gives nothing usable. A url whose path ends in .m3u8 or
        /// .f4m is handed on as a single HLS or HDS redirect; a path /live/index.m3u8 gives the
        /// target file "index.m3u8". Any other extension, or a url that fails to parse, returns
        /// null.
        /// </summary>
        private InitializeResult Retry()
        {
            try
            {
                var uri = new Uri(_urlActive).ForceCanonical();
                var host = uri.Host;
                host = host.StartsWith("www.") && host.Length > 4 ? host.Substring(4) : host;

                VideoDownloadInformation element = null;

                // The extension check is case-insensitive and ignores the query string, because
                // LocalPath excludes it.
                switch ((Path.GetExtension(uri.LocalPath) ?? string.Empty).ToLowerInvariant())
                {
                    case ".m3u8":
                        element = new VideoDownloadInformation
                        {
                            RealUrl = this._urlActive,
                            OutFile = Path.GetFileName(uri.LocalPath) ?? FileNameHelper.GetFileNameFromTime(DateTimeOffset.Now, true),
                            VideoType = enumProtocolType.HLS
                        };
                        break;
                    case ".f4m":
                        element = new VideoDownloadInformation
                        {
                            RealUrl = this._urlActive,
                            OutFile = Path.GetFileName(uri.LocalPath) ?? FileNameHelper.GetFileNameFromTime(DateTimeOffset.Now, true),
                            VideoType = enumProtocolType.HDS
                        };
                        break;
                }

                if (element != null)
                {
                    AddToLogs("Initialize: Retry.");

                    return new InitializeResult
                    {
                        Status = DownloadStatus.Redirecting,
                        FileName = element.OutFile,
                        Size = 0,
                        Source = host,
                        RedirectTarget = new[] { element },
                        ExistsLogs = this.DownloadLogs
                    };
                }
            }
            catch
            {
            }

            return null;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Replaces double quotes with %22 so a value cannot end its quoted argument in the
        /// rtmpdump command line. Null stays null.
        /// </summary>
        private static string EscapeCommandValue(string value)
        {
            return value?.Replace("\"", "%22");
        }

        /// <summary>
        /// Returns a task, queued on the three-slot scheduler, that fetches url into folder as the
        /// index in six digits plus ".temp" and returns that path. Index 7 gives "000007.temp",
        /// with "000007.temp_" as its partial file. The target file appears only after a finished
        /// read or through the 416 handling. Returns null for an empty url or folder.
        /// </summary>
        private Task<string> GetDownloadTaskFromUrl(string url, string folder, string httpHeaderUserAgent, string httpHeaderReferer, string httpHeaderCookie, int index = 0)
        {
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(folder))
            {
                return null;
            }

            var targetFilePath = Path.Combine(folder, string.Format("{0:000000}.temp", index));

            var tempFile = targetFilePath + "_";

            #region Clear temp file

            // A finished part from an earlier run is turned back into a partial file, so it is
            // requested again from its last byte. If the server then answers 416, the 416 handling
            // below moves it back.
            if (File.Exists(targetFilePath))
            {
                try
                {
                    File.Delete(tempFile);
                }
                catch
                {

                }

                try
                {
                    File.Move(targetFilePath, tempFile);
                }
                catch
                {
                    //may be locked by stuck thread
                }
            }

            // Bytes already on disk count toward progress, less one because the request restarts
            // at the last byte. A 1,000-byte partial file adds 999.
            if (File.Exists(tempFile))
            {
                var existsSize = new FileInfo(tempFile).Length;

                if (existsSize > 0)
                {
                    _allExistSize += existsSize - 1;
                }
            }

            #endregion

            return Task.Factory.StartNew(() =>
            {
                // The client carries the item's headers. Canceling _cts cancels its pending
                // request through the registration below.
                XWebClient webClient = new XWebClient { UserAgent = httpHeaderUserAgent, Cookies = httpHeaderCookie, Referer = httpHeaderReferer };

                webClient.GotResponseUri += (sender, args) =>
                {
                    AddToLogs(string.Format("Start: Index={0}, ResponseUri={1}", index, args.Data.AbsoluteUri));

                    ProcessingUrls.TryAdd(args.Data.AbsoluteUri, null);
                };

                if (File.Exists(tempFile))
                {
                    // The resume point is one byte before the end of the partial file, for example
                    // 999 for a 1,000-byte file.
                    webClient.RangeFrom = new FileInfo(tempFile).Length - 1;
                }

                AddToLogs(string.Format("Start: Index={0}, Target={1}, ExistsSize={2}", index, targetFilePath, webClient.RangeFrom + 1));

                _cts.Token.Register(clientState =>
                {
                    var wc = clientState as WebClient;
                    if (wc != null)
                    {
                        wc.CancelAsync();
                    }
                }, webClient);

                var openReadCompleted = false;
                var rangeAccepted = false;
                // One-shot timer set to the client's timeout. If the response has not arrived when
                // it fires, the request is canceled, and OpenReadCompleted then reports it as
                // cancelled.
                var timerClient = new System.Timers.Timer { Interval = webClient.Timeout, AutoReset = false, Enabled = true };
                timerClient.Elapsed += (sender, args) =>
                {
                    if (!openReadCompleted)
                    {
                        AddToLogs(string.Format("Start: Index={0}, Timeout ({1}).", index, webClient.Timeout));

                        webClient.CancelAsync();
                    }
                };

                // The completion source bridges the event-based OpenReadAsync to a task. Its state
                // object carries the token source, the target path and the url set to the read
                // continuation.
                var taskSource = new TaskCompletionSource<object>(new { CTS = _cts, File = targetFilePath, List = ProcessingUrls });
                // Runs only if the response opened successfully. Cancellation or an error leaves
                // it canceled, so readTask.Wait below throws and the part task faults.
                var readTask = taskSource.Task.ContinueWith(openReadTask =>
                {
                    dynamic state = openReadTask.AsyncState;
                    string outFile = state.File as string;
                    var tmpPath = string.Format("{0}_", outFile);

                    dynamic response = openReadTask.Result;
                    AddToLogs(string.Format("Start: Index={0}, begin read.", index));

                    try
                    {
                        try
                        {
                            // Reading proceeds only with a stream, no pending cancellation and a
                            // target path.
                            bool isStream = response.Stream is Stream;
                            if (isStream && state.CTS != null && !state.CTS.IsCancellationRequested && !string.IsNullOrEmpty(outFile))
                            {
                                var readCompleted = false;
                                // Writes into the partial file. FileShare.Read lets other readers
                                // open it meanwhile, and the 1 MiB buffer batches the disk writes.
                                using (var file = new FileStream(tmpPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read, 1024 * 1024))
                                {
                                    if (file.Length > 0 && file.CanSeek)
                                    {
                                        // When the server honoured the range, writing starts at
                                        // the last byte, which the first received byte overwrites;
                                        // 1,000 bytes on disk with RangeFrom 999 continue at
                                        // offset 999. Without Content-Range the full body is
                                        // coming, so the file is emptied and its counted bytes are
                                        // taken back out of _allExistSize.
                                        if (rangeAccepted)
                                        {
                                            file.Seek(-1, SeekOrigin.End);
                                        }
                                        else
                                        {
                                            var oldLength = file.Length;
                                            file.SetLength(0);
                                            _allExistSize -= oldLength - 1;
                                        }
                                    }

                                    // 16 KiB read buffer. Every chunk written is added to
                                    // _allGetSize for the timer and the completion check.
                                    var buffer = new byte[4096 * 4];

                                    // Cancellation, a read error or any other exception ends the
                                    // loop without marking the read complete, leaving the partial
                                    // file for a later resume.
                                    while (!state.CTS.IsCancellationRequested)
                                    {
                                        try
                                        {
                                            if (response.Stream.CanRead)
                                            {
                                                int read;
                                                try
                                                {
                                                    read = response.Stream.Read(buffer, 0, buffer.Length);
                                                }
                                                catch
                                                {
                                                    break;
                                                }

                                                if (read > 0)
                                                {
                                                    file.Write(buffer, 0, read);
                                                    Interlocked.Add(ref _allGetSize, read);
                                                }
                                                else
                                                {
                                                    // A read of zero bytes marks the end of the body.
                                                    readCompleted = true;
                                                    break;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            break;
                                        }
                                    }
                                }

                                // Only a complete body is promoted from the partial name to the
                                // target path, replacing any existing file.
                                if (readCompleted)
                                {
                                    try
                                    {
                                        var dirPath = Path.GetDirectoryName(outFile);
                                        if (!Directory.Exists(dirPath))
                                        {
                                            Directory.CreateDirectory(dirPath);
                                        }

                                        new FileInfo(tmpPath).MoveToOverwrite(outFile);
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }
                        finally
                        {
                            // The response stream is disposed even if writing fails.
                            if (response.Stream is Stream)
                            {
                                response.Stream.Dispose();
                            }
                        }
                    }
                    finally
                    {
                        AddToLogs(string.Format("Start: Index={0}, end read.", index));

                        // Cleanup removes both the final response url and the requested url from
                        // ProcessingUrls and disposes the client.
                        if (response.Parameters != null)
                        {
                            object removed;
                            if (response.Parameters.Client is XWebClient)
                            {
                                if (response.Parameters.Client.ResponseUri != null)
                                {
                                    state.List.TryRemove(response.Parameters.Client.ResponseUri.AbsoluteUri, out removed);
                                }

                                response.Parameters.Client.Dispose();
                            }

                            if (response.Parameters.Url != null)
                            {
                                state.List.TryRemove(response.Parameters.Url, out removed);
                            }
                        }
                    }
                }, CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default);

                // Completion handler for OpenReadAsync. Setting openReadCompleted first keeps the
                // timeout timer from canceling a request that has already answered.
                webClient.OpenReadCompleted += (sender, args) =>
                {
                    openReadCompleted = true;

                    AddToLogs(string.Format("Start: Index={0}, OpenReadCompleted", index));

                    var wc = sender as XWebClient;
                    if (wc != null && wc.ResponseHeaders != null)
                    {
                        var contentRange = wc.ResponseHeaders["Content-Range"];
                        if (!string.IsNullOrEmpty(contentRange))
                        {
                            rangeAccepted = true;
                            // The total comes from Content-Range when present: "bytes
                            // 999-1999/2000" splits on '-' and '/' into "bytes 999", "1999" and
                            // "2000", so 2000 is added. Otherwise it comes from Content-Length.
                            // Each part adds its own length to _totalSize.
                            string[] contentRngArr = contentRange.Split("-/".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            if (contentRngArr.Length == 3)
                            {
                                long inputLength = Convert.ToInt64(contentRngArr[2], CultureInfo.InvariantCulture);

                                AddToLogs(string.Format("Start: Index={0}, Length={1}", index, inputLength));

                                Interlocked.Add(ref _totalSize, inputLength);
                            }
                        }
                        else
                        {
                            var contentLength = wc.ResponseHeaders["Content-Length"];
                            if (!string.IsNullOrEmpty(contentLength))
                            {
                                var inputLength = Convert.ToInt64(contentLength, CultureInfo.InvariantCulture);

                                AddToLogs(string.Format("Start: Index={0}, Length={1}", index, inputLength));

                                Interlocked.Add(ref _totalSize, inputLength);
                            }
                        }
                    }

                    // A cancelled request disposes the client and cancels the task source, so the
                    // read continuation is skipped.
                    if (args.Cancelled)
                    {
                        AddToLogs(string.Format("Start: Index={0}, Cancelled", index));

                        if (wc != null)
                        {
                            wc.Dispose();
                        }
                        taskSource.TrySetCanceled();
                        return;
                    }

                    if (args.Error != null)
                    {
                        AddToLogs(String.Format("Start: Index={0}, Exception={1}", index, args.Error));

                        if (wc != null)
                        {
                            wc.Dispose();
                        }

                        var error = args.Error as WebException;

                        // HTTP 416 on a resumed part means the requested range starts at or past
                        // the end, and the partial file is taken as complete: its length is added
                        // to the total and it is moved to the target path. The task source still
                        // receives the error.
                        if (error != null && error.Message.Contains("(416)"))
                        {
                            try
                            {
                                var fileInfo = new FileInfo(targetFilePath + "_");

                                //skip already downloaded.
                                Interlocked.Add(ref this._totalSize, fileInfo.Length);

                                fileInfo.MoveToOverwrite(targetFilePath);
                            }
                            catch
                            {

                            }
                        }

                        taskSource.TrySetException(args.Error);
                        return;
                    }

                    // UserState is the anonymous Client and Url object passed to OpenReadAsync.
                    // The read continuation reads both through dynamic.
                    taskSource.TrySetResult(new { Parameters = args.UserState, Stream = args.Result });
                };

                try
                {
                    // The url is made canonical before it is logged, tracked in ProcessingUrls and
                    // requested. A bad url faults the task source instead of throwing.
                    var realUrl = new Uri(url).ForceCanonical();

                    AddToLogs(string.Format("Start: Index={0}, Url={1}", index, realUrl.AbsoluteUri));

                    ProcessingUrls.TryAdd(realUrl.AbsoluteUri, null);
                    webClient.OpenReadAsync(realUrl, new { Client = webClient, Url = realUrl.AbsoluteUri });
                }
                catch (Exception err)
                {
                    AddToLogs(String.Format("Start: Index={0}, Exception={1}", index, err));

                    taskSource.TrySetException(err);
                }

                // Blocks this scheduler slot until the body has been read, so each of the three
                // slots covers one whole part download.
                readTask.Wait();

                return targetFilePath;
            }, _cts.Token, TaskCreationOptions.None, _taskScheduler);
        }

        /// <summary>
        /// Starts one part task per item, using the item's position as the file index so the merge
        /// order follows the item order. Null items, and items whose task cannot be created, are
        /// skipped without shifting the other indices: items 0 and 2 still map to 000000.temp and
        /// 000002.temp.
        /// </summary>
        private Task<string>[] GetDownloadTasksFromUrls(SpideredBasicVideoInfo[] videoInfos, string folder)
        {
            return videoInfos.Select(
                    (videoInfo, index) =>
                    {
                        try
                        {
                            if (videoInfo == null)
                            {
                                return null;
                            }

                            return GetDownloadTaskFromUrl(videoInfo.VideoUrl, folder, videoInfo.HttpHeaderUserAgent, videoInfo.HttpHeaderReferer, videoInfo.HttpHeaderCookie, index);
                        }
                        catch (Exception e)
                        {
                            AddToLogs(string.Format("Start: Exception={0}", e));

                            return null;
                        }
                    }).Where(task => task != null).ToArray();
        }

        /// <summary>
        /// Returns the spider result for url, cached in _videoActive. Any result that is null, or
        /// whose error message is anything other than the empty string (null included), records the
        /// url's host as a failed domain; this also happens when a cached result is reused.
        /// </summary>
        private SpideredVideoInfo GetVideoActive(string url)
        {
            // One lock covers the check, the fetch and the timestamp, so concurrent callers never
            // fetch twice at once.
            lock (_lockGetVideoActive)
            {
                // mode: Active
                if (_videoActive == null || _videoQualityInfo == null || DateTimeOffset.Now - _lastGetVideoActiveTime > TimeSpan.FromSeconds(DefaultUrlExpires))
                {
                    // The spider is called again when there is no result, no matched quality yet,
                    // or the last success is more than 600 seconds old. A result is therefore
                    // reused only after InterInitialize found the requested quality in it. A null
                    // result or an exception resets the timestamp so the next call retries.
                    try
                    {
                        AddToLogs(string.Format("VideoClass.GetInfo: begin. Url={0}", url));
                        _videoActive = VideoSpider.GetInfo(url, AccountHelper.AuthenticationInfosDownloading, this.FileTitle);

                        AddToLogs("VideoClass.GetInfo: end.");

                        _lastGetVideoActiveTime = _videoActive == null ? DateTimeOffset.MinValue : DateTimeOffset.Now;
                    }
                    catch (Exception err)
                    {
                        AddToLogs(String.Format("VideoClass.GetInfo: end, Exception={0}", err));

                        _lastGetVideoActiveTime = DateTimeOffset.MinValue;

                        return null;
                    }
                }

                //update behavior statistics
                if (_videoActive == null || _videoActive.ErrorMessage != "")
                    BehaviorStatistics.AddFailedDomains(new Uri(url).ForceCanonical().Host);

                return _videoActive;
            }
        }

        /// <summary>
        /// Combines the part files into mergeOutFile and deletes the temp folder on success. One
        /// file is moved. Two files of a DASH quality are muxed, with file 0 as audio and file 1 as
        /// video. Two or more other files are concatenated, and an empty list fails. Returns Done
        /// or Failed, and may switch OutFile and FileName to .webm.
        /// </summary>
        private DownloadStatus MergeDownloadFiles(List<string> fileList, string folder, string mergeOutFile)
        {
            AddToLogs(string.Format("Merging: Files={0}, Dash={1}", fileList.Count, _videoQualityInfo != null && _videoQualityInfo.IsDash));

            try
            {
                // A directory that cannot be created is only logged. The move or concat below then
                // reports the failure.
                var dirPath = Path.GetDirectoryName(mergeOutFile);
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
            }
            catch (Exception err)
            {
                log.Error(string.Format("Error in check and creating dir: {0}, {1}.", err.Message, mergeOutFile));
            }

            if (fileList.Count == 1)
            {
                try
                {
                    new FileInfo(fileList[0]).MoveToOverwrite(mergeOutFile);
                    log.DebugFormat("MoveToOverwrite: {0}, {1}.", fileList[0], mergeOutFile);
                }
                catch (Exception err)
                {
                    log.Error(string.Format("Error in move to overite file: {0}, {1}, {2}.", fileList[0], mergeOutFile, err.Message));

                    Exception = new AggregateException(err);

                    return DownloadStatus.Failed;
                }
            }
            else if (fileList.Count == 2 && _videoQualityInfo != null && _videoQualityInfo.IsDash)
            {
                // fileList is sorted, so index 1 is the second part. Its media is probed to choose
                // the container.
                ConvertTask convertTask = new ConvertTask { in_file = fileList[1], out_file = mergeOutFile };
                if (CommonClass.CheckInputMedia(convertTask) < 0)
                {
                    AddToLogs(string.Format("Check input media failed: {0}.", fileList[1]));

                    return DownloadStatus.Failed;
                }

                //if mp4 webm error
                if (convertTask.video_info != null)
                {
                    AVCodecID videoCodecId = convertTask.video_info.codec_id;
                    //webm
                    if (videoCodecId == AVCodecID.AV_CODEC_ID_VP8 || videoCodecId == AVCodecID.AV_CODEC_ID_VP9)
                    {
                        // VP8 or VP9 video switches the merge output, OutFile and FileName to the
                        // .webm extension, unless the file extension already is webm.
                        if (this.FileExt.ToLower() != "webm")
                        {
                            this.AddToLogs("Changed file to webm.");

                            this.OutFile = Path.ChangeExtension(this.OutFile, "webm");
                            this.FileName = Path.ChangeExtension(this.FileName, "webm");
                            mergeOutFile = Path.ChangeExtension(mergeOutFile, "webm");

                            //modify output file
                            convertTask.out_file = mergeOutFile;
                        }
                    }
                }

                // The first part needs a readable duration to serve as external audio. A negative
                // value means it could not be read.
                var duration = CommonClass.GetMediaDuration(fileList[0]);
                if (duration < 0)
                {
                    AddToLogs(string.Format("Get duration failed: {0}.", fileList[0]));

                    return DownloadStatus.Failed;
                }

                convertTask.audio_stream = -1;
                convertTask.external_audioinfo = new ExternalAudioInfo { AudioPath = fileList[0], Duration = duration };
                convertTask.change = true;

                VideoProgressEventHandler onVideoProOccur = (data, args) =>
                {
                    if (data != null && data.duration > 0)
                    {
                        // Progress follows the mux position, so 30 of 120 seconds gives 0.25.
                        Progress = data.currentTime / data.duration;
                    }
                };

                Progress = 0;
                if (!VideoFileHelper.ConcatVideoAndAudio(convertTask, onVideoProOccur))
                {
                    AddToLogs("Concat video and audio failed.");

                    return DownloadStatus.Failed;
                }
            }
            else if (fileList.Count >= 2)
            {
                VideoFileHelper.ConcatVideosProgressCallback onConcatProOccur = progress =>
                {
                    Progress = progress;
                };

                // Progress restarts at 0 for the concatenation and is fed by its callback.
                Progress = 0;
                if (!VideoFileHelper.ConcatVideos(mergeOutFile, fileList.ToArray(), folder, onConcatProOccur))
                {
                    AddToLogs("Concat videos failed.");

                    return DownloadStatus.Failed;
                }
            }
            else
            {
                return DownloadStatus.Failed;
            }

            // delete folder
            try
            {
                // The temp folder is removed recursively with all its parts. A failure here is
                // only logged and does not change the Done result.
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                    log.DebugFormat("Folder deleted: {0}.", folder);
                }
            }
            catch (Exception err)
            {
                log.Error(string.Format("Error in del folder: {0}, {1}.", folder, err.Message));
            }

            AddToLogs("Merging: end");

            return DownloadStatus.Done;
        }

        /// <summary>
        /// Timer tick. PassedTime is the time accumulated before plus the time since the current
        /// start. Size is set from _totalSize. The speed is recomputed only when SequenceNumber has
        /// counted down to zero; the counter is then reset to Frequency, so this happens once every
        /// Frequency ticks.
        /// </summary>
        protected override void OnTimerSpeedElapsed(object sender, ElapsedEventArgs e)
        {
            lock (_speedParameters.SyncRoot)
            {
                PassedTime = _passedTimeOld + (DateTimeOffset.Now - _timeStart);

                // mode: Active
                if (!string.IsNullOrEmpty(_urlActive))
                {
                    Size = Interlocked.Read(ref _totalSize);
                    if (Size > 0)
                    {
                        if (Status != DownloadStatus.Merging)
                        {
                            var allGetSize = Interlocked.Read(ref _allGetSize);

                            if (Status == DownloadStatus.Downloading)
                            {
                                // Capped at 0.999 so that only the final step reports 1. For
                                // example, 2,000,000 fetched plus 1,000,000 on disk out of
                                // 4,000,000 gives 0.75.
                                Progress = Math.Min((allGetSize + (double)_allExistSize) / Size, 0.999);
                            }
                            //update speed if at init or after 2000ms passed
                            if (_speedParameters.SequenceNumber <= 0)
                            {
                                // If no time has passed since the last snapshot, the overall
                                // average is used. Otherwise the speed is the bytes since the
                                // snapshot, floored at zero, over the milliseconds since it;
                                // 3,000,000 more bytes over 2,000 ms give 1,500,000 per second.
                                Speed = MathExt.ApproxEquals(_speedParameters.Milliseconds, PassedTime.TotalMilliseconds)
                                    ? Convert.ToInt64(allGetSize * 1000 / PassedTime.TotalMilliseconds)
                                    : Convert.ToInt64((allGetSize - _speedParameters.GetSize).EnsureRange(0, long.MaxValue) * 1000 / (PassedTime.TotalMilliseconds - _speedParameters.Milliseconds));
                                _speedParameters.GetSize = allGetSize;
                            }
                        }
                    }
                    else if (_speedParameters.SequenceNumber <= 0)
                    {
                        Speed = long.MinValue; // Calc unknown time and progress
                    }
                }
                else if (_speedParameters.SequenceNumber <= 0)
                {
                    Speed = long.MinValue;
                }

                // Takes a snapshot of the elapsed milliseconds and progress at this tick for the
                // next speed calculation.
                if (_speedParameters.SequenceNumber <= 0)
                {
                    _speedParameters.SequenceNumber = _speedParameters.Frequency;
                    _speedParameters.Milliseconds = PassedTime.TotalMilliseconds;
                    _speedParameters.Progress = Progress;
                }
                _speedParameters.SequenceNumber--;
            }
        }

        /// <summary>
        /// Serialises the record as an element whose text is OutFile and whose attributes hold the
        /// state that LoadFromXml reads back. Done is -1 for Failed, 1 for Done and 0 otherwise.
        /// PassedTime uses the invariant "c" format, so 90 seconds is written as "00:01:30".
        /// Numbers use the invariant culture.
        /// </summary>
        protected override XElement SaveToXml()
        {
            if (string.IsNullOrEmpty(this._urlActive))
            {
                return null;
            }

            var done = Status == DownloadStatus.Failed ? "-1" : Status == DownloadStatus.Done ? "1" : "0";

            return new XElement(
                XmlElementName,
                OutFile ?? string.Empty,
                new XAttribute("Mode", "1"),
                new XAttribute("Done", done),
                new XAttribute("Specify", _specifyPath ? "1" : "0"),
                new XAttribute("FileName", FileName ?? string.Empty),
                new XAttribute("Size", Size.ToString(CultureInfo.InvariantCulture)),
                new XAttribute("PassedTime", PassedTime.ToString("c", CultureInfo.InvariantCulture)),
                new XAttribute("Progress", Progress.ToString(CultureInfo.InvariantCulture)),
                new XAttribute("Speed", Speed.ToString(CultureInfo.InvariantCulture)),
                new XAttribute("Active.Url", _urlActive ?? string.Empty),
                new XAttribute("Quality", Quality),
                new XAttribute("TempPath", TempPath ?? string.Empty),
                new XAttribute("OutputAsAudio", OutputAsAudio ? "1" : "0"),
                new XAttribute("Duration", Duration),
                new XAttribute("CreateTime", CreateTime.ToString()),
                new XAttribute("CompleteTime", CompleteTime.ToString()),
                new XAttribute("Source", Source ?? string.Empty)
                );
        }

        /// <summary>
        /// Rebuilds a downloader from a SaveToXml element. Returns null when the url is missing or
        /// any value fails to parse, and logs parse errors to s_log when one is given. A missing
        /// Size, Speed, PassedTime, Duration, CreateTime or CompleteTime attribute makes parsing
        /// throw and so returns null. A missing Progress defaults to 0.
        /// </summary>
        public static VideoDownloaderActive LoadFromXml(XElement xElement, ILog s_log)
        {
            var url = xElement.Attribute("Active.Url")?.Value;
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }

            try
            {
                // The object initializer runs after the constructor. The saved OutputAsAudio
                // therefore replaces the value taken from the current settings, and _specifyPath
                // keeps the saved OutFile and TempPath in use on the next start.
                var qualityStr = xElement.Attribute("Quality")?.Value;
                enumVideoQuality quality;
                // Quality names are matched case-insensitively, and an unknown name falls back to
                // Hign.
                if (!Enum.TryParse(qualityStr, true, out quality))
                {
                    quality = enumVideoQuality.Hign;
                }

                //c1.x version not support resume when switch quality
                return new VideoDownloaderActive(url, quality)
                {
                    Status = GetStatusFromXmlStr(xElement.Attribute("Done")?.Value),
                    FileName = xElement.Attribute("FileName")?.Value,
                    Size = long.Parse(xElement.Attribute("Size")?.Value, NumberStyles.Any, CultureInfo.InvariantCulture),
                    Progress = double.Parse(xElement.Attribute("Progress")?.Value ?? "0", NumberStyles.Any, CultureInfo.InvariantCulture),
                    Speed = long.Parse(xElement.Attribute("Speed")?.Value, NumberStyles.Any, CultureInfo.InvariantCulture),
                    PassedTime = TimeSpan.Parse(xElement.Attribute("PassedTime")?.Value, CultureInfo.InvariantCulture),
                    OutFile = xElement.Value,
                    TempPath = xElement.Attribute("TempPath")?.Value,

                    _specifyPath = string.Equals("1", xElement.Attribute("Specify")?.Value),

                    _lazyInitialized = true,

                    OutputAsAudio = string.Equals("1", xElement.Attribute("OutputAsAudio")?.Value),

                    Duration = long.Parse(xElement.Attribute("Duration")?.Value, NumberStyles.Any, CultureInfo.InvariantCulture),
                    CreateTime = DateTime.Parse(xElement.Attribute("CreateTime")?.Value),
                    CompleteTime = DateTime.Parse(xElement.Attribute("CompleteTime")?.Value),
                    Source = xElement.Attribute("Source")?.Value
                };
            }
            catch (Exception err)
            {
                // The error is logged only when a logger was passed, and the method then returns
                // null.
                if (s_log != null)
                {
                    s_log.Error("Error load from xml element: " + err.Message);
                }
            }

            return null;
        }

        #endregion
    }
}
