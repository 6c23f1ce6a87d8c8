namespace Zenvitor.Utils.VideoGrabber.Utilities
{
	/// <summary>
	/// RTMP连接挂钩的暂停与恢复；这里没有RTMP挂钩，不做任何事
	/// </summary>
	public static class DetectedRtmpService
	{
		public static bool Suspend(string realUrl)
		{
			return false;
		}

		public static bool Resume(string realUrl)
		{
			return false;
		}
	}
}
