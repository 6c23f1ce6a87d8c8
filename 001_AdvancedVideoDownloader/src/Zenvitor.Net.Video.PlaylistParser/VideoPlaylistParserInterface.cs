using System;

namespace Zenvitor.Net.Video.PlaylistParser
{
	public interface VideoPlaylistParserInterface
	{
		string[] Columns { get; }

		bool IsPlaylist(Uri uri);

		PlaylistVideoInfo GetList(string webpageUrl, int page);
	}
}
