namespace Zenvitor.VideoDownloadCapture.Download
{
	/// <summary>
	/// 计算速度用的参数，每 Frequency 次计时更新一次速度
	/// </summary>
	public class SpeedParameters
	{
		public SpeedParameters(int frequency, object syncRoot = null)
		{
			Frequency = frequency;
			SyncRoot = syncRoot ?? new object();
		}

		public object SyncRoot { get; private set; }
		public int Frequency { get; private set; }
		public int SequenceNumber { get; set; }
		public double Milliseconds { get; set; }
		public double Progress { get; set; }
		public long GetSize { get; set; }
	}
}
