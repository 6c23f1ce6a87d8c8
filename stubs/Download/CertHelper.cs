// Stands in for the installer of the capture library's root certificate (Windows certificate store),
// which has no counterpart here: HTTPS capture passes through CONNECT tunnels, so nothing is installed.
namespace Zenvitor.VideoDownloadCapture
{
	public static class CertHelper
	{
		public static void AutoInstallCert(bool on)
		{
		}
	}
}
