/*
 * Checks whether a string is a usable absolute URL, rejecting null, empty, data: strings and
 * anything System.Uri cannot parse. It also pulls a cleaned file title from the path segment just
 * before a known video extension that is followed by a query string.
 */
using System;

namespace Zenvitor.VideoDownloadCapture
{
    /// <summary>
    /// Url帮助类
    /// </summary>
    public static class UrlHelper
    {
        /// <summary>
        /// 检查Url是否有效
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool IsValidUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return false;
            if (url.StartsWith("data:")) return false;

            try
            {
                var uri = new Uri(url);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 从Url中获取标题
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string TryGetFileTitleFromUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return "";

            var pos = new[] { ".mp4", ".flv", ".f4v" };
            foreach (var p in pos)
            {
                var i = url.IndexOf(p + "?");
                if (i >= 0)
                {
                    var j = url.Substring(0, i).LastIndexOf('/');
                    if (j >= 0 && j < i - 1)
                    {
                        return FileNameHelper.RemoveErrorChars(url.Substring(j + 1, i - j - 1));
                    }
                }
            }

            return "";
        }
    }
}
