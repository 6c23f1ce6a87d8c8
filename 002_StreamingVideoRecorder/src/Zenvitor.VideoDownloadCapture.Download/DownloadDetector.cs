/*
 * Static switch for the LibDownload video finder. Initialize gives LibDownload its callbacks and a
 * log path once. StartDetect and StopDetect then turn detection on and off, keeping the Detecting
 * flag in line with the library's return codes. Starting runs InterStart, by default on a
 * thread-pool task. InterStart always starts finder mode 0 and, when advanced capture is enabled,
 * also starts mode 1 between two certificate install calls. Every change of Detecting raises
 * DetectingChanged with a null sender.
 */
using log4net;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Download
{
    public static class DownloadDetecter
    {
        private static bool detecting = false;//挟带更新状态
        public static bool Detecting
        {
            get { return detecting; }
            // Raises DetectingChanged only on a real change, so a repeated start or stop fires
            // nothing. The handlers run on the thread that set the flag, which is a pool thread
            // for an async start.
            private set
            {
                if (detecting != value)
                {
                    detecting = value;
                    DetectingChanged(null, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Starts with an empty handler, so the event can be raised without a null check when
        /// nobody has subscribed.
        /// </summary>
        public static event EventHandler DetectingChanged = (s, e) => { };

        static log4net.ILog log = LogManager.GetLogger(typeof(DownloadDetecter));

        static readonly string libDownloadLogFile = Path.Combine(AppSettings.UserAppDataPath, @"log\libdownload.log");
        /// <summary>
        /// The static field keeps the callback delegates given to LibDownload referenced for the
        /// life of the process. A non-null value also marks that Initialize has already run.
        /// </summary>
        static LibDownload.CallBackFunctions callbackFuncs = null;

        /// <summary>
        /// 初始化检测器
        /// </summary>
        /// <param name="pFunGetVideo">获取被动视频</param>
        /// <param name="pFunReport">获取视频下载状态</param>
        /// <param name="pFunLog">日志</param>
        /// <param name="pFunFilter">过滤器</param>
        /// <param name="pFunGetFileUseWebClient">下载器</param>
        public static void Initialize(LibDownload.CallbackGetVideo pFunGetVideo, LibDownload.CallbackReportVideo pFunReport, LibDownload.CallbackRecordLog pFunLog,
            LibDownload.CallbackFilter pFunFilter, LibDownload.CallbackGetFileUseWebClient pFunGetFileUseWebClient)
        {
            // Later calls are ignored, so the first set of callbacks wins and InitDownload runs at
            // most once.
            if (callbackFuncs != null)
                return;

            callbackFuncs = new LibDownload.CallBackFunctions()
            {
                FunGetVideo = pFunGetVideo,
                FunReport = pFunReport,
                FunLog = pFunLog,
                FunFilter = pFunFilter,
                FunGetFileUseWebClient = pFunGetFileUseWebClient,
                LogPath = libDownloadLogFile,
            };
            LibDownload.InitDownload(callbackFuncs);
        }

        /// <summary>
        /// 开始或停止
        /// </summary>
        /// <param name="start"></param>
        public static void StartOrStopDetect(bool start)
        {
            if (start)
                DownloadDetecter.StartDetect(); //adv capture
            else
                DownloadDetecter.StopDetect();
        }

        /// <summary>
        /// 开启视频检测器，默认异步后台任务运行
        /// </summary>
        /// <returns></returns>
        public static bool StartDetect(bool async = true)
        {
            // Already running: report success without starting again.
            if (Detecting)
                return true;

            if (!async)
            {
                return InterStart();
            }

            // The async path returns true before InterStart has run, so true only means the start
            // was queued. A failure shows up later, only in the log and in Detecting staying
            // false.
            Task.Factory.StartNew(() => InterStart());
            return true;
        }

        /// <summary>
        /// 关闭检测器
        /// </summary>
        /// <returns></returns>
        public static void StopDetect()
        {
            if (!Detecting)
                return;

            int ret = LibDownload.StopFindVideo();
            // Detecting is cleared only when StopFindVideo returns 0. On any other code the flag
            // stays true, so a later StopDetect tries again.
            if (ret == 0)
            {
                log.Info("Detecting stopped.");
                Detecting = false;
            }
            else
                log.ErrorFormat("Error in stopping detect, {0}.", ret);
        }

        private static bool InterStart()
        {
            //Start capture
            var adv = AppSettings.DownloadAdvancedCaptureEnabled;
            // When advanced capture is on and LibDownload reports its certificate as not trusted,
            // a certificate tip is shown before the finder starts.
            if (adv && !LibDownload.CertIsTrustedByUser())
            {
                VDCMainForm.ShowFiddlerCertTip();
            }

            // Return codes are added, and the sum has to be 0 for success. Two modes returning 0
            // and 0 give 0 and succeed, while 0 and 2 give 2 and fail.
            int ret = LibDownload.StartFindVideo(0);
            if (adv)
            {
                CertHelper.AutoInstallCert(true);
                ret += LibDownload.StartFindVideo(1);
                CertHelper.AutoInstallCert(false);
            }
            if (ret == 0)
            {
                log.InfoFormat("Detecting started, adv enabled: {0}.", adv.ToString());
                Detecting = true;
                return true;
            }
            else
            {
                log.ErrorFormat("Error in starting detect, ret: {0}, adv enable: {1}.", ret, adv.ToString());
                // A failed start calls StopFindVideo once, so no mode that did start is left
                // running while Detecting stays false.
                LibDownload.StopFindVideo();
                return false;
            }
        }
    }
}
