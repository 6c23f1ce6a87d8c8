namespace Zenvitor.VideoDownloadCapture.Download
{
    /// <summary>
    ///     下载输出格式
    /// </summary>
    public enum DownloadOutputType
    {
        /// <summary>
        ///     视频
        /// </summary>
        Video, 
        /// <summary>
        ///     音频
        /// </summary>
        Audio, 
    }
}
