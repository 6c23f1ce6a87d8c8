/*
 * Resolves a YouTube channel, user, playlist or watch-with-list URL into a YouTube Data API v3
 * playlistItems request and builds one page of rows from the reply. GetList gets the request URL
 * from GetYouTubePlaylistAPIUrl, which may first query the channels endpoint for a channel's
 * uploads playlist, then hands the JSON to ParseYouTubeDataJson. That parser stores next and
 * previous page tokens in a static table keyed by URL and page number, and makes a second videos
 * request to add each row's duration. Page N only carries a token if page N-1 or N+1 was parsed
 * earlier in the process.
 */
using Zenvitor.CommUtilities;
using Zenvitor.Net.Video.Logger;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;

namespace Zenvitor.Net.Video.PlaylistParser
{
     class YouTube : VideoPlaylistParserInterface
    {
        /// <summary>
        /// Shared by all instances for the life of the process: keys are "url#page" and values are
        /// the API page tokens that reach that page.
        /// </summary>
        private static Hashtable YouTubePageTokenDict = new Hashtable();

        public YouTube()
        {
        }

        /// <summary>
        /// Builds the JSON playlistItems request for up to 50 items, with a fields filter limiting
        /// the reply to snippet data, page tokens and pageInfo; an empty pageToken asks for the
        /// first page.
        /// </summary>
        private static string BuildYouTubeRSSUrl(string playlistid, string pageToken = "")
        {
            if (!string.IsNullOrEmpty(pageToken))
            {
                pageToken = "&pageToken=" + pageToken;
            }
            return string.Format("https://www.googleapis.com/youtube/v3/playlistItems?part=snippet&maxResults=50&playlistId={0}&key={1}&fields=items(contentDetails%2FvideoId%2Csnippet(channelId%2CchannelTitle%2CpublishedAt%2CresourceId%2FvideoId%2Ctitle))%2CnextPageToken%2CpageInfo%2CprevPageToken%2CtokenPagination{2}", playlistid, Config.YouTubeApiKey, pageToken);
        }

        /// <summary>
        /// Builds a search request for up to 20 videos related to vid, without a fields filter.
        /// </summary>
        private static string BuildYouTubeRelatedUrl(string vid)
        {
            return string.Format("https://www.googleapis.com/youtube/v3/search?part=snippet&maxResults=20&relatedToVideoId={0}&type=video&key={1}", vid, Config.YouTubeApiKey);
        }

        /// <summary>
        /// queryKey picks the lookup style (forUsername or id in the callers below); the fields
        /// filter trims the reply to the uploads playlist id.
        /// </summary>
        private static string BuildYouTubeChannelUrl(string queryKey, string queryValue)
        {
            return string.Format("https://www.googleapis.com/youtube/v3/channels?part=contentDetails&{0}={1}&key={2}&fields=items(contentDetails(relatedPlaylists(uploads)))", queryKey, queryValue, Config.YouTubeApiKey);
        }

