/*
 * Routes a detected video URL through an ordered chain of site-specific handlers and stops at the
 * first one that returns a non-null answer. Each handler returns null when the URL is not its
 * concern, false when the normalised URL is already in the downloading list, and true when it
 * claims the URL, usually by queuing it through VDCMainForm.DownloadActiveUrl. For each handler,
 * the page referer is tried before the media URL, so a recognised referer takes priority. Handlers
 * are marked Synchronized, which serialises them on the class's type lock, and any exception
 * inside a handler is swallowed and reported as null.
 */
using Zenvitor.Infrastructure.Extension;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Zenvitor.Net.Video;

namespace Zenvitor.VideoDownloadCapture.Download
{
    static class DownloadFiltersInner
	{
	    /// <summary>
	    /// Order matters: an earlier handler that returns true or false hides the URL from every
	    /// later handler.
	    /// </summary>
	    static readonly Func<string, string, DetectedVideoInfo, bool, bool, bool, bool, bool?>[] Processors =
	    {
	        ProcessYoutube,
	        ProcessVimeo,
	        ProcessIqiyi,
	        ProcessBilibili,
	        ProcessAkowOrg
	    };

	    public static bool? Handle(string filename, string referer, DetectedVideoInfo url)
	    {
	        // Select is lazy, so handlers after the first non-null result are never invoked; if
	        // every handler returns null, the result is null, meaning none recognised the URL.
	        return Processors.Select(x => ProcessEntry(x, filename, referer, url)).FirstOrDefault(x => x != null);
	    }
	    /// <summary>
	    /// Runs one handler in two passes, first on the referer and then on the media URL; Handle
	    /// passes no flags, so all three default to false.
	    /// </summary>
	    static bool? ProcessEntry(
	        Func<string, string, DetectedVideoInfo, bool, bool, bool, bool, bool?> handler, string filename, string referer, DetectedVideoInfo urlInfo,
            bool detectIfFailed = false, bool promptIfSucceeded = false, bool fromDetectedActive = false)
        {
            if (!string.IsNullOrWhiteSpace(referer))
            {
                // urlInfo is passed as null here, so a handler that requires
                // urlInfo?.NeedSpideAgain == false, such as ProcessAkowOrg, can never match on the
                // referer pass.
                var refererResult = handler?.Invoke(filename, referer, null, true, detectIfFailed, promptIfSucceeded, fromDetectedActive);
                if (refererResult != null)
                {
                    return refererResult;
                }
            }
            // urlInfo.Url is read outside any try, so urlInfo must be non-null whenever the
            // referer pass gives no answer.
            return handler?.Invoke(filename, urlInfo.Url, urlInfo, false, detectIfFailed, promptIfSucceeded, fromDetectedActive);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        static bool? ProcessTest(string filename, string url, DetectedVideoInfo urlInfo,
            bool isRefererUrl = false, bool detectIfFailed = false,
            bool promptIfSucceeded = false, bool fromDetectedActive = false)
        {
            try
            {
                if (urlInfo?.NeedSpideAgain == false)
                {
                    var uri = new Uri(url).ForceCanonical();
                    var host = uri.Host;
                    if (new[] { "javynow.com" }.Any(s => host.Contains(s, StringComparison.OrdinalIgnoreCase))
                        && uri.LocalPath.EndsWith(".m3u8", StringComparison.OrdinalIgnoreCase))
                    {
                        if (VDCMainForm.UrlInDownloadingList(url))
                        {
                            return false;
                        }
                        var suggestFilename = filename;
                        if (!string.IsNullOrWhiteSpace(urlInfo.SuggestedExtensionName))
                        {
                            suggestFilename = System.IO.Path.ChangeExtension(filename, urlInfo.SuggestedExtensionName);
                        }
                        VDCMainForm.DownloadActiveUrl(suggestFilename, url, detectIfFailed, promptIfSucceeded, fromDetectedActive, urlInfo);
                        return true;
                    }
                }
            }
            catch
            {
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool? ProcessYoutube(
            string filename, string url, DetectedVideoInfo urlInfo,
            bool isRefererUrl = false, bool detectIfFailed = false,
            bool promptIfSucceeded = false, bool fromDetectedActive = false)
        {
            try
            {
                // Host matching below is by substring, so subdomains such as m.youtube.com match
                // too.
                var uri = new Uri(url).ForceCanonical();
                var host = uri.Host;
                if (new[] { "youtube.com", "youtu.be" }.Any(s => host.Contains(s, StringComparison.OrdinalIgnoreCase)))
                {
                    // Splits on '&' and then on every '='; RemoveEmptyEntries drops empty pieces
                    // and the value is rejoined with '=', so "a=b==c" yields a → "b=c", while "v="
                    // has no value and is dropped. Pairs go through Distinct keyed on the name
                    // because ToDictionary throws on a repeated key.
                    var query = uri.Query.TrimStart('?').Split("&".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Where(s => !string.IsNullOrEmpty(s)).Select(s => s.Split("=".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)).Where(strings => strings.Length > 1 && !string.IsNullOrEmpty(strings[0])).Distinct(strings => strings[0], null).ToDictionary(strings => strings[0], strings => string.Join("=", strings.Skip(1)));
                    var uriSegments = uri.Segments;
                    // Tries four id sources in order: v on a /watch path, then a video_id
                    // parameter, then the first path segment on youtu.be, then the segment after
                    // "embed/". For example, "/embed/xyz" gives Segments ["/", "embed/", "xyz"],
                    // so the SkipWhile and Skip(1) steps yield "xyz".
                    var videoId = query.ContainsKey("v") && uriSegments.Contains("watch", StringComparer.OrdinalIgnoreCase)
                        ? query["v"]
                        : query.ContainsKey("video_id")
                            ? query["video_id"]
                            : host.Contains("youtu.be", StringComparison.OrdinalIgnoreCase) && uriSegments.Length > 1
                                ? uriSegments[1]
                                : uriSegments.SkipWhile(s => !s.Contains("embed/", StringComparison.OrdinalIgnoreCase)).Skip(1).FirstOrDefault();
                    if (!string.IsNullOrEmpty(videoId))
                    {
                        // Rebuilding the canonical watch URL makes the duplicate check below see
                        // the same string whether the id came from youtu.be, embed or watch form.
                        url = "https://www.youtube.com/watch?v=" + videoId;
                        if (VDCMainForm.UrlInDownloadingList(url))
                        {
                            return false;
                        }
                        // Unlike the akow.org handler, urlInfo is not forwarded here.
                        VDCMainForm.DownloadActiveUrl(filename, url, detectIfFailed, promptIfSucceeded, fromDetectedActive);
                        return true;
                    }
                }
            }
            catch
            {
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        static bool? ProcessVimeo(
            string filename, string url, DetectedVideoInfo urlInfo,
            bool isRefererUrl = false, bool detectIfFailed = false,
            bool promptIfSucceeded = false, bool fromDetectedActive = false)
        {
            try
            {
                var uri = new Uri(url).ForceCanonical();
                var localPath = uri.LocalPath;
                var host = uri.Host;
                if (new[] {"vimeo.com"}.Any(s => host.Contains(s, StringComparison.OrdinalIgnoreCase)))
                {
                    // Album, channel, group, on-demand and player pages are claimed without being
                    // queued. On the referer pass they return null instead, so the second pass
                    // still gets to look at the media URL.
                    if (new[] { "vimeo.com/album/", "vimeo.com/channels/", "vimeo.com/groups/", "vimeo.com/ondemand/", "player.vimeo.com/video/" }.Any(s => url.Contains(s, StringComparison.OrdinalIgnoreCase)))
                    {
                        return isRefererUrl ? (bool?)null : true;
                    }
                    // Any other vimeo.com URL is queued directly, after the duplicate check.
                    if (VDCMainForm.UrlInDownloadingList(url))
                    {
                        return false;
                    }
                    VDCMainForm.DownloadActiveUrl(filename, url, detectIfFailed, promptIfSucceeded, fromDetectedActive);
                    return true;
                }
                var fileName = System.IO.Path.GetFileName(localPath) ?? string.Empty;
                var extension = System.IO.Path.GetExtension(localPath) ?? string.Empty;
                // On non-Vimeo hosts, "segment" files with an .m4s extension, such as
                // ".../segment-3.m4s", are claimed without being queued, which also stops the
                // chain in Handle from passing them on to later handlers.
                if (fileName.StartsWith("segment", StringComparison.OrdinalIgnoreCase) && extension.Equals(".m4s", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            catch
            {
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        static bool? ProcessIqiyi(string filename, string url, DetectedVideoInfo urlInfo,
            bool isRefererUrl = false, bool detectIfFailed = false,
            bool promptIfSucceeded = false, bool fromDetectedActive = false)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        static bool? ProcessBilibili(
            string filename, string url, DetectedVideoInfo urlInfo,
            bool isRefererUrl = false, bool detectIfFailed = false,
            bool promptIfSucceeded = false, bool fromDetectedActive = false)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        static bool? ProcessAkowOrg(string filename, string url, DetectedVideoInfo urlInfo,
            bool isRefererUrl = false, bool detectIfFailed = false,
            bool promptIfSucceeded = false, bool fromDetectedActive = false)
        {
            try
            {
                // The comparison is false when urlInfo is null, so this handler only acts on the
                // media-URL pass with a DetectedVideoInfo whose NeedSpideAgain is false.
                if (urlInfo?.NeedSpideAgain == false)
                {
                    var uri = new Uri(url).ForceCanonical();
                    var host = uri.Host;
                    if (new[] { "akow.org" }.Any(s => host.Contains(s, StringComparison.OrdinalIgnoreCase))
                        && uri.LocalPath.EndsWith("getProtectedVideoFile", StringComparison.OrdinalIgnoreCase))
                    {
                        if (VDCMainForm.UrlInDownloadingList(url))
                        {
                            return false;
                        }
                        var suggestFilename = filename;
                        // Path.ChangeExtension adds the dot itself, so "clip.tmp" with "mp4"
                        // becomes "clip.mp4".
                        if (!string.IsNullOrWhiteSpace(urlInfo.SuggestedExtensionName))
                        {
                            suggestFilename = System.IO.Path.ChangeExtension(filename, urlInfo.SuggestedExtensionName);
                        }
                        // urlInfo is forwarded so the download keeps the detected metadata.
                        VDCMainForm.DownloadActiveUrl(suggestFilename, url, detectIfFailed, promptIfSucceeded, fromDetectedActive, urlInfo);
                        return true;
                    }
                }
            }
            catch
            {
            }
            return null;
        }
    }
}
