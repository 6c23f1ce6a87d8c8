using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using Xunit;
using Zenvitor.CommUtilities;
using Zenvitor.Net.Video;

namespace Tests.Lib001
{
	public class Lib001Tests
	{
		public Lib001Tests()
		{
			Lib001Env.Start();
		}

		static string Enc(string s)
		{
			return HttpUtility.UrlEncode(s);
		}

		[Fact]
		public void Init_SupportedSites_SiteIndex()
		{
			string[] sites = VideoSpider.SupportedSites;
			Assert.Contains("youtube.com", sites);
			Assert.Contains("nhk.or.jp", sites);
			Assert.Equal(sites.OrderBy(s => s, StringComparer.CurrentCulture), sites);
			Assert.Contains("lynda.com", VideoSpider.SupportedAccountSites);
			Assert.Equal(Array.IndexOf(sites, "youtube.com"), VideoSpider.GetSiteIndex("https://www.youtube.com/watch?v=x"));
			Assert.Equal(-1, VideoSpider.GetSiteIndex("http://unknown.example/"));
			Assert.Equal(-1, VideoSpider.GetSiteIndex("not a url"));
		}

		[Fact]
		public void GetInfo_GetOutput_ThroughHelper()
		{
			using (var server = new LocalServer((m, u, b) =>
			{
				switch (u.AbsolutePath)
				{
					case "/v.html":
						return "<html><head><title>Local Clip</title></head><body><video src=\"/clip.mp4\"></video></body></html>";
					case "/j.html":
						return "<html><head><title>Sized Clip</title><script type=\"application/ld+json\">{\"@context\":\"https://schema.org\",\"@type\":\"VideoObject\",\"name\":\"Sized Clip\",\"contentUrl\":\"" + u.GetLeftPart(UriPartial.Authority) + "/clip.mp4\",\"encodingFormat\":\"video/mp4\",\"contentSize\":\"2689\",\"width\":64,\"height\":48}</script></head><body></body></html>";
					case "/none.html":
						return "<html><head><title>Nothing</title></head><body>text</body></html>";
				}
				return null;
			}))
			{
				SpideredVideoInfo info = VideoSpider.GetInfo(server.Url + "/v.html");
				Assert.StartsWith("Local Clip", info.Title);
				Assert.Equal(server.Url + "/clip.mp4", info.VideoUrl);
				Assert.Equal("mp4", info.ExtensionName);
				Assert.Equal(enumProtocolType.HTTP, info.ProtocolType);
				Assert.Equal(server.Url + "/clip.mp4", Assert.Single(info.Formats).VideoUrl);
				Assert.Single(info.GetVideoQualityInfo(enumVideoQuality.Hign).Items);

				var auths = new[] { new SpiderVideoAuthenticationInfo { Domain = "127.0.0.1", UserName = "user", UserPassword = "pass" } };
				SpideredVideoInfo sized = VideoSpider.GetInfo(server.Url + "/j.html", auths);
				Assert.Equal("Sized Clip", sized.Title);
				Assert.Equal(2689, sized.FileSize);
				Assert.Equal(48, sized.Height);

				Assert.Null(VideoSpider.GetInfo(server.Url + "/none.html", null, "Default title"));
				Assert.Null(VideoSpider.GetInfo("ftp://127.0.0.1/clip.mp4"));
				Assert.Null(VideoSpider.GetInfo(""));
				Assert.Contains("\"title\": \"Local Clip", VideoSpider.GetOutput(server.Url + "/v.html"));
			}
		}

		[Fact]
		public void BuiltInParser_NhkOrJp()
		{
			using (var server = new LocalServer((m, u, b) =>
			{
				if (u.Host != "www.nhk.or.jp")
				{
					return null;
				}
				if (u.AbsolutePath == "/lib001/index.html")
				{
					return "<html><head><title>NHK Page</title></head><body></body></html>";
				}
				return u.AbsolutePath == "/lib001/archive/prog.xml" ? "<archive>\n<group id=\"1\" title=\"One\" rtmp=\"rtmp://flv.nhk.or.jp/ondemand/\" movie=\"mp4:one.mp4\"/>\n<group id=\"2\" title=\"Two\" rtmp=\"rtmp://flv.nhk.or.jp/ondemand/\" movie=\"mp4:two.mp4\"/>\n</archive>" : null;
			}))
			using (server.AsProxy())
			{
				SpideredVideoInfo info = VideoSpider.GetInfo("http://www.nhk.or.jp/lib001/index.html?f=prog.xml&chapter=2");
				Assert.Equal("", info.ErrorMessage);
				Assert.Equal("NHK Page", info.Title);
				Assert.Equal("rtmp://flv.nhk.or.jp/ondemand/mp4:two.mp4", info.VideoUrl);
				Assert.Equal(enumProtocolType.RTMP, info.ProtocolType);
				Assert.Equal("Error: the xml file or chapter id is empty", VideoSpider.GetInfo("http://www.nhk.or.jp/lib001/index.html?f=prog.xml").ErrorMessage);

				PlaylistVideoInfo list = VideoPlaylist.GetList("http://www.nhk.or.jp/lib001/index.html?f=prog.xml");
				Assert.Equal(new[] { "One", "Two" }, list.Items.Select(i => i["title"]));
				Assert.Equal("http://www.nhk.or.jp/lib001/index.html?f=prog.xml&chapter=2", list.Items[1]["url"]);
			}
		}

