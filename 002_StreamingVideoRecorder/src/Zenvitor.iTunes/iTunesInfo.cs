namespace Zenvitor.iTunes
{
	/// <summary>
	/// Facts about the installed iTunes.
	/// </summary>
	public class iTunesInfo
	{
		public string Version;
	}
}
