/*
 * Uses the Zenvitor.Media.FFMpeg CommonClass and VideoConvert types to work on media files:
 * probing a file for audio and video streams, joining clip files, muxing a video with an audio
 * track, and extracting audio. Each operation fills a ConvertTask with input and output paths and
 * hands it to CommonClass, whose negative return codes are treated as failure. Joining more than
 * 40 files takes two passes: batches are joined into files in a temporary folder, those files are
 * joined by a recursive call, and the folder is then deleted. Audio extraction starts a
 * VideoConvert whose outcome arrives through callbacks, and it can queue a delayed, retried
 * deletion of the source video.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using Zenvitor.Infrastructure.Extension;
using Zenvitor.Media.FFMpeg;
using log4net;

namespace Zenvitor.VideoDownloadCapture
{
    /// <summary>
    /// 视频相关帮助
    /// </summary>
    public static class VideoFileHelper
    {
        #region 成员
        private static readonly ILog log = LogManager.GetLogger(typeof(VideoFileHelper));
        #endregion

        #region 方法
        /// <summary>
        /// 分析文件中是否存在视频或音频
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="containVideo"></param>
        /// <param name="containAudio"></param>
        /// <returns></returns>
        public static bool CheckFileContainVideoAudio(string filePath, out bool containVideo, out bool containAudio)
        {
            // Both flags start false, so a missing file or a failed probe reports no streams.
            containVideo = containAudio = false;
            if (!File.Exists(filePath)) return false;

            // Path.GetTempFileName creates an empty file and supplies its path as the task's
            // output path; only the input is probed here.
            var convertTask = new ConvertTask()
            {
                in_file = filePath,
                out_file = Path.GetTempFileName(),
            };

            // A negative result means the probe failed; on success the task's stream indices are
            // filled, and a negative index means that stream is absent.
            if (CommonClass.CheckInputMedia(convertTask, true) < 0)
            {
                log.WarnFormat("Failed to check input media: {0}.", filePath);
                return false;
            }

            containVideo = convertTask.video_stream >= 0;
            containAudio = convertTask.audio_stream >= 0;
            return true;
        }

        /// <summary>
        /// 拼接视频文件
        /// </summary>
        /// <param name="outFile">指定输出视频路径</param>
        /// <param name="fileList">视频文件列表</param>
        /// <param name="progressCallback">进度通知</param>
        /// <returns></returns>
        [HandleProcessCorruptedStateExceptions]
        public static bool ConcatVideos(string outFile, string[] fileList, string folder = "",
            ConcatVideosProgressCallback progressCallback = null)
        {
            // Declared outside the try so the finally block can delete it; on the direct path it
            // stays null, and Directory.Exists(null) returns false.
            String tempFolder = null;
            try
            {
                // Up to 40 files are joined in one CommonClass call; longer lists go through
                // batches.
                if (fileList.Length <= 40)
                {
                    return CommonClass.ContactFiles(outFile, fileList.ToList()) >= 0;
                }
                else
                {
                    var dir = fileList.FirstOrDefault();
                    if (!string.IsNullOrWhiteSpace(dir))
                    {
                        // The temporary folder goes beside the parent of the first file's
                        // directory, e.g. "C:\rec\parts\a.mp4" gives "C:\rec\<guid>"; the system
                        // temp path is the fallback.
                        var folder1 = new FileInfo(dir).Directory?.Parent?.FullName;
                        if (!string.IsNullOrWhiteSpace(folder1))
                        {
                            tempFolder = Path.Combine(folder1, Guid.NewGuid().ToString("N"));
                        }
                    }

                    if (string.IsNullOrWhiteSpace(tempFolder))
                    {
                        tempFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                    }

                    try
                    {
                        // A creation failure is ignored here; the batch writes that follow then
                        // fail and are caught by the outer handler.
                        Directory.CreateDirectory(tempFolder);
                    }
                    catch
                    {
                    }

                    // Each successful batch adds 1/progressParts; e.g. 100 files give 100/40+2 = 4
                    // parts, so each batch adds 0.25.
                    var progressParts = fileList.Length / 40 + 2;
                    var progress = 0.0;
                    var extension = Path.GetExtension(outFile);
                    var fileListGroup = fileList
                        .GroupEvery(40)
                        .Aggregate(new List<string>(), (list, files) =>
                        {
                            var itemOutFile = PathExt.GetValidPath(tempFolder, Guid.NewGuid().ToString("N"), extension, null);
                            // Files missing from disk are dropped from the batch without notice.
                            var items = files.Where(File.Exists).ToList();
                            if (CommonClass.ContactFiles(itemOutFile, items) >= 0)
                            {
                                list.Add(itemOutFile);
                                progress += 1.0 / progressParts;
                                progressCallback?.Invoke(progress);
                            }
                            else
                            {
                                // A failing batch aborts all remaining batches; the outer catch
                                // logs it and returns false, and the finally block removes the
                                // partial batch outputs.
                                throw new InvalidOperationException("Failed to concat video batch: " + itemOutFile);
                            }

                            return list;
                        })
                        .ToArray();
                    // The batch outputs are joined recursively, and that call batches again if
                    // there are more than 40 of them; no progress callback is passed, so the final
                    // join reports no progress.
                    return ConcatVideos(outFile, fileListGroup, folder);
                }
            }
            catch (Exception e)
            {
                log.ErrorFormat("Error in concat videos: {0}, {1}", e.ToString(), string.IsNullOrEmpty(outFile) ? "" : outFile);
                return false;
            }
            finally
            {
                // This runs only after the recursive call returns, so batch files are deleted only
                // after the final output has been attempted.
                try
                {
                    if (Directory.Exists(tempFolder))
                    {
                        Directory.Delete(tempFolder, true);
                    }
                }
                catch
                {
                    // ignored
                }
            }
        }

        /// <summary>
        /// 拼接视频和音频
        /// </summary>
        /// <param name="convertTask"></param>
        /// <param name="progressEventHandler"></param>
        /// <returns></returns>
        [HandleProcessCorruptedStateExceptions]
        public static bool ConcatVideoAndAudio(ConvertTask convertTask,
            VideoProgressEventHandler progressEventHandler = null)
        {
            try
            {
                VideoConvert vc = null;
                // A no-op handler replaces null, so CommonClass always receives a delegate.
                if (progressEventHandler == null)
                {
                    progressEventHandler = (data, args) => { };
                }

                // The call is first tried with false as its last argument; only if that returns
                // negative does || run the retry with true, and both attempts share vc by ref.
                return CommonClass.ContactVideoAndAudio(convertTask, progressEventHandler, ref vc, false) >= 0 ||
                       CommonClass.ContactVideoAndAudio(convertTask, progressEventHandler, ref vc, true) >= 0;
            }
            catch (Exception e)
            {
                log.ErrorFormat("Error in concat video and audio: {0}, {1}", e.ToString(), convertTask != null && !string.IsNullOrEmpty(convertTask.out_file) ? convertTask.out_file : "");
                return false;
            }
        }

        /// <summary>
        /// 从视频文件中提取音频
        /// </summary>
        /// <param name="videoFile"></param>
        /// <param name="audioFile"></param>
        /// <param name="videoConverter"></param>
        /// <param name="finished"></param>
        /// <param name="onConvertingFinished"></param>
        /// <param name="onConvertingError"></param>
        /// <param name="onConvertingProgress"></param>
        /// <param name="deleteVideoFile"></param>
        /// <returns></returns>
        public static bool ConvertVideoToAudio(string videoFile, string audioFile,
            ref VideoConvert videoConverter, out bool finished,
            Action<string> onConvertingFinished,
            Action onConvertingError,
            Action<double> onConvertingProgress,
            bool deleteVideoFile)
        {
            // Returning true with finished still false means a conversion was started, and its
            // result is reported later through the callbacks; finished is true only when the file
            // was simply moved.
            log.DebugFormat("Converting video to audio: {0}, {1}.", videoFile, audioFile);
            finished = false;

            if (!File.Exists(videoFile) || string.IsNullOrEmpty(audioFile))
            {
                return false;
            }

            // Creates the output file's directory first so the move or conversion has a target
            // folder.
            FileDirectoryHelper.CreateDirForFilePath(audioFile);

            var convertTask = new ConvertTask()
            {
                in_file = videoFile,
                out_file = audioFile,
            };

            if (CommonClass.CheckInputMedia(convertTask, true) < 0)
            {
                log.ErrorFormat("CheckInputMedia failed: {0}.", videoFile);
                return false;
            }

            // The extension keeps its leading dot, e.g. ".mp3", and is lowercased.
            var ext = Path.GetExtension(audioFile).ToLower();

            // When the input holds only an audio stream at index 0 whose codec name matches the
            // extension (e.g. "mp3" for ".mp3"), the file is moved rather than re-encoded; if the
            // move throws, the error is logged and conversion follows.
            if (convertTask.audio_stream == 0 && convertTask.video_stream == -1 && convertTask.subtitle_stream == -1
                && convertTask.in_acname == ext.Trim('.'))
            {
                try
                {
                    new FileInfo(videoFile).MoveToOverwrite(audioFile);
                    finished = true;
                    return true;
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error trying move to overwrite audio file, {0}, {1}, {2}.", videoFile, audioFile, ex.Message);
                }
            }

            // A video index of -1 leaves video out of the output.
            convertTask.video_stream = -1;
            // out_fname keeps the dot, so the ".mp3" and ".aac" comparisons below are the ones
            // that match; other extensions get no audio codec settings here.
            convertTask.out_fname = ext;

            if (convertTask.out_fname == "mp3" || convertTask.out_fname == ".mp3")
            {
                convertTask.out_acname = "mp3";
                convertTask.out_channel_layout = "stereo";
                convertTask.out_abitrate = 192000;
                convertTask.out_samplerate = 44100;
            }
            else if (convertTask.out_fname == "aac" || convertTask.out_fname == ".aac")
            {
                convertTask.out_acname = "libvo_aacenc";
                convertTask.out_channel_layout = "stereo";
                convertTask.out_abitrate = 192000;
                convertTask.out_samplerate = 44100;
            }

            // The new converter is handed back through the ref parameter so the caller holds it.
            videoConverter = new VideoConvert();
            videoConverter.ResourceCleanupRegister(convertTask);
            // The handler closure captures this local, so its value carries over between progress
            // events.
            long lastElapsedTime = 0; // 上次调用进度的时间，毫秒
            videoConverter.VideoConvertProgressEvent += delegate (Progress_EventData data, EventArgs args)
            {

                if (data.taskstate == Taskstate.Done)
                {
                    log.DebugFormat("Convert to audio finished: {0}.", videoFile);
                    onConvertingFinished?.Invoke(videoFile);
                }
                else if (data.taskstate == Taskstate.Error)
                {
                    onConvertingError?.Invoke();
                }
                else if (data.taskstate == Taskstate.Processing)
                {
                    //limit the progress event to >= 500 ms
                    if (lastElapsedTime == 0 || data.elapsed_time - lastElapsedTime >= 500)
                    {
                        lastElapsedTime = data.elapsed_time;
                        onConvertingProgress?.Invoke(data.currentTime / data.duration);
                    }
                }
            };
            videoConverter.VideoConvertInit(convertTask);
            if (deleteVideoFile)
            {
                // Deletion is queued as soon as conversion has been started rather than on Done;
                // its first attempt waits two seconds.
                DeleteFileAsyc(videoFile);
            }
            return true;
        }

        /// <summary>
        /// 异步删除文件
        /// </summary>
        /// <param name="filePath"></param>
        private static void DeleteFileAsyc(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) && !File.Exists(filePath))
            {
                return;
            }

            // The task makes up to 8 attempts, sleeping 2, 4, … 16 seconds before each one (72
            // seconds in all); every failure is logged, and after the eighth it stops.
            Task.Factory.StartNew(() =>
            {
                bool done = false;
                int retryTimes = 0;
                while (!done && retryTimes < 8)
                {
                    retryTimes++;
                    System.Threading.Thread.Sleep(2000 * retryTimes);
                    try
                    {
                        File.Delete(filePath);
                        done = true;
                    }
                    catch (Exception ex)
                    {
                        log.WarnFormat("Error in deleting file: {0}, {1}, {2} times.", filePath, ex.Message, retryTimes);
                    }
                }
            });
        }
        #endregion

        #region 子类型或事件
        /// <summary>
        /// 视频拼接进度回调
        /// </summary>
        /// <param name="progress"></param>
        public delegate void ConcatVideosProgressCallback(double progress);
        #endregion
    }
}
