namespace Zenvitor.VideoDownloadCapture.Download
{
    /// <summary>
    ///     下载任务状态枚举
    /// </summary>
    public enum DownloadStatus
    {
        /// <summary>
        ///     无效状态
        /// </summary>
        None,
        /// <summary>
        ///     下载中
        /// </summary>
        Downloading,
        /// <summary>
        ///     已暂停
        /// </summary>
        Stopped,
        /// <summary>
        ///     已下载
        /// </summary>
        Done,
        /// <summary>
        ///     下载失败
        /// </summary>
        Failed,
        /// <summary>
        ///     正在初始化
        /// </summary>
        Initializing,
        /// <summary>
        ///     已初始化，处于排队/等待状态
        /// </summary>
        Initialized,
        /// <summary>
        ///     合并阶段
        /// </summary>
        Merging,
        /// <summary>
        ///     转换阶段
        /// </summary>
        Converting,
        /// <summary>
        ///     开始
        /// </summary>
        Starting,
        /// <summary>
        ///     跳转
        /// </summary>
        Redirecting,
        /// <summary>
        ///     已暂停，等待开始
        /// </summary>
        Paused,
    }
}
