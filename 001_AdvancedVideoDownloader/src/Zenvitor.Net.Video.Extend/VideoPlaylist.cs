namespace Zenvitor.Net.Video.Extend
{
	// The place for playlist sites added beside the built-in parsers; none are added.
	public static class VideoPlaylist
	{
		public static string[] GetColumns(string url)
		{
			return new string[0];
		}

		public static PlaylistVideoInfo GetList(string url, int page)
		{
			return new PlaylistVideoInfo { ErrorMessage = "Invalid Playlist URL" };
		}
	}
}