		[Fact]
		public void BuiltInParser_YouTube()
		{
			using (var server = new LocalServer((m, u, b) =>
			{
				var q = HttpUtility.ParseQueryString(u.Query);
				if (u.AbsolutePath == "/api/client" && q["type"] == "15" && q["vid"] == "lib001abcde" && q["pair"] == "5.3")
				{
					return "{\"items\":[{\"length\":\"8\",\"pair\":\"5.3\",\"value\":\"8,7,0,1\"}]}";   // the signature's characters to take
				}
				if (u.AbsolutePath != "/get_video_info")
				{
					return null;
				}
				if (q["video_id"] != "lib001abcde")
				{
					return "status=fail&reason=" + Enc("This video is unavailable.");
				}
				string f22 = "itag=22&url=" + Enc("http://127.0.0.1/videoplayback?itag=22&mime=video%2Fmp4&signature=S22") + "&quality=hd720";
				string f43 = "itag=43&url=" + Enc("http://127.0.0.1/videoplayback?itag=43&mime=video%2Fwebm&signature=S43") + "&quality=medium";
				string f18 = "itag=18&s=ABCDE.FGH&url=" + Enc("http://127.0.0.1/videoplayback?itag=18&mime=video%2Fmp4") + "&quality=medium";   // ciphered
				return "status=ok&title=" + Enc("Local Tube") + "&url_encoded_fmt_stream_map=" + Enc(f43 + "," + f22 + "," + f18);
			}))
			using (server.AsProxy())
			{
				Config.YouTubeHost = Config.SupportApiHost = server.Url;
				try
				{
					SpideredVideoInfo info = VideoSpider.GetInfo("https://www.youtube.com/watch?v=lib001abcde");
					Assert.Equal("Local Tube", info.Title);
					Assert.Equal("lib001abcde", info.VideoID);
					Assert.Contains("itag=22", info.VideoUrl);
					Assert.Equal("mp4", info.ExtensionName);
					Assert.Equal(new[] { "43", "22", "18" }, info.Formats.Select(f => f.FormatID));
					Assert.Equal("webm", info.Formats[0].ExtensionName);
					Assert.EndsWith("itag=18&mime=video%2Fmp4&signature=HGAB", info.Formats[2].VideoUrl);
					Assert.Equal("This video is unavailable.", VideoSpider.GetInfo("https://www.youtube.com/watch?v=lib001zzzzz").ErrorMessage);
				}
				finally
				{
					Config.YouTubeHost = "https://www.youtube.com";
					Config.SupportApiHost = "https://support.example";
				}
			}
		}

		static DetectedVideoInfo Detect(string url, string type, long length = 0, long filterSize = 0, string[] filterExt = null)
		{
			var request = new NameValueCollection { { "Cookie", "a=1" }, { "Referer", "http://127.0.0.1/page" }, { "User-Agent", "agent" } };
			var response = new NameValueCollection { { "Content-Type", type }, { "Content-Length", length.ToString() } };
			return Lib001Env.Wait(cb =>
			{
				if (filterSize == 0 && filterExt == null)
				{
					VideoDetector.FilterHttpTraffic(null, new Uri(url), request, response, cb);
				}
				else
				{
					VideoDetector.FilterHttpTraffic(null, new Uri(url), request, response, filterSize, filterExt, cb);
				}
			});
		}

