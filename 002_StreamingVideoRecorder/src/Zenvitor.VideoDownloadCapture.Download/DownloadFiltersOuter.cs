/*
 * Classifies one intercepted HTTP request, given as text lines, into a FilterResult and, when it
 * takes the request over, also yields the URL to fetch, an optional file name and the original
 * address. OptionSet pulls out the Host and UserAgent lines. The first usable remaining line gives
 * the request target, which is rebuilt into an absolute canonical URI using Host when it is only a
 * path. Host rules then run in turn: YouTube pages are rewritten to a watch URL, ranged
 * googlevideo playback requests are abandoned, letvcloud gpc.php calls are fetched and decoded to
 * pick a stream by quality, and any other HTTPS request returns NeedFilter.
 * VideoDownloader.ProcessingUrls is shared across calls: a hit abandons the request, and the
 * letvcloud branch holds an entry there while it works.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Zenvitor.Infrastructure.Options;
using Zenvitor.Infrastructure.Extension;
using System.Xml.XPath;
using Newtonsoft.Json.Linq;
using System.IO;

namespace Zenvitor.VideoDownloadCapture.Download
{
    static class DownloadFiltersOuter
    {
        static readonly bool enableDebugWriteLine;

        static void DebugWriteLine(string message, string category)
        {
        }

        /// <summary>
        /// All three out values start as null and are set only on TakeOver or NeedFilter; quality
        /// feeds only the letvcloud stream choice.
        /// </summary>
        public static FilterResult Handle(string[] lines, Tuple<int, int> quality, VideoDownloader[] downloadingList,
            out string outUrl, out string suggestFilaname, out string originalUrl)
        {
            DebugWriteLine(string.Join(" | ", lines), "pFunFilter");
            string host = null, userAgent = null;
            string[] unprocessed = new string[] { };
            outUrl = suggestFilaname = originalUrl = null;
            try
            {
                // Lines not consumed by the two prefixes come back as unprocessed; if parsing
                // throws, unprocessed stays empty and the method ends with LetGo.
                unprocessed = new OptionSet(true, true)
                {
                    { "Host:", s => host = s?.Trim() },
                    { "UserAgent:", s => userAgent = s?.Trim() },
                }.Parse(lines).ToArray();
            }
            catch
            {
            }
			if (unprocessed.Length > 0)
			{
				// The test reads unprocessed[0], not s: when the first line is a request line,
				// every line is treated as "METHOD target ..." and its second token is taken, so
				// "GET /v/a.mp4 HTTP/1.1" gives "/v/a.mp4". Otherwise only lines that start with
				// "http" are taken whole.
				var requested = unprocessed.Select(s =>
				{
				    if (unprocessed[0].StartsWith("GET ", StringComparison.OrdinalIgnoreCase))
				    {
				        return s.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Take(2).Skip(1).SingleOrDefault();
				    }
				    return (s.StartsWith(Uri.UriSchemeHttp, StringComparison.OrdinalIgnoreCase)) ? s : null;
				}).FirstOrDefault(s => !string.IsNullOrEmpty(s));
                if(!string.IsNullOrEmpty(requested))
                {
	                Uri uri;
                    try
                    {
                        if (requested.StartsWith(Uri.UriSchemeHttp, StringComparison.OrdinalIgnoreCase)
                            || requested.StartsWith(Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase))
                        {
                            uri = new Uri(requested).ForceCanonical();
                        }
                        else
                        {
                            // A path-only target is split at '?', so "/p/a.mp4?x=1" becomes Path
                            // "/p/a.mp4" and Query "x=1" on an http URI built with the Host
                            // header.
                            var parts = requested.Split("?".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            uri = new UriBuilder
                            {
                                Scheme = Uri.UriSchemeHttp,
                                Host = host,
                                Path = parts.Length > 0 ? parts[0] : string.Empty,
                                Query = parts.Length > 1 ? parts[1] : string.Empty
                            }.Uri.ForceCanonical();
                        }
                    }
                    catch
                    {
                        try
                        {
							// Fallback that concatenates scheme, host and target as text when the
							// first attempt threw.
							uri = new Uri(!string.IsNullOrEmpty(host) ? (Uri.UriSchemeHttp + "://" + host + requested) : requested).ForceCanonical();
                        }
                        catch
                        {
                            DebugWriteLine("LetGo", "pFunFilter: result");
                            return FilterResult.LetGo;
                        }
                    }
                    var address = uri.AbsoluteUri;
                    // The same absolute URI is already being handled elsewhere, so this request is
                    // dropped.
                    if(VideoDownloader.ProcessingUrls.ContainsKey(address))
                    {
                        DebugWriteLine("Abandon", "pFunFilter: result");
                        return FilterResult.Abandon;
                    }
                    // Same parsing as the YouTube handler: pieces split on '=' are rejoined as the
                    // value, valueless keys are dropped, and pairs are passed through Distinct by
                    // name before ToDictionary.
                    var query = uri.Query.TrimStart('?').Split("&".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Where(s => !string.IsNullOrEmpty(s)).Select(s => s.Split("=".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)).Where(strings => strings.Length > 1 && !string.IsNullOrEmpty(strings[0])).Distinct(strings => strings[0], null).ToDictionary(strings => strings[0], strings => string.Join("=", strings.Skip(1)));
                    var hostUri = uri.Host;
                    if (new[] { "youtube.com", "youtu.be" }.Any(s => hostUri.Contains(s, StringComparison.OrdinalIgnoreCase)))
                    {
                        var adType = query.ContainsKey("ad_type") ? query["ad_type"] : null;
                        var uriSegments = uri.Segments;
                        var videoId = query.ContainsKey("v") && uriSegments.Contains("watch", StringComparer.OrdinalIgnoreCase)
                            ? query["v"]
                            : query.ContainsKey("video_id")
                                ? query["video_id"]
                                : uri.Host.Contains("youtu.be", StringComparison.OrdinalIgnoreCase) && uriSegments.Length > 1
                                    ? uriSegments[1]
                                    : uriSegments.SkipWhile(s => !s.Contains("embed/", StringComparison.OrdinalIgnoreCase)).Skip(1).FirstOrDefault();
                        // Requests carrying ad_type, or with no id found, fall through to LetGo
                        // rather than NeedFilter, because the host branches are an else-if chain.
                        if (!string.IsNullOrEmpty(videoId) && string.IsNullOrEmpty(adType))
                        {
                            var urlSlash = uri.Host.Contains("youtu.be", StringComparison.OrdinalIgnoreCase) ? "/" : "/watch?v=";
                            outUrl = uri.GetLeftPart(UriPartial.Authority).TrimEnd('/') + urlSlash + videoId;
                            originalUrl = address;
                            DebugWriteLine("TakeOver", "pFunFilter: result");
                            return FilterResult.TakeOver;
                        }
                    }
                    else if(uri.Host.Contains("googlevideo.com", StringComparison.OrdinalIgnoreCase))
                    {
                        // Ranged videoplayback chunk requests are abandoned outright.
                        if (uri.Segments.Any(s => s.Contains("videoplayback", StringComparison.OrdinalIgnoreCase))
                            && query.ContainsKey("range")
                        )
                        {
                            DebugWriteLine("Abandon", "pFunFilter: result");
                            return FilterResult.Abandon;
                        }
                    }
					else if (uri.Host.Contains("api.letvcloud.com", StringComparison.OrdinalIgnoreCase))
					{
						if (uri.Segments.Any(s => s.Contains("gpc.php", StringComparison.OrdinalIgnoreCase))
							&& query.ContainsKey("page_url")
						)
						{
                            // Abandons when a downloader already has this address as its original
                            // or current URL, or when TryAdd fails because another call already
                            // holds it. A successful TryAdd claims the address atomically for the
                            // rest of this branch.
                            if (downloadingList.Any(downloader => 
	                            string.Equals(downloader.OriginalUrl, address, StringComparison.OrdinalIgnoreCase)) || 
	                                downloadingList.Any(downloader =>
	                                    string.Equals(downloader.Url, address, StringComparison.OrdinalIgnoreCase)) || !VideoDownloader.ProcessingUrls.TryAdd(address, null))
							{
                                DebugWriteLine("Abandon", "pFunFilter: result");
							    return FilterResult.Abandon;
							}
                            try
                            {
                                string oriJson;
                                using (var xwc = new XWebClient
                                {
                                    UserAgent = userAgent,
                                    Encoding = Encoding.UTF8
                                })
                                {
                                    oriJson = xwc.DownloadString(address);
                                }
                                // The response is parsed as XML, and a code element equal to "0"
                                // is required before the payload is read.
                                if (string.Equals(XElement.Parse(oriJson).XPathSelectElement("./code").Value, "0"))
                                {
                                    var encode = XElement.Parse(oriJson).XPathSelectElement("./data/v_code").Value;
                                    // The v_code text is Base64-decoded as UTF-8 XML, and the text
                                    // of its playurl element is parsed as JSON.
                                    var conf = JObject.Parse(XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(encode))).XPathSelectElement("./playurl").Value);
                                    // Only the first dispatch object present is used. Each
                                    // property's value children become a string array, and only
                                    // arrays of exactly four are kept; index 0 is the stream URL
                                    // and index 2 supplies the file name.
                                    var dispatchEntries = new[] {conf["dispatch"] as JObject, conf["dispatchbak"] as JObject, conf["dispatchbak1"] as JObject, conf["dispatchbak2"] as JObject}.Where(token => token != null).Take(1).SelectMany(token => token.Properties()).Select(property => property.Value.Children().OfType<JValue>().Select(Convert.ToString).ToArray()).Where(strings => strings.Length == 4).ToArray();
                                    if (dispatchEntries.Length > 0)
                                    {
                                        // Item2 - 1 - Item1 is passed to EnsureRange with 0 and
                                        // the last index as bounds; for example, quality (0, 3)
                                        // gives 2.
                                        var index = (quality.Item2 - 1 - quality.Item1).EnsureRange(0, dispatchEntries.Length - 1);
                                        outUrl = dispatchEntries[index][0];
                                        suggestFilaname = System.IO.Path.GetFileName(dispatchEntries[index][2]);
                                        originalUrl = address;
                                        DebugWriteLine("TakeOver", "pFunFilter: result");
                                        return FilterResult.TakeOver;
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // Reached only when the call failed or no entry was usable; releasing
                            // the claim lets a later request retry. On TakeOver the address stays
                            // in ProcessingUrls, so a repeat request is abandoned at the earlier
                            // lookup.
                            VideoDownloader.ProcessingUrls.TryRemove(address, out _);
                        }
					}
					else if (string.Equals(uri.Scheme, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase))
					{
					    // Any other HTTPS request is passed back unchanged, with the last path
					    // segment as the suggested file name.
					    outUrl = address;
					    suggestFilaname = System.IO.Path.GetFileName(uri.LocalPath);
					    originalUrl = address;
					    DebugWriteLine("NeedFilter", "pFunFilter: result");
					    return FilterResult.NeedFilter;
					}
                }
            }
            DebugWriteLine("LetGo", "pFunFilter: result");
            return FilterResult.LetGo;
        }

        /// <summary>
        /// Handle returns LetGo when nothing was recognised or the target could not be parsed,
        /// TakeOver with outUrl set, NeedFilter for other HTTPS requests, and Abandon for
        /// duplicates and ranged playback chunks.
        /// </summary>
        public enum FilterResult
        {
            LetGo,
            TakeOver,
            NeedFilter,
            Abandon
        }
    }
}
