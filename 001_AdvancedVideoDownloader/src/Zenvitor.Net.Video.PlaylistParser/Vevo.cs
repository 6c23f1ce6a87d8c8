/*
 * Reads a playlist from a watch page by extracting the JSON object the page assigns to
 * window.__INITIAL_STORE__. It turns each entry under default.videos into a row dictionary keyed
 * by the Columns names plus id and url. IsPlaylist decides from the path alone whether GetList
 * applies. GetList fetches the page through XWebClient's cache and returns the whole list at once,
 * so the page argument only labels the result. Every failure comes back as an ErrorMessage on the
 * result rather than as an exception.
 */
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

        /// <summary>
        /// Only the path prefix /watch/playlist is checked; the host and query play no part.
        /// </summary>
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

        /// <summary>
        /// Each key here must exist in every row built by GetList, which also adds id and url; a
        /// new array is returned on each get.
        /// </summary>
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
                    // Group 1 is the object literal assigned to the store variable; when nothing
                    // matches, the empty result leads to the invalid URL branch.
                    string storeJson = Utils.RegexGetGroup(htmlFromCache, "window.__INITIAL_STORE__\\s+=\\s+(\\{.*\\})", 1, true);
                    if (!string.IsNullOrEmpty(storeJson))
                    {
                        JObject store = JObject.Parse(storeJson);
                        if (store != null && store["default"] != null && store["default"]["videos"] != null)
                        {
                            JToken videos = store["default"]["videos"];
                            Dictionary<string, Dictionary<string, string>> items = new Dictionary<string, Dictionary<string, string>>();
                            // default.videos is iterated as a JSON object, so each element is a
                            // property and .First is its value, the video record itself.
                            foreach (JToken current in ((IEnumerable<JToken>)videos))
                            {
                                JToken video = current.First;
                                object id = RuntimeHelpers.GetObjectValue( Utils.GetJsonValueFromKey((JObject)video, "isrc", ""));
                                string url = string.Format("http://www.vevo.com/watch/{0}", RuntimeHelpers.GetObjectValue(id));
                                object youTubeId = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey((JObject)video, "youTubeId", ""));
                                if (!string.IsNullOrEmpty(Conversions.ToString(youTubeId)))
                                {
                                    id = RuntimeHelpers.GetObjectValue(youTubeId);
                                    url = string.Format("http://www.youtube.com/watch?v={0}", RuntimeHelpers.GetObjectValue(youTubeId));
                                }
                                object title = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey((JObject)video, "title", ""));
                                object releaseDate = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey((JObject)video, "releaseDate", ""));
                                object duration = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey((JObject)video, "duration", ""));
                                object artistName = RuntimeHelpers.GetObjectValue(Utils.GetJsonValueFromKey((JObject)video, "artistName", ""));
                                object durationText = RuntimeHelpers.GetObjectValue(duration);
                                // Only numeric durations are passed to the time formatter as whole
                                // numbers; any other text is kept as it came.
                                if (Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(duration)))
                                {
                                    durationText = Utils.FormatTimeFromSecond2String(Conversions.ToInteger(duration), true);
                                }
                                string releaseDateText = Conversions.ToString(releaseDate);
                                DateTime dateTime;
                                // A parsable release date is rewritten with DateTime.ToString, so
                                // the stored text follows the current culture; unparsable text is
                                // kept unchanged.
                                object isDate = DateTime.TryParse(releaseDateText, out dateTime);
                                if (Conversions.ToBoolean(isDate))
                                {
                                    releaseDate = dateTime;
                                    releaseDate = releaseDate.ToString();
                                }
                                // Rows are keyed by id, so two videos with the same id make Add
                                // throw; the catch then reports that message and no items are set.
                                items.Add(Conversions.ToString(id), new Dictionary<string, string>
						{
							{
								"id",
								Conversions.ToString(id)
							},
							{
								"url",
								url
							},
							{
								"title",
								Conversions.ToString(title)
							},
							{
								"duration",
								Conversions.ToString(durationText)
							},
							{
								"artist",
								Conversions.ToString(artistName)
							},
							{
								"date",
								Conversions.ToString(releaseDate)
							}
						});
                            }
                            // Per-page and total counts are equal because every video comes from
                            // the single fetched page.
                            playlistVideoInfo.CountPerPage = items.Count;
                            playlistVideoInfo.TotalCount = items.Count;
                            playlistVideoInfo.Title = Utils.GetHtmlTitle(htmlFromCache);
                            playlistVideoInfo.CurrentPage = page;
                            playlistVideoInfo.Items = items.Values.ToArray();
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

                // Parse, cast and duplicate-key errors end here as the exception message instead
                // of propagating.
                playlistVideoInfo.ErrorMessage = exception.Message;
            }
            return playlistVideoInfo;
        }
    }
}
