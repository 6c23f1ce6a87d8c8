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
        private static Hashtable YouTubePageTokenDict = new Hashtable();

        public YouTube()
        {
        }

        private static string BuildYouTubeRSSUrl(string playlistid, string pageToken = "")
        {
            if (!string.IsNullOrEmpty(pageToken))
            {
                pageToken = "&pageToken=" + pageToken;
            }
            return string.Format("https://www.googleapis.com/youtube/v3/playlistItems?part=snippet&maxResults=50&playlistId={0}&key={1}&fields=items(contentDetails%2FvideoId%2Csnippet(channelId%2CchannelTitle%2CpublishedAt%2CresourceId%2FvideoId%2Ctitle))%2CnextPageToken%2CpageInfo%2CprevPageToken%2CtokenPagination{2}", playlistid, Config.YouTubeApiKey, pageToken);
        }

        private static string BuildYouTubeRelatedUrl(string vid)
        {
            return string.Format("https://www.googleapis.com/youtube/v3/search?part=snippet&maxResults=20&relatedToVideoId={0}&type=video&key={1}", vid, Config.YouTubeApiKey);
        }

        private static string BuildYouTubeChannelUrl(string queryKey, string queryValue)
        {
            return string.Format("https://www.googleapis.com/youtube/v3/channels?part=contentDetails&{0}={1}&key={2}&fields=items(contentDetails(relatedPlaylists(uploads)))", queryKey, queryValue, Config.YouTubeApiKey);
        }

        private static string GetYouTubePlaylistAPIUrl(string webpageUrl, int page)
        {
            string youTubePageToken = YouTube.GetYouTubePageToken(webpageUrl, page);
            string text = string.Empty;
            string result = string.Empty;
            try
            {
                Uri uri = new Uri(webpageUrl);
                string value = uri.AbsolutePath;
                if (value.StartsWith("/user") || value.StartsWith("/channel"))
                {
                    string text2 = uri.Segments[2].Replace("/", "");
                    string urlpattern = string.Empty;
                    if (value.StartsWith("/user"))
                    {
                        urlpattern = YouTube.BuildYouTubeChannelUrl("forUsername", text2);
                    }
                    else
                    {
                        urlpattern = YouTube.BuildYouTubeChannelUrl("id", text2);
                    }
                    string htmlFromCache = XWebClient.GetHtmlFromCache(urlpattern);
                    if (!string.IsNullOrEmpty(htmlFromCache) && !htmlFromCache.StartsWith("Exception"))
                    {
                        JArray jArray = (JArray)JObject.Parse(htmlFromCache)["items"];
                        if (jArray != null && jArray.Count > 0)
                        {
                            text = Conversions.ToString(Utils.GetJsonValueFromKey(jArray[0], new string[]
							{
								"contentDetails",
								"relatedPlaylists",
								"uploads"
							}));
                        }
                    }
                }
                else if (value.StartsWith("/playlist"))
                {
                    text = Utils.RegexGet(uri.PathAndQuery, "list=[\\w\\-]+", true).Replace("list=", "").Trim();
                }
                else if (value.StartsWith("/watch"))
                {
                    text = Utils.RegexGet(uri.PathAndQuery, "list=[\\w\\-]+", true).Replace("list=", "").Trim();
                }
            }
            catch (Exception exception)
            {
                Log.e(exception);
            }
            if (!string.IsNullOrEmpty(text))
            {
                result = YouTube.BuildYouTubeRSSUrl(text, youTubePageToken);
            }
            return result;
        }

        private static int ParseYouTubeDuration(string duration)
        {
            int result;
            try
            {
                string text = Utils.RegexGet(Utils.RegexGet(duration, "\\d+H", true), "\\d+", true);
                string text2 = Utils.RegexGet(Utils.RegexGet(duration, "\\d+M", true), "\\d+", true);
                string text3 = Utils.RegexGet(Utils.RegexGet(duration, "\\d+S", true), "\\d+", true);
                int num = 0;
                if (!string.IsNullOrEmpty(text) && Versioned.IsNumeric(text))
                {
                    num = (int)Math.Round( (double)num + Conversions.ToDouble(text) * 3600.0);
                }
                if (!string.IsNullOrEmpty(text2) && Versioned.IsNumeric(text2))
                {
                    num =   (int)Math.Round( (double)num + Conversions.ToDouble(text2) * 60.0);
                }
                if (!string.IsNullOrEmpty(text3) && Versioned.IsNumeric(text3))
                {
                    num =   (int) Math.Round( (double)num + Conversions.ToDouble(text3));
                }
                result = num;
            }
            catch (Exception exception)
            {
                result = 0;
            }
            return result;
        }

        private static object FormatYouTubeDuration(long seconds)
        {
            TimeSpan timeSpan = TimeSpan.FromSeconds((double)seconds);
            string text = string.Format("{0:D2}:{1:D2}", (int)Math.Floor(timeSpan.TotalMinutes), timeSpan.Seconds);
            if (seconds > 3600L)
            {
                text = string.Format("{0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
            }
            return text;
        }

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

        private static PlaylistVideoInfo ParseYouTubeDataJson(string webpageUrl, string html, int currentPage)
        {
            PlaylistVideoInfo result;
            try
            {
                PlaylistVideoInfo result2 = new PlaylistVideoInfo();
                result2.CountPerPage = 50;
                string text = string.Empty;
                JObject jObject = JObject.Parse(html);
                JObject jObject2 = (JObject)jObject["pageInfo"];
                result2.TotalCount = (int)jObject2["totalResults"];
                object jsonValueFromKey = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(jObject, "prevPageToken", ""));
                object jsonValueFromKey2 = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(jObject, "nextPageToken", ""));
                if (!string.IsNullOrEmpty(Conversions.ToString(jsonValueFromKey2)))
                {
                    YouTube.SetYouTubePageToken(webpageUrl, currentPage + 1, Conversions.ToString(jsonValueFromKey2));
                }
                if (!string.IsNullOrEmpty(Conversions.ToString(jsonValueFromKey)))
                {
                    YouTube.SetYouTubePageToken(webpageUrl, currentPage - 1, Conversions.ToString(jsonValueFromKey));
                }
                Dictionary<string, Dictionary<string, string>> dictionary = new Dictionary<string, Dictionary<string, string>>();
                List<string> list = new List<string>();
                JArray jArray = (JArray)jObject["items"];
                foreach (JObject jObject3 in jArray)
                {
                    JObject jObject4 = (JObject)jObject3["snippet"];
                    object obj = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey((JObject)jObject3["id"], "videoId", ""));
                    if (string.IsNullOrEmpty(Conversions.ToString(obj)))
                    {
                        obj = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey((JObject)jObject4["resourceId"], "videoId", ""));
                    }
                    string value = string.Format("https://www.youtube.com/watch?v={0}", RuntimeHelpers.GetObjectValue(obj));
                    object jsonValueFromKey3 = RuntimeHelpers.GetObjectValue( Utils.GetJsonValueFromKey(jObject4, "title", ""));
                    object obj2 = RuntimeHelpers.GetObjectValue( Utils.GetJsonValueFromKey(jObject4, "publishedAt", ""));
                    if (string.IsNullOrEmpty(text))
                    {
                        text = Conversions.ToString(Utils.GetJsonValueFromKey(jObject4, "channelTitle", ""));
                    }
                    string dt = Conversions.ToString(obj2);
                    DateTime dateTime;
                    object obj3 = DateTime.TryParse(dt, out dateTime);
                    if (Conversions.ToBoolean(obj3))
                    {
                        obj2 = dateTime;
                        obj2 = obj2.ToString();
                    }
                    if (!dictionary.ContainsKey(Conversions.ToString( obj)))
                    {
                        dictionary.Add(Conversions.ToString(obj), new Dictionary<string, string>
						{
							{
								"id",
								Conversions.ToString(obj)
							},
							{
								"url",
								value
							},
							{
								"title",
								Conversions.ToString(jsonValueFromKey3)
							},
							{
								"date",
								Conversions.ToString(obj2)
							}
						});
                        list.Add(Conversions.ToString(obj));
                    }
                    else
                    {
                        result2.TotalCount--;
                    }
                }
                string text3 = string.Join(",", list);
                JArray jArray2 = (JArray)JObject.Parse(XWebClient.GetHtmlFromCache( string.Format ( "https://www.googleapis.com/youtube/v3/videos?part=contentDetails&id={0}&fields=items(ageGating%2CcontentDetails(contentRating%2CcountryRestriction%2Cdefinition%2Cduration)%2Cid%2Csnippet%2Cstatistics%2Cstatus)&key={1}", text3, Config.YouTubeApiKey)))["items"];
                foreach (JObject jObject5 in jArray2)
                {
                    object jsonValueFromKey5 = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey(jObject5, "id", ""));
                    string value2 = Conversions.ToString(YouTube.FormatYouTubeDuration(Conversions.ToLong(Conversions.ToString(YouTube.ParseYouTubeDuration((string)jObject5["contentDetails"]["duration"])))));
                    dictionary[Conversions.ToString(jsonValueFromKey5)].Add("duration", value2);
                }
                result2.Items = dictionary.Values.ToArray();
                result2.Title = text;
                result2.CurrentPage = currentPage;
                result = result2;
            }
            catch (Exception exception)
            {
                Log.e(exception);
                result = null;
            }
            return result;
        }

        public PlaylistVideoInfo GetList(string webpageUrl, int page)
        {
            PlaylistVideoInfo playlistVideoInfo = new PlaylistVideoInfo();
            try
            {
                string youTubePlaylistAPIUrl = YouTube.GetYouTubePlaylistAPIUrl(webpageUrl, page);
                if (!string.IsNullOrEmpty(youTubePlaylistAPIUrl))
                {
                    string str = XWebClient.GetHtmlFromCache(youTubePlaylistAPIUrl);
                    if (str.StartsWith("Exception:"))
                    {
                        playlistVideoInfo.ErrorMessage = str;
                    }
                    else
                    {
                        playlistVideoInfo = YouTube.ParseYouTubeDataJson(webpageUrl, str, page);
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

        public bool IsPlaylist(Uri uri)
        {
            bool result;
            string value = uri.AbsolutePath;
            string query = uri.Query;
            if (value.StartsWith("/channel") || value.StartsWith("/user") || value.StartsWith("/playlist") || (value.StartsWith("/watch") && query.Contains("list=")))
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