        /// <summary>
        /// The token is read up front so it applies whichever branch finds the playlist id. Any
        /// exception, such as a /user path with nothing after it, is logged and yields an empty
        /// string, which GetList reports as an invalid URL.
        /// </summary>
        private static string GetYouTubePlaylistAPIUrl(string webpageUrl, int page)
        {
            string youTubePageToken = YouTube.GetYouTubePageToken(webpageUrl, page);
            string playlistId = string.Empty;
            string result = string.Empty;
            try
            {
                Uri uri = new Uri(webpageUrl);
                string path = uri.AbsolutePath;
                if (path.StartsWith("/user") || path.StartsWith("/channel"))
                {
                    // Segments keep their trailing slash: /user/name/videos gives "/", "user/",
                    // "name/", "videos", so index 2 without its slash is name.
                    string userOrChannelId = uri.Segments[2].Replace("/", "");
                    string urlpattern = string.Empty;
                    if (path.StartsWith("/user"))
                    {
                        urlpattern = YouTube.BuildYouTubeChannelUrl("forUsername", userOrChannelId);
                    }
                    else
                    {
                        urlpattern = YouTube.BuildYouTubeChannelUrl("id", userOrChannelId);
                    }
                    string htmlFromCache = XWebClient.GetHtmlFromCache(urlpattern);
                    // Replies beginning with "Exception" are treated as failures and leave
                    // playlistId empty.
                    if (!string.IsNullOrEmpty(htmlFromCache) && !htmlFromCache.StartsWith("Exception"))
                    {
                        JArray items = (JArray)JObject.Parse(htmlFromCache)["items"];
                        if (items != null && items.Count > 0)
                        {
                            // A channel is read as its first item's uploads playlist.
                            playlistId = Conversions.ToString(Utils.GetJsonValueFromKey(items[0], new string[]
							{
								"contentDetails",
								"relatedPlaylists",
								"uploads"
							}));
                        }
                    }
                }
                else if (path.StartsWith("/playlist"))
                {
                    // Takes the first list= parameter, so /playlist?list=PLab-1 gives PLab-1.
                    playlistId = Utils.RegexGet(uri.PathAndQuery, "list=[\\w\\-]+", true).Replace("list=", "").Trim();
                }
                else if (path.StartsWith("/watch"))
                {
                    // A watch URL is read as the playlist in its list parameter; the video id in
                    // it is not used.
                    playlistId = Utils.RegexGet(uri.PathAndQuery, "list=[\\w\\-]+", true).Replace("list=", "").Trim();
                }
            }
            catch (Exception exception)
            {
                Log.e(exception);
            }
            if (!string.IsNullOrEmpty(playlistId))
            {
                result = YouTube.BuildYouTubeRSSUrl(playlistId, youTubePageToken);
            }
            return result;
        }

