/*
 * Decides whether an intercepted HTTP request/response pair points at downloadable media and, if
 * so, describes it for a later download. FilterHttpTraffic gathers the content type, length and
 * request headers, then on a BackgroundWorker derives an extension name
 * (GetMediaSourceExtensionName), accepts or rejects the URL (IsValidMediaSource), classifies the
 * protocol (GetVideoType) and applies a minimum-size filter. The result goes to the caller's
 * callback. The type maps and MediaExtensionNames are static and shared by every call.
 */
using Zenvitor.CommUtilities;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Zenvitor.Net.Video
{
    public class VideoDetector
    {
        /// <summary>
        /// Keys are matched as substrings of a lower-cased "video/..." content type; the first key
        /// the enumeration hits wins, so "video/quicktime" gives "mov" and "video/x-msvideo" gives
        /// "avi".
        /// </summary>
        static Dictionary<string, string> video_type_extension_map = new Dictionary<string, string>
        {
            ["application/vnd.apple.mpegurl"] = "m3u8",
            ["x-shockwave-flash"] = "swf",
            ["f4m"] = "f4m",
            ["mp4"] = "mp4",
            ["3gpp2"] = "3g2",
            ["3gp"] = "3gp",
            ["h261"] = "mp4",
            ["h263"] = "mp4",
            ["mpeg"] = "mpeg",
            ["ogg"] = "ogg",
            ["quicktime"] = "mov",
            ["mov"] = "mov",
            ["avi"] = "avi",
            ["asf"] = "asf",
            ["wmv"] = "wmv",
            ["f4v"] = "f4v",
            ["flv"] = "flv",
            ["m4v"] = "m4v",
            ["msvideo"] = "avi",
            ["webm"] = "webm",
            ["f4f"] = "f4f",
        };
        /// <summary>
        /// Same substring lookup for "audio/..." types: "audio/mpeg" matches no earlier key,
        /// reaches "mpeg" and yields "mp3".
        /// </summary>
        static Dictionary<string, string> audio_type_extension_map = new Dictionary<string, string>
        {
            ["midi"] = "midi",
            ["ogg"] = "ogg",
            ["m4v"] = "m4v",
            ["aac"] = "aac",
            ["aiff"] = "aiff",
            ["wma"] = "wma",
            ["realaudio"] = "ram",
            ["wav"] = "wav",
            ["mp3"] = "mp3",
            ["mp2"] = "mp2",
            ["mpeg"] = "mp3",
            ["mp4"] = "mp4",
            ["m4a"] = "m4a",
            ["flac"] = "flac",
            ["ac3"] = "ac3",
        };
        /// <summary>
        /// Backing store for MediaExtensionNames; entries keep their leading dot.
        /// </summary>
        private static string[] _MediaExtensionNames;

        static VideoDetector()
        {
            // Entries carry the dot because they are compared with Path.GetExtension output, and
            // the comparison is case-sensitive, so a path ending ".MP4" does not match ".mp4".
            MediaExtensionNames = new string[] { ".mp4", ".m4b", ".m4v", ".mp4v", ".3gp", ".3g2", ".mov", ".qt", ".ogm", ".ogg", ".flv", ".f4v", ".avi", ".asf", ".mp2", ".mp3", ".mp4a", ".midi", ".aiff", ".wma", ".ram", ".wav", ".aac", ".m4a", ".ac3", ".flac", ".m4p", ".mpeg", ".mpg", ".mpeg4", ".xvid", ".divx", ".h.264", ".dat", ".wmv", ".m1v", ".m2v", ".asf", ".vob", ".psp", ".vcd", ".mkv", ".mks", ".mka", ".swf", ".rm", ".rmvb", ".dpg", ".ts", ".webm", ".ape", ".au", ".h264", ".hlv", ".m3u8", ".f4m" };
        }

        /// <summary>
        /// Replacing this array changes which URL path extensions GetMediaSourceExtensionName
        /// accepts for every later call.
        /// </summary>
        public static string[] MediaExtensionNames
        {
            get
            {
                return _MediaExtensionNames;
            }

            set
            {
                _MediaExtensionNames = value;
            }
        }

        /// <summary>
        /// Runs detection with no minimum size (0) and no excluded extensions (null).
        /// </summary>
        public static void FilterHttpTraffic(object sender, Uri requestUrl, System.Collections.Specialized.NameValueCollection requestHeader, System.Collections.Specialized.NameValueCollection responseHeader, Action<object, DetectedVideoInfo> Callback)
        {
            FilterHttpTraffic(sender, requestUrl, requestHeader, responseHeader, 0L, null, Callback);
        }

        /// <summary>
        /// Work runs on a BackgroundWorker and the callback fires from RunWorkerCompleted, which
        /// goes through the synchronization context current at RunWorkerAsync, so a call from the
        /// UI thread gets its callback there. When nothing is accepted, e.Result stays null and the
        /// callback receives null.
        /// </summary>
        public static void FilterHttpTraffic(object sender, Uri requestUri, System.Collections.Specialized.NameValueCollection requestHeader, System.Collections.Specialized.NameValueCollection responseHeader, long filterSize, string[] filterExtension, Action<object, DetectedVideoInfo> Callback)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, e) =>
            {
                string contentType = string.Empty;
                long contentLength = 0L;
                string requestUrl = requestUri.ToString();
                if (responseHeader != null)
                {
                    contentType = responseHeader["Content-Type"];
                    // A missing or unparsable Content-Length leaves 0, which the size rule below
                    // treats as unknown and lets through.
                    long.TryParse(responseHeader["Content-Length"], out contentLength);
                }
                bool needSpideAgain = false;
                // The extension is computed first because IsValidMediaSource uses it to accept
                // known extensions and apply filterExtension.
                string extensionName = GetMediaSourceExtensionName(contentType, requestUri);
                // requestUrl is passed by ref because the validator may strip a range parameter;
                // the rewritten URL is what gets reported.
                if (IsValidMediaSource(ref requestUrl, contentType, extensionName, filterExtension, ref needSpideAgain))
                {
                    enumProtocolType videoType = GetVideoType(requestUri, extensionName);
                    // Kept when the size is unknown, no filter is set, the item is an HLS/HDS
                    // manifest (small playlists) or it meets the threshold. With filterSize
                    // 1000000, an mp4 of 500 bytes is dropped while an m3u8 of 500 bytes is kept.
                    if (contentLength <= 0L || filterSize <= 0L || videoType == enumProtocolType.HLS || videoType == enumProtocolType.HDS || contentLength >= filterSize)
                    {
                        DetectedVideoInfo info = new DetectedVideoInfo
                        {
                            Url = requestUrl,
                            SuggestedExtensionName = extensionName,
                            VideoType = videoType,
                            NeedSpideAgain = needSpideAgain,
                        };
                        // Cookie, Referer and User-Agent are copied so the download can repeat the
                        // browser's request.
                        if (requestHeader != null)
                        {
                            info.Cookie = requestHeader["Cookie"];
                            info.Referer = requestHeader["Referer"];
                            info.UserAgent = requestHeader["User-Agent"];
                        }
                        e.Result = info;
                    }
                }
            };
            worker.RunWorkerCompleted += (s, e) =>
            {
                // An exception in DoWork surfaces as e.Error, so the callback is skipped instead
                // of receiving null.
                if (!e.Cancelled && e.Error == null && Callback != null)
                {
                    Callback(sender, e.Result as DetectedVideoInfo);
                }
            };
            worker.RunWorkerAsync();
        }

        public static string FilterRtmpTraffic(string rtmpdump)
        {
            return rtmpdump;
        }

        /// <summary>
        /// Any scheme starting with "http" (so https too) is checked for manifests; every other
        /// scheme is reported as RTMP.
        /// </summary>
        public static enumProtocolType GetVideoType(Uri uri, string extensionName)
        {
            if (uri.Scheme.StartsWith("http"))
            {
                if (string.IsNullOrEmpty(extensionName))
                {
                    extensionName = Path.GetExtension(uri.AbsolutePath).Replace(".", "");
                }
                switch (extensionName)
                {
                    case "m3u8":
                    case "m3u":
                        return enumProtocolType.HLS;
                    case "f4m":
                        return enumProtocolType.HDS;
                    default:
                        return enumProtocolType.HTTP;
                }
            }
            else
            {
                return enumProtocolType.RTMP;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first matching rule decides. Page-like content types
        /// are rejected before any URL rule. Some host patterns are accepted, some are rejected
        /// outright, and a few page URLs are accepted with needSpideAgain set, meaning the page
        /// must be fetched and parsed again for the real stream.
        /// </summary>
        private static bool IsValidMediaSource(ref string requestUrl, string contentType, string extensionName, string[] filterExtension, ref bool needSpideAgain)
        {
            if (string.IsNullOrEmpty(contentType))
            {
                contentType = string.Empty;
            }
            if (contentType.Contains("html") || contentType.Contains("css") || contentType.Contains("image") || contentType.Contains("javascript"))
            {
                return false;
            }
            else
            {
                needSpideAgain = false;
                // A relative or malformed URL throws here; inside DoWork that ends in e.Error and
                // no callback.
                Uri uri = new Uri(requestUrl);
                if (uri.AbsolutePath.EndsWith("letv") && requestUrl.Contains("crypt=") && requestUrl.Contains("bcloud") && requestUrl.Contains("video_type"))
                {
                    return true;
                }
                else if (uri.Host.Contains("api.letvcloud.com") && requestUrl.Contains("gpc.php?page_url="))
                {
                    return true;
                }
                else if (requestUrl.Contains("vimeocdn.com") && requestUrl.Contains("video") && requestUrl.Contains("m4s"))
                {
                    return true;
                }
                else if (requestUrl.Contains("dailymotion.com/embed/video/"))
                {
                    needSpideAgain = true;
                    return true;
                }
                else if (uri.Host.Contains("dmcdn.net") && !string.IsNullOrEmpty(Utils.RegexGet(requestUrl, @"(dailymotion.com|dmcdn.net)/sec\(\w+\).*/video/\d+", true)))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Utils.RegexGet(requestUrl, @"dailymotion.com/.*/video/\w+\.mnft", true)))
                {
                    return true;
                }
                else if (uri.Host.Contains("c.brightcove.com") && requestUrl.Contains("/services/viewer") && requestUrl.Contains("playerKey"))
                {
                    return true;
                }
                else if (Utils.RegexGet(requestUrl, @"api.kewego.com.*getStream.*appToken.*", true) != "")
                {
                    return true;
                }
                else if (Utils.RegexGet(requestUrl, @"v.kewego.com.*key%3D.*", true) != "")
                {
                    return false;
                }
                else if (requestUrl.Contains("pandora.tv") && requestUrl.Contains("keigoo") && requestUrl.Contains("flv@key") && !requestUrl.Contains("method=differ"))
                {
                    return true;
                }
                else if (requestUrl.Contains("www.youtube.com/watch?v="))
                {
                    needSpideAgain = true;
                    return true;
                }
                else if (uri.AbsolutePath.Contains("videoplayback"))
                {
                    // Strips the byte-range parameter so the URL addresses the whole stream:
                    // "...&range=0-1024&itag=5" becomes "...&itag=5".
                    string range = Utils.RegexGet(uri.PathAndQuery, "&range=[\\d-]+", true);
                    requestUrl = range == "" ? requestUrl : requestUrl.Replace(range, "");
                    return true;
                }
                else if (Utils.RegexGet(requestUrl, @"v.youku.com/v_show/id_", true) != "")
                {
                    needSpideAgain = true;
                    return true;
                }
                else if (!string.IsNullOrEmpty(extensionName))
                {
                    if (filterExtension != null && filterExtension.Contains(extensionName))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else if (contentType.Contains("video") || contentType.Contains("audio") || contentType.Contains(@"application/dash+xml"))
                {
                    if (contentType.Contains(@"application/dash+xml"))
                    {
                        if (requestUrl.Contains("ism"))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Content type is lower-cased, and the playlist and flash types are checked first. A
        /// "video/" or "audio/" prefix is then looked up in the maps. Last comes the URL path
        /// extension, if listed in MediaExtensionNames; otherwise the result is empty. Example:
        /// "application/octet-stream" with path "/a/clip.flv" gives "flv". The result never has a
        /// leading dot.
        /// </summary>
        public static string GetMediaSourceExtensionName(string ContentType, Uri Uri)
        {
            if (string.IsNullOrEmpty(ContentType))
            {
                ContentType = string.Empty;
            }
            ContentType = ContentType.ToLower();
            if (ContentType.Contains("x-shockwave-flash"))
            {
                return "swf";
            }
            else if (ContentType.Contains("application/vnd.apple.mpegurl"))
            {
                return "m3u8";
            }
            else if (ContentType.Contains("audio/x-mpegurl"))
            {
                return "m3u8";
            }
            else if (ContentType.Contains("application/x-mpegurl"))
            {
                return "m3u8";
            }
            else if (ContentType.ToLower() == "application/int-pl" && Uri.Host.Contains("interia.pl"))
            {
                return "flv"; // *.pl interia breaks standard Content-Type
            }
            else
            {
                // A video/audio type that matches no map key falls through to the URL-path check
                // below.
                if (ContentType.StartsWith("video"))
                {
                    foreach (KeyValuePair<string, string> vtype in video_type_extension_map)
                    {
                        if (ContentType.Contains(vtype.Key))
                        {
                            return vtype.Value;
                        }
                    }
                }
                else if (ContentType.StartsWith("audio"))
                {
                    foreach (KeyValuePair<string, string> vtype in audio_type_extension_map)
                    {
                        if (ContentType.Contains(vtype.Key))
                        {
                            return vtype.Value;
                        }
                    }
                }
                // Path.GetExtension can throw on some path strings; any exception here is
                // discarded and the method returns an empty string.
                try
                {
                    string ext = Path.GetExtension(Uri.AbsolutePath);
                    if (MediaExtensionNames.Contains(ext))
                    {
                        return ext.Replace(".", "");
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception exception = ex;
                    ProjectData.ClearProjectError();
                }
                return string.Empty;
            }
        }
    }
}
