namespace Zenvitor.VideoDownloadCapture.Recording
{
	public delegate void HotKeyHandler();
}
