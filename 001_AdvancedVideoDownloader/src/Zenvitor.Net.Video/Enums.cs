namespace Zenvitor.Net.Video
{
	public enum enumProtocolType
	{
		Unknown,
		HTTP,
		HLS,
		HDS,
		F4M,
		RTMP,
		RTSP,
		MMS,
		HTTP_MP4,
		P2P,
		Webpage
	}

	public enum enumVideoPlaylistWebsite
	{
		Unknown,
		YouTube,
		Vevo,
		Lynda,
		Tudou,
		LeTv,
		NHK
	}

	public enum enumSearchWebsite
	{
		YouTube
	}

	public enum enumVideoQuality
	{
		Lowest,
		Low,
		Normal,
		Hign,
		Highest
	}
}
