namespace Zenvitor.VideoDownloadCapture.Download
{
    /// <summary>
    ///     下载完成后任务，如关机
    /// </summary>
    public enum DownloadFinishTask
    {
        None =0, //仅下载，不进行任何操作
        /// <summary>
        /// These take 1 to 4 in order, so inserting a member renumbers those after it.
        /// </summary>
        Shutdown, //关机
        Lock, //锁屏
        Sleep, //睡眠
        Quit, //退出程序
    }
}
