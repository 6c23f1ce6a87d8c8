/*
 * Download task for a video found by LibDownload's finder. The constructor takes the library's
 * VideoDownloadInformation. InterStartNew picks the output and temp paths and passes the item back
 * to LibDownload.StartDownload, after which UpdatePassiveVideoDownloadStatus turns library reports
 * into Status, Size and Progress. On Done, the temp file is moved to the output path, or converted
 * to audio when OutputAsAudio is set. HLS items instead collect segment paths while downloading,
 * and HandleHlsStatus moves or concatenates them into one .ts file. A speed timer samples size and
 * progress, and SaveToXml and LoadFromXml round-trip the task through an XML element.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Timers;
using System.Xml.Linq;
using Zenvitor.Infrastructure.Extension;

namespace Zenvitor.VideoDownloadCapture.Download
{
    public class VideoDownloaderPassive : VideoDownloader
    {
        /// <summary>
        /// Static lock shared by all instances, so the RTMP resume calls made in
        /// UpdatePassiveVideoDownloadStatus run one at a time.
        /// </summary>
        private static readonly object hookerMutex = new object();

        /// <summary>
        /// Segment paths reported while an HLS download runs. Each path is kept once, in arrival
        /// order, until HandleHlsStatus reads and clears the list.
        /// </summary>
        private readonly IList<string> _filesOfM3U8 = new List<string>();
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(VideoDownloaderPassive));
        private LibDownload.VideoDownloadInformation _videoPassive;

        /// <summary>
        /// Together with lastPassiveUpdate, this throttles report handling: while the reported
        /// status stays the same, Size and Progress are refreshed at most every 400 ms.
        /// </summary>
        private LibDownload.VideoDownloadStatus.DownloadStatus lastReportStatus = LibDownload.VideoDownloadStatus.DownloadStatus.Unknown;
        private int lastPassiveUpdate = 0;
        /// <summary>
        /// Sampling state for OnTimerSpeedElapsed; every read and write goes through its SyncRoot
        /// lock.
        /// </summary>
        private SpeedParameters _speedParameters = new SpeedParameters(4, null);


        /// <summary>
        /// Falls back to Url when no library item is held.
        /// </summary>
        public override string RealUrl => _videoPassive != null ? _videoPassive.RealUrl : Url;
        public override string Url => _videoPassive.Url ?? string.Empty;

        /// <summary>
        /// Reports Webpage when no library item is held.
        /// </summary>
        public override Net.Video.enumProtocolType VideoType => _videoPassive != null ? _videoPassive.VideoType : Net.Video.enumProtocolType.Webpage;


        public VideoDownloaderPassive(LibDownload.VideoDownloadInformation video, DwonloaderPresetParams dpParams = null) : base(dpParams)
        {
            if (video == null)
                throw new ArgumentNullException("Argument video can not be null");
            _videoPassive = video;

            log.Info("video to _videoPassive : " + video.OutFile);

            // RTMP items always get DownloadMode.None. Other items get Multithreaded unless the
            // preset left Mode at None and GetHost finds no listed site. For example, Mode None
            // with a listed host gives Multithreaded.
            if (video.VideoType == Net.Video.enumProtocolType.RTMP)
            {
                this.Mode = DownloadMode.None;
            }
            else if (this.Mode == DownloadMode.None && !GetHost(_videoPassive.Url))
            {
                this.Mode = DownloadMode.None;
            }
            else
            {
                this.Mode = DownloadMode.Multithreaded;
            }
            if (!string.IsNullOrWhiteSpace(Url))
            {
                try
                {
                    var host = new Uri(Url).ForceCanonical().Host;
                    if (!string.IsNullOrWhiteSpace(host))
                        Source = host.StartsWith("www.") && host.Length > 4 ? host.Substring(4) : host;
                }
                catch
                {
                }
            }
            AddToLogs($"Passive constructor: {VideoType} @ {Url} -> {FileName}");
        }

        public override bool Equals(VideoDownloader other)
        {
            // Any other downloader type is never equal; two passive tasks are equal only if the
            // base comparison holds and their library items are equal.
            if (!(other is VideoDownloaderPassive otherPassive))
                return false;
            return base.Equals(other) && Equals(_videoPassive, otherPassive._videoPassive);
        }
        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes only Quality and the library item. Quality is multiplied by the odd prime
                // 397 so that it spreads across the bits before the XOR.
                return ((int)Quality * 397) ^ (_videoPassive != null ? _videoPassive.GetHashCode() : 0);
            }
        }

        /// <summary>
        /// Applies one status report from LibDownload. Downloading and Stopping update progress,
        /// and an HLS Stopping ends the download. Done and Fail finish the task. Anything else
        /// resets Status to None.
        /// </summary>
        public void UpdatePassiveVideoDownloadStatus(LibDownload.VideoDownloadStatus status)
        {

            if (_videoPassive == null)
                return;

            log.Info("libdownload  OutFile" + status.OutFile);

            switch (status.Status)
            {
                case LibDownload.VideoDownloadStatus.DownloadStatus.Downloading:
                case LibDownload.VideoDownloadStatus.DownloadStatus.Stopping:
                    Status = DownloadStatus.Downloading;

                    // Refreshes when the status kind changed, on the first report, or after at
                    // least 400 ms. For example, with reports at 1000 ms and 1200 ms and the same
                    // status, only the 1000 ms one is applied, and the next refresh needs 1400 ms
                    // or later.
                    if (lastReportStatus != status.Status || lastPassiveUpdate <= 0 || Environment.TickCount - lastPassiveUpdate >= 400) //如果一样则只更新400ms一次
                    {
                        lastReportStatus = status.Status;
                        lastPassiveUpdate = Environment.TickCount;
                        // The library size is in megabytes, so 1.5 gives 1,572,864 bytes. A size
                        // of 0 or less keeps the last known Size.
                        Size = status.Size > 0 ? Convert.ToInt64(status.Size * 1024 * 1024) : Size; // MB -> B

                        // HDS progress is ignored, and NaN, infinite, zero or negative values
                        // never overwrite Progress.
                        if (VideoType != Net.Video.enumProtocolType.HDS && !double.IsNaN(status.Progress) && !double.IsInfinity(status.Progress) && status.Progress > 0)
                            Progress = status.Progress;
                    }

                    if (VideoType == Net.Video.enumProtocolType.HLS)
                    {
                        if (status.Status == LibDownload.VideoDownloadStatus.DownloadStatus.Downloading)
                        {
                            if (!string.IsNullOrWhiteSpace(status.OutFile))
                            {
                                // OutFile may carry several segment paths separated by '?'. Empty
                                // pieces are dropped, and each new path is appended once.
                                status.OutFile.Split("?".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)
                                    .ForEach(s =>
                                    {
                                        if (!_filesOfM3U8.Contains(s))
                                            _filesOfM3U8.Add(s);
                                    });
                            }
                        }
                        else
                        {
                            // A Stopping report ends an HLS download: the segments already on disk
                            // are merged.
                            AddToLogs($"Start: end passive. Status={status.Status}, Type=HLS");
                            HandleHlsStatus();
                        }
                    }
                    break;

                case LibDownload.VideoDownloadStatus.DownloadStatus.Done:
                case LibDownload.VideoDownloadStatus.DownloadStatus.Fail:
                    AddToLogs($"Start: end passive, downloading. Status={status.Status}, Type={VideoType}");

                    // Only HLS Done merges segments. An HLS Fail goes to the else branch, like
                    // Done or Fail for any other type.
                    if (status.Status == LibDownload.VideoDownloadStatus.DownloadStatus.Done && VideoType == Net.Video.enumProtocolType.HLS)
                    {
                        HandleHlsStatus();
                    }
                    else
                    {
                        _timerSpeed.Stop();
                        Speed = -1;
                        // PassedTime is filled in here only when the timer never set it.
                        if (PassedTime <= TimeSpan.Zero)
                            PassedTime = DateTimeOffset.Now - _timeStart;

                        if (status.Status == LibDownload.VideoDownloadStatus.DownloadStatus.Done)
                        {
                            OnPassiveVideoDownloadDone();
                            Progress = 1;
                            Status = DownloadStatus.Done;
                        }
                        else
                            Status = DownloadStatus.Failed;
                    }
                    break;

                case LibDownload.VideoDownloadStatus.DownloadStatus.Unknown:
                default:
                    // Unknown and any status not listed above reset the task to None.
                    Status = DownloadStatus.None;
                    break;
            }
            // Runs after every report. For an RTMP item with positive progress, it resumes the
            // connection hook that InterStartNew suspended, and logs only when Resume returns
            // true.
            if (VideoType == Net.Video.enumProtocolType.RTMP)
            {
                lock (hookerMutex)
                {
                    if (status.Progress > 0 && Utils.VideoGrabber.Utilities.DetectedRtmpService.Resume(_videoPassive.RealUrl))
                        AddToLogs("Resume connect hooker.");
                }
            }
        }

        /// <summary>
        /// Finishes an HLS download from the collected segment list. A single segment is moved to
        /// OutFile, while two or more are joined by VideoFileHelper.ConcatVideos, which drives
        /// Progress. The output always ends in .ts. TempPath is then deleted, and the final Size
        /// and an average Speed are taken from the output file.
        /// </summary>
        private void HandleHlsStatus()
        {
            _timerSpeed.Stop();
            // Only segments still on disk count. With none, the list is cleared and the library's
            // single output file is finished by OnPassiveVideoDownloadDone instead.
            var existTs = _filesOfM3U8.Count(File.Exists);

            if (existTs <= 0)
            {
                _filesOfM3U8.Clear();
                OnPassiveVideoDownloadDone();
                return;
            }

            Status = DownloadStatus.Merging;
            Progress = 0;

            DownloadStatus result = DownloadStatus.Done;
            var files = _filesOfM3U8.Where(File.Exists).ToArray();
            _filesOfM3U8.Clear();

            // When OutFile does not end in .ts, FileName and OutFile switch to .ts. GetValidPath
            // avoids every path already claimed in ExistPaths, and the new path is claimed inside
            // the same lock, so downloads that lock ExistPaths never pick the same name.
            if (!"ts".Equals((Path.GetExtension(OutFile) ?? string.Empty).TrimStart('.'), StringComparison.OrdinalIgnoreCase))
            {
                string extension = ".ts";
                FileName = Path.ChangeExtension(FileName, extension);
                lock (ExistPaths)
                {
                    OutFile = AppSettings.DownloadOutputDir.GetValidPath(FileName, extension, ExistPaths.Keys.ToArray());
                    ExistPaths.TryAdd(OutFile, null);
                }
            }

            if (files.Length == 1)
            {
                try
                {
                    var tsFile = new FileInfo(files[0]);
                    AddToLogs(string.Format("Ending HLS: {0} -> {1}", tsFile.FullName, OutFile));
                    tsFile.MoveToOverwrite(OutFile);
                }
                catch (Exception ex)
                {
                    log.Error($"Moving file error: {ex.Message}");
                    Exception = new AggregateException(ex);
                    result = DownloadStatus.Failed;
                }
            }
            else if (files.Length >= 2)
            {
                AddToLogs(string.Format("Ending HLS: {0} files -> {1}", files.Length, OutFile));
                VideoFileHelper.ConcatVideosProgressCallback progress = (percentage) =>
                {
                    Progress = percentage;
                };
                if (!VideoFileHelper.ConcatVideos(OutFile, files, "", progress))
                    result = DownloadStatus.Failed;
            }
            else
            {
                // Reached only when every segment disappeared between the count above and this
                // list.
                result = DownloadStatus.Failed;
            }

            try
            {
                if (Directory.Exists(TempPath))
                {
                    Directory.Delete(TempPath, true);
                    log.InfoFormat("Temp path deleted: {0}.", TempPath);
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in del temp path: {0}, {1}.", TempPath, ex.Message);
            }

            try
            {
                // Size is read from the final file; if it cannot be read, the last reported Size
                // stays.
                Size = new FileInfo(OutFile).Length;
            }
            catch
            { }
            if (PassedTime <= TimeSpan.Zero)
                PassedTime = DateTimeOffset.Now - _timeStart;
            // Average speed in bytes per second: 10,000,000 bytes over 4,000 ms gives 2,500,000.
            if (PassedTime > TimeSpan.Zero && Size > 0)
                Speed = Convert.ToInt64(Size * 1000 / PassedTime.TotalMilliseconds);

            if (result == DownloadStatus.Done)
                Progress = 1;
            Status = result;

            if (Status == DownloadStatus.Done)
                SetCompleteTimeAndDuration();
        }

        /// <summary>
        /// Builds the first file name, size and source from the library item. The title comes from
        /// the item's OutFile with invalid characters removed, or from the current FileName when
        /// that title is empty or "detected". It is then cut to 60 characters and given the item's
        /// extension.
        /// </summary>
        protected override InitializeResult InterInitialize()
        {
            string fileName = "";
            string source = "";
            // Stays long.MinValue when no library item is held.
            long fileSize = long.MinValue;
            AggregateException exception = null;
            DownloadStatus status = DownloadStatus.Initialized;

            try
            {
                if (_videoPassive != null)
                {
                    var fileExt = Path.GetExtension(_videoPassive.OutFile);
                    var fileTitle = FileNameHelper.RemoveErrorChars(FileDirectoryHelper.GetFileTitle(_videoPassive.OutFile));
                    if (string.IsNullOrEmpty(fileTitle) || fileTitle == "detected")
                        fileTitle = Path.GetFileNameWithoutExtension(FileName);
                    // A 75-character title keeps its first 60 characters, and the extension is
                    // added after cutting.
                    if (fileTitle.Length > 60)
                        fileTitle = fileTitle.Substring(0, 60);
                    fileName = fileTitle + fileExt;
                    // Convert.ToInt64 rounds the double size to the nearest whole number, with
                    // halves going to even.
                    fileSize = Convert.ToInt64(_videoPassive.Size);
                    try
                    {
                        // An unparsable URL leaves Source empty.
                        source = new Uri(_videoPassive.Url).ForceCanonical().Host;
                    }
                    catch { }
                }

                return new InitializeResult()
                {
                    Status = status,
                    FileName = fileName,
                    Size = fileSize,
                    Source = source,
                    Exception = exception
                };
            }
            catch (Exception ex)
            {
                AddToLogs(string.Format("Initialize: Failed, Exception={0}", ex));
                status = DownloadStatus.Failed;
                return new InitializeResult()
                {
                    Status = status,
                    FileName = fileName,
                    Size = fileSize,
                    Source = source,
                    Exception = new AggregateException(ex)
                };
            }
        }

        /// <summary>
        /// Runs Initialize and then, in a continuation on the default scheduler, claims paths and
        /// calls LibDownload.StartDownload. The continuation does not run if Initialize faulted or
        /// the token was cancelled. It also returns early when Initialize left Status at Failed.
        /// </summary>
        protected override void InterStartNew()
        {
            if (_videoPassive == null)
                return;

            Initialize(_cts.Token)
                .ContinueWith(taskInitialize =>
                {
                    //internal status is setted in Initialize()
                    if (Status == DownloadStatus.Failed)
                    {
                        log.Error("Init failed, will not start downloading.");
                        return;
                    }

                    Status = DownloadStatus.Downloading;

                    var savedFileName = FileName; // Saved filename
                    lock (ExistPaths)
                    {
                        // Paths are chosen once. A task restarted, or loaded from XML with Specify
                        // set, reuses its OutFile and TempPath.
                        if (!_specifyPath)
                        {
                            //Use fileTit.ext (may be modified while initializing)
                            OutFile = GetOutputFilePath();
                            ExistPaths.TryAdd(OutFile, null);
                            FileName = Path.GetFileName(OutFile) ?? FileName;
                            // TempPath is a fresh directory under CacheDir, and the library writes
                            // inside it. The file name used is the one from before
                            // GetOutputFilePath, so the temp file keeps the initial title.
                            TempPath = CacheDir.GetValidPath(FileName, ExistPaths.Keys.ToArray());
                            _videoPassive.OutFile = TempPath.GetValidPath(string.IsNullOrEmpty(savedFileName) ? FileName : savedFileName);
                            ExistPaths.TryAdd(TempPath, null);
                            _specifyPath = true;
                        }
                    }

                    // Created outside the lock, and also when paths were reused, so a restart
                    // finds the temp directory.
                    Directory.CreateDirectory(TempPath);

                    // The detected-connection hook is suspended while an RTMP download runs;
                    // UpdatePassiveVideoDownloadStatus resumes it.
                    if (VideoType == Net.Video.enumProtocolType.RTMP)
                    {
                        if (Utils.VideoGrabber.Utilities.DetectedRtmpService.Suspend(_videoPassive.RealUrl))
                            AddToLogs("Suspend connect hooker.");
                    }

                    AddToLogs(string.Format("Start: begin passive. {1}: OutFile={0}", OutFile, VideoType));
                    log.Info("detecting uptodown filename : " + _videoPassive.OutFile);
                    LibDownload.StartDownload(_videoPassive); // passive recording start
                }, _cts.Token, TaskContinuationOptions.NotOnFaulted, TaskScheduler.Default);
        }

        /// <summary>
        /// Pauses the library item while the task is active. Non-HLS tasks become None when they
        /// may restart and Stopped otherwise. HLS keeps its Status, because an HLS Stopping report
        /// is what leads to the merge.
        /// </summary>
        protected override void InterStop(bool canRestart)
        {
            if (Status == DownloadStatus.Initializing || Status == DownloadStatus.Initialized || Status == DownloadStatus.Redirecting || Status == DownloadStatus.Downloading)
            {
                if (_videoPassive != null)
                {
                    LibDownload.PauseDownload(_videoPassive);
                    if (VideoType != Net.Video.enumProtocolType.HLS)
                        Status = canRestart ? DownloadStatus.None : DownloadStatus.Stopped;
                }
            }
            else if (Status == DownloadStatus.Converting)
            {
                videoConverter?.StopConvert();
                Status = DownloadStatus.Stopped;
            }

            _timerSpeed.Stop();

            if (_taskAfterDownload != null)
            {
                try
                {
                    // Waits for any after-download task. Its exceptions are caught, so a failing
                    // task does not make the stop throw.
                    _taskAfterDownload.Wait();
                }
                catch (Exception ex)
                {
                }

            }
        }

        /// <summary>
        /// Finishes a non-merged download. It moves the library's temp output to OutFile, or, when
        /// audio output is wanted and the file has audio, converts it to the configured audio
        /// format, mp3 when none is set. Conversion works on a .tmp copy in the output folder. When
        /// a conversion has started, the method returns with Status Converting, and the
        /// OnConverting callbacks finish the task.
        /// </summary>
        private void OnPassiveVideoDownloadDone()
        {
            bool audioOnly = false;
            bool containsAudio = false;
            if (OutputAsAudio)
            {
                // A file that cannot be inspected fails the download.
                if (!VideoFileHelper.CheckFileContainVideoAudio(_videoPassive.OutFile, out audioOnly, out containsAudio))
                {
                    AddToLogs("Ending: Check file failed.");
                    Status = DownloadStatus.Failed;
                    return;
                }
                AddToLogs("Ending: File contain audio: " + containsAudio);
            }

            // Plain move when audio output is off or the file has no audio. For example, an audio
            // request on a silent video keeps the video file.
            if (!OutputAsAudio || (containsAudio == false))
            {
                try
                {
                    var fi = new FileInfo(_videoPassive.OutFile);
                    fi.MoveToOverwrite(OutFile);
                    Size = fi.Length;
                    SetCompleteTimeAndDuration();
                    Status = DownloadStatus.Done;
                    DeleteTempPath();
                    AddToLogs("Ending: All done.");
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in done video passive, {0}, {1}.", ex.Message, _videoPassive.OutFile);
                    AddToLogs("Ending: Failed in ending.");
                    Status = DownloadStatus.Failed;
                }
                return;
            }

            Status = DownloadStatus.Converting;

            // The source is first moved next to the output, so TempPath can be deleted before
            // converting.
            string tempOutFile = Path.Combine(AppSettings.DownloadOutputDir, $"{FileTitle}.tmp.{FileExt}");
            try
            {
                var fi = new FileInfo(_videoPassive.OutFile);
                fi.MoveToOverwrite(tempOutFile);
                DeleteTempPath();

                var audioFormat = string.IsNullOrEmpty(AppSettings.DownloadAudioFormat) ? "mp3" : AppSettings.DownloadAudioFormat.ToLower();
                // OutFile and FileName take the audio extension; with the default, video.mp4
                // becomes video.mp3.
                OutFile = Path.ChangeExtension(OutFile, audioFormat);
                FileName = Path.ChangeExtension(FileName, audioFormat);

                //convert file to audio
                bool converted = VideoFileHelper.ConvertVideoToAudio(tempOutFile, OutFile, ref videoConverter, out bool skipped,
                    OnConvertingFinished, OnConvertingError, OnConvertingProgress, true);
                if (!converted)
                {
                    AddToLogs("Converting: failed");
                    Status = DownloadStatus.Failed;
                    return;
                }

                // skipped means no conversion was needed, so the task finishes here; otherwise the
                // callbacks finish it.
                if (skipped == true)
                {
                    AddToLogs("Converting: finished, no coverting needed.");
                    SetCompleteTimeAndDuration();
                    Status = DownloadStatus.Done;
                    return;
                }
                return;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in convert video to audio, {0}, {1}.", tempOutFile, ex.Message);
                AddToLogs("Ending: Converting failed.");
            }

            // Reached only when moving or converting threw.
            Status = DownloadStatus.Failed;
        }

        protected override void DisposeDownloadInfo()
        {
            base.DisposeDownloadInfo();
            try
            {
                // Errors while disposing the library item are caught, so DisposeDownloadInfo does
                // not throw from this call.
                _videoPassive.Dispose();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Updates PassedTime on every tick, but recomputes Speed only when the SequenceNumber
        /// countdown reaches zero; in between, Speed keeps its last value. After each recompute,
        /// Progress, Size and time are stored as the new sample. Speed is the growth since that
        /// sample divided by the time since it. The growth comes from the Progress difference times
        /// Size when Progress is positive, and from the Size difference otherwise. HDS and
        /// non-finite Progress use the average since start.
        /// </summary>
        protected override void OnTimerSpeedElapsed(object sender, ElapsedEventArgs e)
        {

            lock (_speedParameters.SyncRoot)
            {
                // Adds the time from earlier runs held in _passedTimeOld to the current run.
                PassedTime = _passedTimeOld + (DateTimeOffset.Now - _timeStart);

                if (_videoPassive != null)
                {
                    if (_speedParameters.SequenceNumber <= 0)
                    {
                        if (Size > 0 && PassedTime > TimeSpan.Zero)
                        {
                            if (VideoType == Net.Video.enumProtocolType.HDS)
                            {
                                Speed = Convert.ToInt64(Size * 1000 / PassedTime.TotalMilliseconds);
                            }
                            else if (double.IsNaN(Progress) || double.IsInfinity(Progress))
                            {
                                Speed = Convert.ToInt64(Size * 1000 / PassedTime.TotalMilliseconds);
                            }
                            else if (Progress > 0)
                            {
                                // When the stored sample time is about equal to now, the average
                                // since start is used. Otherwise, progress from 0.30 to 0.40 with
                                // Size 100,000,000 over 2,000 ms gives 0.10 × 100,000,000 × 1000 /
                                // 2000 = 5,000,000 bytes/s.
                                Speed = _speedParameters.Milliseconds.ApproxEquals(PassedTime.TotalMilliseconds)
                                    ? Convert.ToInt64(Progress.EnsureRange(0, 1) * Size * 1000 / PassedTime.TotalMilliseconds)
                                    : Convert.ToInt64((Progress - _speedParameters.Progress).EnsureRange(0, 1) * Size * 1000 / (PassedTime.TotalMilliseconds - _speedParameters.Milliseconds));

                            }
                            else
                            {
                                // A Size that shrank since the sample is clamped to a growth of 0.
                                Speed = _speedParameters.Milliseconds.ApproxEquals(PassedTime.TotalMilliseconds)
                                    ? Convert.ToInt64(Size * 1000 / PassedTime.TotalMilliseconds)
                                    : Convert.ToInt64((Size - _speedParameters.GetSize).EnsureRange(0, long.MaxValue) * 1000 / (PassedTime.TotalMilliseconds - _speedParameters.Milliseconds));

                            }
                        }
                        else
                            Speed = long.MinValue;
                    }
                }
                else
                {
                    if (_speedParameters.SequenceNumber <= 0)
                    {
                        Speed = long.MinValue;
                    }
                }

                if (_speedParameters.SequenceNumber <= 0)
                {
                    // With Frequency 4, the value goes 4, then 3, 2, 1, 0 after each decrement, so
                    // Speed is recomputed once every 4 ticks.
                    _speedParameters.SequenceNumber = _speedParameters.Frequency;
                    _speedParameters.Milliseconds = PassedTime.TotalMilliseconds;

                    _speedParameters.Progress = Progress;
                    _speedParameters.GetSize = Size;
                }

                _speedParameters.SequenceNumber--;
            }
        }

        private void DeleteTempPath()
        {
            try
            {
                if (Directory.Exists(TempPath))
                {
                    Directory.Delete(TempPath, true);
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in del temp path: {0}, {1}.", TempPath, ex.Message);
            }
        }

        /// <summary>
        /// Returns true when the URL host contains an entry of the fixed site list, ignoring case.
        /// The Uri constructor throws on a relative or malformed URL.
        /// </summary>
        private bool GetHost(string url)
        {
            var uri = new Uri(url).ForceCanonical();
            var host = uri.Host;
            string[] sites = { "iqiyi.com" };
            if (sites.Any(s => host.Contains(s, StringComparison.OrdinalIgnoreCase)))
                return true;

            return false;
        }

        /// <summary>
        /// Writes the task as one element whose text is OutFile, with Mode always "-1". Status is
        /// reduced to "1" for Done, "-1" for Failed and "0" otherwise. Numbers use the invariant
        /// culture and PassedTime the constant "c" format, which LoadFromXml parses back with the
        /// same culture.
        /// </summary>
        protected override XElement SaveToXml()
        {
            if (_videoPassive == null)
                return null;

            string strStatus = Status == DownloadStatus.Failed ? "-1" : Status == DownloadStatus.Done ? "1" : "0";

            return new XElement(XmlElementName, OutFile ?? string.Empty,
                 new XAttribute("Mode", "-1"),
                 new XAttribute("Done", strStatus),
                 new XAttribute("Specify", _specifyPath ? "1" : "0"),
                 new XAttribute("FileName", FileName ?? string.Empty),
                 new XAttribute("Size", Size.ToString(CultureInfo.InvariantCulture)),
                 new XAttribute("PassedTime", PassedTime.ToString("c", CultureInfo.InvariantCulture)),
                 new XAttribute("Progress", Progress.ToString(CultureInfo.InvariantCulture)),
                 new XAttribute("Speed", Speed.ToString(CultureInfo.InvariantCulture)),

                 new XAttribute("Passive.Url", _videoPassive.RealUrl ?? string.Empty),
                 new XAttribute("Passive.OutFile", _videoPassive.OutFile ?? string.Empty),
                 new XAttribute("Passive.VideoType", _videoPassive.VideoType),
                 new XAttribute("Passive.Size", _videoPassive.Size.ToString(CultureInfo.InvariantCulture)),
                 new XAttribute("Passive.Request", _videoPassive.Request ?? string.Empty),
                 new XAttribute("Passive.Response", _videoPassive.Response ?? string.Empty),

                 new XAttribute("TempPath", TempPath ?? string.Empty),
                 new XAttribute("OutputAsAudio", OutputAsAudio ? "1" : "0"),
                 new XAttribute("Duration", Duration),
                 new XAttribute("CreateTime", CreateTime.ToString()),
                 new XAttribute("CompleteTime", CompleteTime.ToString()),
                 new XAttribute("Source", Source ?? string.Empty)
                );
        }

        public static VideoDownloaderPassive LoadFromXml(XElement xElement, log4net.ILog s_log)
        {
            // An element without Passive.Url gives null.
            string url = xElement.Attribute("Passive.Url")?.Value;
            if (string.IsNullOrEmpty(url))
                return null;

            try
            {
                var strVideoType = xElement.Attribute("Passive.VideoType")?.Value;
                // Missing or unknown type names fall back to HTTP.
                if (!Enum.TryParse(strVideoType, true, out Net.Video.enumProtocolType videoType))
                    videoType = Net.Video.enumProtocolType.HTTP;
                var passiveVideo = new LibDownload.VideoDownloadInformation()
                {
                    RealUrl = url,
                    OutFile = xElement.Attribute("Passive.OutFile")?.Value,
                    VideoType = videoType,
                    Size = double.Parse(xElement.Attribute("Passive.Size")?.Value ?? "0", NumberStyles.Any, CultureInfo.InvariantCulture),
                    Request = xElement.Attribute("Passive.Request")?.Value,
                    Response = xElement.Attribute("Passive.Response")?.Value
                };

                // A missing or malformed Size, Speed, PassedTime, Duration, CreateTime or
                // CompleteTime makes its Parse call throw, and the catch below returns null for
                // the whole element.
                return new VideoDownloaderPassive(passiveVideo)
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
            catch (Exception ex)
            {
                if (s_log != null)
                    s_log?.Error($"Error load from xml element: {ex.Message}");
                return null;
            }
        }

    }
}
