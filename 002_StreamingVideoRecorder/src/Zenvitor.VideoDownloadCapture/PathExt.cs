using Zenvitor.Infrastructure.Extension;

namespace Zenvitor.VideoDownloadCapture
{
	public static class PathExt
	{
		public static string GetValidPath(string dir, string fileName, string[] existing)
		{
			return dir.GetValidPath(fileName, existing);
		}

		public static string GetValidPath(string dir, string fileName, string ext, string[] existing)
		{
			return dir.GetValidPath(fileName, ext, existing);
		}
	}
}