		[Fact]
		public void VideoDetector_FilterHttpTraffic()
		{
			DetectedVideoInfo mp4 = Detect("http://127.0.0.1/a/clip?id=1", "video/mp4", 5000);
			Assert.Equal("http://127.0.0.1/a/clip?id=1", mp4.Url);
			Assert.Equal("mp4", mp4.SuggestedExtensionName);
			Assert.Equal(enumProtocolType.HTTP, mp4.VideoType);
			Assert.Equal("a=1", mp4.Cookie);
			Assert.Equal("http://127.0.0.1/page", mp4.Referer);
			Assert.Equal("agent", mp4.UserAgent);
			Assert.Equal("3g2", Detect("http://127.0.0.1/b", "video/3gpp2").SuggestedExtensionName);
			Assert.Equal("mp3", Detect("http://127.0.0.1/c", "audio/mpeg").SuggestedExtensionName);
			Assert.Equal(enumProtocolType.HLS, Detect("http://127.0.0.1/live", "application/vnd.apple.mpegurl").VideoType);
			Assert.Equal(enumProtocolType.HDS, Detect("http://127.0.0.1/manifest.f4m", "text/xml").VideoType);
			Assert.Equal(enumProtocolType.RTMP, Detect("rtmp://127.0.0.1/app/stream.flv", null).VideoType);
			Assert.Equal("http://127.0.0.1/videoplayback?id=1", Detect("http://127.0.0.1/videoplayback?id=1&range=0-100", "application/octet-stream").Url);
			Assert.Equal("http://127.0.0.1/videoplayback?id=2", Detect("http://127.0.0.1/videoplayback?id=2", "application/octet-stream").Url);
			Assert.Null(Detect("http://127.0.0.1/page.html", "text/html"));
			Assert.Null(Detect("http://127.0.0.1/small.mp4", "video/mp4", 5000, 10000));
			Assert.NotNull(Detect("http://127.0.0.1/big.mp4", "video/mp4", 50000, 10000));
			Assert.Null(Detect("http://127.0.0.1/skip.mp4", "video/mp4", 50000, 1, new[] { "mp4" }));
		}

		[Fact]
		public void Playlists_YouTube_Vevo()
		{
			const string page1 = "{\"nextPageToken\":\"P2\",\"pageInfo\":{\"totalResults\":3},\"items\":[{\"snippet\":{\"title\":\"One\",\"publishedAt\":\"2020-01-02T03:04:05Z\",\"channelTitle\":\"Chan\",\"resourceId\":{\"videoId\":\"v1\"}}},{\"snippet\":{\"title\":\"Two\",\"publishedAt\":\"2020-02-02T03:04:05Z\",\"channelTitle\":\"Chan\",\"resourceId\":{\"videoId\":\"v2\"}}}]}";
			const string page2 = "{\"prevPageToken\":\"P1\",\"pageInfo\":{\"totalResults\":3},\"items\":[{\"snippet\":{\"title\":\"Three\",\"publishedAt\":\"\",\"channelTitle\":\"Chan\",\"resourceId\":{\"videoId\":\"v3\"}}}]}";
			const string store = "{\"default\":{\"videos\":{\"ISRC1\":{\"isrc\":\"ISRC1\",\"title\":\"Song\",\"releaseDate\":\"2016-05-06\",\"duration\":215,\"artistName\":\"Singer\"},\"ISRC2\":{\"isrc\":\"ISRC2\",\"youTubeId\":\"yt2\",\"title\":\"Tune\",\"releaseDate\":\"\",\"duration\":61,\"artistName\":\"Band\"}}}}";
			using (var server = new LocalServer((m, u, b) =>
			{
				var q = HttpUtility.ParseQueryString(u.Query);
				if (u.Host == "www.vevo.com")
				{
					return u.AbsolutePath == "/watch/playlist/lib001" ? "<html><head><title>Vevo List</title></head><script>window.__INITIAL_STORE__ = " + store + ";</script></html>" : "<html></html>";
				}
				if (q["key"] != "lib001key")
				{
					return new LocalServer.Reply { Status = 403 };
				}
				if (u.AbsolutePath == "/youtube/v3/playlistItems" && q["playlistId"] == "PLlib001")
				{
					return q["pageToken"] == "P2" ? page2 : page1;
				}
				if (u.AbsolutePath == "/youtube/v3/videos")
				{
					return "{\"items\":[" + string.Join(",", q["id"].Split(',').Select(id => "{\"id\":\"" + id + "\",\"contentDetails\":{\"duration\":\"" + (id == "v2" ? "PT1H2M5S" : "PT3M35S") + "\"}}")) + "]}";
				}
				return null;
			}))
			{
				Config.GoogleApiHost = server.Url;
				Config.YouTubeApiKey = "lib001key";
				try
				{
					string url = "https://www.youtube.com/playlist?list=PLlib001";
					Assert.Equal(new[] { "title", "duration", "date" }, VideoPlaylist.GetColumns(url));
					Assert.Empty(VideoPlaylist.GetColumns("https://www.youtube.com/watch?v=x"));
					PlaylistVideoInfo first = VideoPlaylist.GetList(url, 1);
					Assert.Equal("Chan", first.Title);
					Assert.Equal(3, first.TotalCount);
					Assert.Equal(new[] { "v1", "v2" }, first.Items.Select(i => i["id"]));
					Assert.Equal("https://www.youtube.com/watch?v=v1", first.Items[0]["url"]);
					Assert.Equal("One", first.Items[0]["title"]);
					Assert.Equal("03:35", first.Items[0]["duration"]);
					Assert.Equal("01:02:05", first.Items[1]["duration"]);
					Assert.Contains("2020", first.Items[0]["date"]);
					PlaylistVideoInfo second = VideoPlaylist.GetList(url, 2);
					Assert.Equal(2, second.CurrentPage);
					Assert.Equal("Three", Assert.Single(second.Items)["title"]);
					Assert.Equal("", second.Items[0]["date"]);
					Config.YouTubeApiKey = "wrong";
					Assert.StartsWith("Exception:", VideoPlaylist.GetList("https://www.youtube.com/playlist?list=PLother", 1).ErrorMessage);
				}
				finally
				{
					Config.GoogleApiHost = "https://www.googleapis.com";
				}

				using (server.AsProxy())
				{
					string vevo = "http://www.vevo.com/watch/playlist/lib001";
					Assert.Equal(new[] { "title", "duration", "artist", "date" }, VideoPlaylist.GetColumns(vevo));
					PlaylistVideoInfo list = VideoPlaylist.GetList(vevo, 1);
					Assert.Equal("Vevo List", list.Title);
					Assert.Equal(new[] { "ISRC1", "yt2" }, list.Items.Select(i => i["id"]));
					Assert.Equal("http://www.vevo.com/watch/ISRC1", list.Items[0]["url"]);
					Assert.Equal("http://www.youtube.com/watch?v=yt2", list.Items[1]["url"]);
					Assert.Equal("03:35", list.Items[0]["duration"]);
					Assert.Equal("Singer", list.Items[0]["artist"]);
					Assert.Contains("2016", list.Items[0]["date"]);
					Assert.Equal("", list.Items[1]["date"]);
					Assert.Equal("Invalid Playlist URL", VideoPlaylist.GetList("http://www.vevo.com/watch/playlist/empty", 1).ErrorMessage);
				}
			}
		}

