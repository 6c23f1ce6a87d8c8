using Zenvitor.VideoDownloadCapture;

namespace Zenvitor.Utils.ScreenRecorder
{
	public static class TimeProcessor
	{
		public static void MillisecondToHourMinSec(long millisecond, out long hour, out long minute, out long second)
		{
			TimeHelper.MillisecondToHourMinSec(millisecond, out hour, out minute, out second);
		}
	}
}
