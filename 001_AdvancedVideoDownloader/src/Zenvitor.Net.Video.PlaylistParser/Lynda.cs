using System;

namespace Zenvitor.Net.Video.PlaylistParser
{
	// Listing this site's playlists is not supported: no page of it is taken for a playlist.
	class Lynda : VideoPlaylistParserInterface
	{
		public string[] Columns
		{
			get
			{
				return new string[0];
			}
		}

		public bool IsPlaylist(Uri uri)
		{
			return false;
		}

		public PlaylistVideoInfo GetList(string webpageUrl, int page)
		{
			return new PlaylistVideoInfo { ErrorMessage = "Invalid Playlist URL" };
		}
	}
}
