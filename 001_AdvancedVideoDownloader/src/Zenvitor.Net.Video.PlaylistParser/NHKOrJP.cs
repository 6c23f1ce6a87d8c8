using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace Zenvitor.Net.Video.PlaylistParser
{
	// A page with an archive (query "f") but no chapter lists the chapters (<group> entries) of its archive XML.
	class NHKOrJP : VideoPlaylistParserInterface
	{
		public string[] Columns
		{
			get
			{
				return new string[] { "title" };
			}
		}

		public bool IsPlaylist(Uri uri)
		{
			return !string.IsNullOrEmpty(HttpUtility.ParseQueryString(uri.Query).Get("f")) && string.IsNullOrEmpty(HttpUtility.ParseQueryString(uri.Query).Get("chapter"));
		}

		public PlaylistVideoInfo GetList(string webpageUrl, int page)
		{
			PlaylistVideoInfo info = new PlaylistVideoInfo();
			Uri u = new Uri(webpageUrl);
			string xml = XWebClient.GetHtmlFromCache(Utils.GetParentUriString(u) + "archive/" + HttpUtility.ParseQueryString(u.Query).Get("f"));
			List<Dictionary<string, string>> items = new List<Dictionary<string, string>>();
			foreach (Match m in Regex.Matches(xml, "<group\\s[^>]*id=\"([^\"]*)\"[^>]*>", RegexOptions.IgnoreCase))
			{
				string title = Regex.Match(m.Value, "title=\"([^\"]*)\"", RegexOptions.IgnoreCase).Groups[1].Value;
				items.Add(new Dictionary<string, string>
				{
					{ "id", m.Groups[1].Value },
					{ "url", webpageUrl + "&chapter=" + HttpUtility.UrlEncode(m.Groups[1].Value) },
					{ "title", string.IsNullOrEmpty(title) ? m.Groups[1].Value : HttpUtility.HtmlDecode(title) }
				});
			}
			if (items.Count == 0)
			{
				info.ErrorMessage = "Invalid Playlist URL";
				return info;
			}
			info.Items = items.ToArray();
			info.TotalCount = info.CountPerPage = items.Count;
			info.CurrentPage = page;
			info.Title = CommUtilities.Utils.GetHtmlTitle(XWebClient.GetHtmlFromCache(webpageUrl, "shift-jis"));
			return info;
		}
	}
}
