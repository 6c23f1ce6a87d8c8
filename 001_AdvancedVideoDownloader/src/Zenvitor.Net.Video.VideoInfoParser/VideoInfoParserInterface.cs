namespace Zenvitor.Net.Video.VideoInfoParser
{
	public interface VideoInfoParserInterface
	{
		string[] GetExampleUrls();

		SpideredVideoInfo GetInfo(string webpageUrl);
	}
}