        /// <summary>
        /// Reads hour, minute and second counts from an ISO 8601 style duration: PT1H2M3S gives
        /// 3600 + 120 + 3 = 3723. A missing part counts as zero, and any exception yields 0.
        /// </summary>
        private static int ParseYouTubeDuration(string duration)
        {
            int result;
            try
            {
                string hours = Utils.RegexGet(Utils.RegexGet(duration, "\\d+H", true), "\\d+", true);
                string minutes = Utils.RegexGet(Utils.RegexGet(duration, "\\d+M", true), "\\d+", true);
                string seconds = Utils.RegexGet(Utils.RegexGet(duration, "\\d+S", true), "\\d+", true);
                int totalSeconds = 0;
                if (!string.IsNullOrEmpty(hours) && Versioned.IsNumeric(hours))
                {
                    totalSeconds = (int)Math.Round( totalSeconds + Conversions.ToDouble(hours) * 3600.0);
                }
                if (!string.IsNullOrEmpty(minutes) && Versioned.IsNumeric(minutes))
                {
                    totalSeconds =   (int)Math.Round( totalSeconds + Conversions.ToDouble(minutes) * 60.0);
                }
                if (!string.IsNullOrEmpty(seconds) && Versioned.IsNumeric(seconds))
                {
                    totalSeconds =   (int) Math.Round( totalSeconds + Conversions.ToDouble(seconds));
                }
                result = totalSeconds;
            }
            catch (Exception exception)
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Up to and including one hour the text is minutes:seconds with minutes from TotalMinutes,
        /// so 125 gives 02:05 and 3600 gives 60:00; above that it is hours:minutes:seconds, so 3723
        /// gives 01:02:03.
        /// </summary>
        private static object FormatYouTubeDuration(long seconds)
        {
            TimeSpan timeSpan = TimeSpan.FromSeconds((double)seconds);
            string formatted = string.Format("{0:D2}:{1:D2}", (int)Math.Floor(timeSpan.TotalMinutes), timeSpan.Seconds);
            if (seconds > 3600L)
            {
                formatted = string.Format("{0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
            }
            return formatted;
        }

        /// <summary>
        /// An existing token for the same url and page is overwritten, so the latest reply wins.
        /// </summary>
        private static void SetYouTubePageToken(string webpageUrl, int page, string token)
        {
            string key = string.Format("{0}#{1}", webpageUrl, page);
            if (YouTube.YouTubePageTokenDict.ContainsKey(key))
            {
                YouTube.YouTubePageTokenDict[key] = token;
                return;
            }
            YouTube.YouTubePageTokenDict.Add(key, token);
        }

        /// <summary>
        /// Page 1 and below never use a token; a later page with no stored token also gets an empty
        /// string, so its request falls back to the first page of results.
        /// </summary>
        private static string GetYouTubePageToken(string webpageUrl, int page)
        {
            string result;
            string key = string.Format("{0}#{1}", webpageUrl, page);
            if (page > 1 && YouTube.YouTubePageTokenDict.ContainsKey(key))
            {
                result = Conversions.ToString(YouTube.YouTubePageTokenDict[key]);
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Any failure is logged and yields null, which GetList returns to its caller unchanged.
        /// </summary>
        private static PlaylistVideoInfo ParseYouTubeDataJson(string webpageUrl, string html, int currentPage)
        {
            PlaylistVideoInfo result;
            try
            {
                PlaylistVideoInfo playlist = new PlaylistVideoInfo();
                // Matches maxResults=50 in the playlistItems request.
                playlist.CountPerPage = 50;
                string channelTitle = string.Empty;
                JObject response = JObject.Parse(html);
                JObject pageInfo = (JObject)response["pageInfo"];
                playlist.TotalCount = (int)pageInfo["totalResults"];
                object prevPageToken = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(response, "prevPageToken", ""));
                object nextPageToken = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(response, "nextPageToken", ""));
                // Tokens are saved under the neighbouring page numbers so a later GetList call for
                // page+1 or page-1 can reach them.
                if (!string.IsNullOrEmpty(Conversions.ToString(nextPageToken)))
                {
                    YouTube.SetYouTubePageToken(webpageUrl, currentPage + 1, Conversions.ToString(nextPageToken));
                }
                if (!string.IsNullOrEmpty(Conversions.ToString(prevPageToken)))
                {
                    YouTube.SetYouTubePageToken(webpageUrl, currentPage - 1, Conversions.ToString(prevPageToken));
                }
                Dictionary<string, Dictionary<string, string>> videos = new Dictionary<string, Dictionary<string, string>>();
                List<string> videoIds = new List<string>();
                JArray items = (JArray)response["items"];
                foreach (JObject item in items)
                {
                    JObject snippet = (JObject)item["snippet"];
                    // id.videoId is tried first and snippet.resourceId.videoId is used when it is
                    // empty.
                    object videoId = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey((JObject)item["id"], "videoId", ""));
                    if (string.IsNullOrEmpty(Conversions.ToString(videoId)))
                    {
                        videoId = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey((JObject)snippet["resourceId"], "videoId", ""));
                    }
                    string videoUrl = string.Format("https://www.youtube.com/watch?v={0}", RuntimeHelpers.GetObjectValue(videoId));
                    object title = RuntimeHelpers.GetObjectValue( Utils.GetJsonValueFromKey(snippet, "title", ""));
                    object publishedAt = RuntimeHelpers.GetObjectValue( Utils.GetJsonValueFromKey(snippet, "publishedAt", ""));
                    // The first non-empty channelTitle becomes the playlist title.
                    if (string.IsNullOrEmpty(channelTitle))
                    {
                        channelTitle = Conversions.ToString(Utils.GetJsonValueFromKey(snippet, "channelTitle", ""));
                    }
                    string publishedAtText = Conversions.ToString(publishedAt);
                    DateTime dateTime;
                    // A parsable publish date is rewritten in current-culture text; anything else
                    // is kept as it came.
                    object isDate = DateTime.TryParse(publishedAtText, out dateTime);
                    if (Conversions.ToBoolean(isDate))
                    {
                        publishedAt = dateTime;
                        publishedAt = publishedAt.ToString();
                    }
                    // A video listed twice keeps its first row, and TotalCount drops by one for
                    // each repeat seen on this page so it tracks distinct rows.
                    if (!videos.ContainsKey(Conversions.ToString( videoId)))
                    {
                        videos.Add(Conversions.ToString(videoId), new Dictionary<string, string>
						{
							{
								"id",
								Conversions.ToString(videoId)
							},
							{
								"url",
								videoUrl
							},
							{
								"title",
								Conversions.ToString(title)
							},
							{
								"date",
								Conversions.ToString(publishedAt)
							}
						});
                        videoIds.Add(Conversions.ToString(videoId));
                    }
                    else
                    {
                        playlist.TotalCount--;
                    }
                }
                // All ids of this page go into one videos request, so durations cost a single
                // extra call per page.
                string videoIdList = string.Join(",", videoIds);
                JArray details = (JArray)JObject.Parse(XWebClient.GetHtmlFromCache( string.Format ( "https://www.googleapis.com/youtube/v3/videos?part=contentDetails&id={0}&fields=items(ageGating%2CcontentDetails(contentRating%2CcountryRestriction%2Cdefinition%2Cduration)%2Cid%2Csnippet%2Cstatistics%2Cstatus)&key={1}", videoIdList, Config.YouTubeApiKey)))["items"];
                foreach (JObject detail in details)
                {
                    object id = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(detail, "id", ""));
                    // The ISO duration becomes seconds, then text, then a long, then display text
                    // such as 01:02:03.
                    string duration = Conversions.ToString(YouTube.FormatYouTubeDuration(Conversions.ToLong(Conversions.ToString(YouTube.ParseYouTubeDuration((string)detail["contentDetails"]["duration"])))));
                    // Each returned id must already be a row key and gets "duration" only once;
                    // otherwise the indexer or Add throws and the whole page becomes null. Rows
                    // the reply omits keep no duration key.
                    videos[Conversions.ToString(id)].Add("duration", duration);
                }
                playlist.Items = videos.Values.ToArray();
                playlist.Title = channelTitle;
                playlist.CurrentPage = currentPage;
                result = playlist;
            }
            catch (Exception exception)
            {
                Log.e(exception);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// An empty API URL is reported as invalid; a reply starting with "Exception:" becomes the
        /// error text; anything else is parsed, and a parser failure makes the result null rather
        /// than this object.
        /// </summary>
        public PlaylistVideoInfo GetList(string webpageUrl, int page)
        {
            PlaylistVideoInfo playlistVideoInfo = new PlaylistVideoInfo();
            try
            {
                string youTubePlaylistAPIUrl = YouTube.GetYouTubePlaylistAPIUrl(webpageUrl, page);
                if (!string.IsNullOrEmpty(youTubePlaylistAPIUrl))
                {
                    string response = XWebClient.GetHtmlFromCache(youTubePlaylistAPIUrl);
                    if (response.StartsWith("Exception:"))
                    {
                        playlistVideoInfo.ErrorMessage = response;
                    }
                    else
                    {
                        playlistVideoInfo = YouTube.ParseYouTubeDataJson(webpageUrl, response, page);
                    }
                }
                else
                {
                    playlistVideoInfo.ErrorMessage = "Invalid Playlist URL";
                }
            }
            catch (Exception exception)
            {
                playlistVideoInfo.ErrorMessage = exception.Message;
            }
            return playlistVideoInfo;
        }

        /// <summary>
        /// There is no artist column because the rows built here carry no artist key.
        /// </summary>
        public string[] Columns
        {
            get
            {
                return new string[]
			{
				"title",
				"duration",
				"date"
			};
            }
        }

        /// <summary>
        /// Accepts the same path shapes GetYouTubePlaylistAPIUrl handles; a watch URL counts only
        /// when its query contains list=.
        /// </summary>
        public bool IsPlaylist(Uri uri)
        {
            bool result;
            string path = uri.AbsolutePath;
            string query = uri.Query;
            if (path.StartsWith("/channel") || path.StartsWith("/user") || path.StartsWith("/playlist") || (path.StartsWith("/watch") && query.Contains("list=")))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
    }
}