		[Fact]
		public void Search()
		{
			using (var server = new LocalServer((m, u, b) =>
			{
				if (u.AbsolutePath != "/results" || HttpUtility.ParseQueryString(u.Query)["filters"] != "video")
				{
					return null;
				}
				return HttpUtility.ParseQueryString(u.Query)["search_query"] != "funny cats" ? "<html></html>" :
					"<html><body>\n<div><a href=\"/watch?v=AAAAAAAAAAA\"><img></a><span>3:35</span><a class=\"t\" title=\"First cat\">First cat</a></div>\n" +
					"<div><a href=\"/watch?v=BBBBBBBBBBB\"><img></a><span>10:01</span><a class=\"t\" title=\"Second cat\">Second cat</a></div>\n</body></html>";
			}))
			{
				Config.YouTubeHost = server.Url;
				try
				{
					SearchedVideoInfo[] found = VideoSearcher.Search("funny cats", enumSearchWebsite.YouTube);
					Assert.Equal(new[] { "First cat", "Second cat" }, found.Select(f => f.Title));
					Assert.Equal("https://www.youtube.com/watch?v=AAAAAAAAAAA", found[0].Link);
					Assert.Equal("https://i.ytimg.com/vi/AAAAAAAAAAA/mqdefault.jpg", found[0].Thumbnail);
					Assert.Equal("10:01", found[1].Duration);
					Assert.Empty(VideoSearcher.Search("nothing", enumSearchWebsite.YouTube));
				}
				finally
				{
					Config.YouTubeHost = "https://www.youtube.com";
				}
			}
		}

		[Fact]
		public void ServerInfo_HelperSelfUpdate()
		{
			Assert.True(Lib001Env.UpdateSucceeded, "helper update not installed");
			for (int i = 0; i < 100 && VideoSpider.VideoHelperVersion != Lib001Env.NewHelperVersion.Replace(".", ""); i++)
			{
				System.Threading.Thread.Sleep(100);
			}
			Assert.Equal(Lib001Env.NewHelperVersion.Replace(".", ""), VideoSpider.VideoHelperVersion);
			Assert.Equal("{\"state\":\"1\",\"title\":\"From server\"}", VideoSpider.GetInfoFromServer("http://127.0.0.1/some/video"));
			Config.SupportServiceHost = "http://127.0.0.1:1";
			try
			{
				Assert.Equal("", VideoSpider.GetInfoFromServer("http://127.0.0.1/some/video"));
			}
			finally
			{
				Config.SupportServiceHost = Lib001Env.Vendor.Url;
			}
		}
	}
}
