using Zenvitor.CommUtilities;
using Zenvitor.Net.Video.Logger;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;

namespace Zenvitor.Net.Video.PlaylistParser
{

     class Vevo : VideoPlaylistParserInterface
    {
        public Vevo()
        {
        }

        public bool IsPlaylist(Uri uri)
        {
            bool result;
            if (uri.AbsolutePath.StartsWith("/watch/playlist"))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        public string[] Columns
        {
            get
            {
                return new string[]
			{
				"title",
				"duration",
				"artist",
				"date"
			};
            }
        }

        public PlaylistVideoInfo GetList(string webpageUrl, int page)
        {
            PlaylistVideoInfo playlistVideoInfo = new PlaylistVideoInfo();
            try
            {
                string htmlFromCache = XWebClient.GetHtmlFromCache(webpageUrl);
                if (!string.IsNullOrEmpty(htmlFromCache))
                {
                    string text = Utils.RegexGetGroup(htmlFromCache, "window.__INITIAL_STORE__\\s+=\\s+(\\{.*\\})", 1, true);
                    if (!string.IsNullOrEmpty(text))
                    {
                        JObject jObject = JObject.Parse(text);
                        if (jObject != null && jObject["default"] != null && jObject["default"]["videos"] != null)
                        {
                            JToken jToken = jObject["default"]["videos"];
                            Dictionary<string, Dictionary<string, string>> dictionary = new Dictionary<string, Dictionary<string, string>>();
                            foreach (JToken current in ((IEnumerable<JToken>)jToken))
                            {
                                JToken first = current.First;
                                object obj = RuntimeHelpers.GetObjectValue( Utils.GetJsonValueFromKey((JObject)first, "isrc", ""));
                                string value = string.Format("http://www.vevo.com/watch/{0}", RuntimeHelpers.GetObjectValue(obj));
                                object obj2 = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey((JObject)first, "youTubeId", ""));
                                if (!string.IsNullOrEmpty(Conversions.ToString(obj2)))
                                {
                                    obj = RuntimeHelpers.GetObjectValue(obj2);
                                    value = string.Format("http://www.youtube.com/watch?v={0}", RuntimeHelpers.GetObjectValue(obj2));
                                }
                                object jsonValueFromKey = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey((JObject)first, "title", ""));
                                object obj3 = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey((JObject)first, "releaseDate", ""));
                                object obj4 = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey((JObject)first, "duration", ""));
                                object obj5 = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey((JObject)first, "artistName", ""));
                                object obj6 = RuntimeHelpers.GetObjectValue(obj4);
                                if (Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(obj4)))
                                {
                                    obj6 = Utils.FormatTimeFromSecond2String(Conversions.ToInteger(obj4), true);
                                }
                                string dt = Conversions.ToString(obj3);
                                DateTime dateTime;
                                object obj7 = DateTime.TryParse(dt, out dateTime);
                                if (Conversions.ToBoolean(obj7))
                                {
                                    obj3 = dateTime;
                                    obj3 = obj3.ToString();
                                }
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
								Conversions.ToString(jsonValueFromKey)
							},
							{
								"duration",
								Conversions.ToString(obj6)
							},
							{
								"artist",
								Conversions.ToString(obj5)
							},
							{
								"date",
								Conversions.ToString(obj3)
							}
						});
                            }
                            playlistVideoInfo.CountPerPage = dictionary.Count;
                            playlistVideoInfo.TotalCount = dictionary.Count;
                            playlistVideoInfo.Title = Utils.GetHtmlTitle(htmlFromCache);
                            playlistVideoInfo.CurrentPage = page;
                            playlistVideoInfo.Items = dictionary.Values.ToArray();
                        }
                        else
                        {
                            playlistVideoInfo.ErrorMessage = "Invalid Playlist URL";
                        }
                    }
                    else
                    {
                        playlistVideoInfo.ErrorMessage = "Invalid Playlist URL";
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
    }
}
