namespace Zenvitor.Net.Video.Extend
{
	// The place for sites added beside the helper and the built-in parsers; none are added.
	public static class VideoSpider
	{
		public static string[] SupportedSites
		{
			get
			{
				return new string[0];
			}
		}

		public static SpideredVideoInfo GetInfo(string host, string url)
		{
			return null;
		}
	}
}
