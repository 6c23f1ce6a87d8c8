/*
 * Formats a byte count in 1024-based units, truncating rather than rounding; negative counts fall
 * into the byte branch.
 */
namespace Zenvitor.VideoDownloadCapture
{
    public static class SizeHelper
    {
        #region Constants

        const long KB = 1024L;
        const long MB = KB * 1024L;
        const long GB = MB * 1024L;

        #endregion

        /// <summary>
        /// To string, 1024 = 1KB
        /// </summary>
        public static string SizeToFormatted(long bytes)
        {
            string toShowStr = null;

            if (bytes < KB)
            {
                toShowStr = string.Format("{0}B", bytes);
            }
            else if (bytes < MB)
            {
                toShowStr = string.Format("{0}KB", bytes / KB);
            }
            else if (bytes < GB)
            {
                // Two truncated decimals: 1,572,864 bytes gives 1 and 524,288*100/MB = 50, so
                // "1.50MB". Kilobytes get no decimals, so 1,536 bytes shows "1KB".
                toShowStr = string.Format("{0}.{1:d2}MB", bytes / MB, (bytes % MB) * 100 / MB);
            }
            else
            {
                toShowStr = string.Format("{0}.{1:d2}GB", bytes / GB, (bytes % GB) * 100 / GB);
            }

            return toShowStr;
        }
    }
}
