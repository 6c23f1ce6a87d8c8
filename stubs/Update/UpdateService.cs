// Stands in for the maker's update service, which can't be reached here: the question is never answered.
namespace Zenvitor.CommUtilities.Update
{
	public static class UpdateService
	{
		/// <summary>
		/// Gets the newest version of the product and its download page; false when the service can't be asked.
		/// </summary>
		public static bool GetLatestVersion(string product, out string version, out string url)
		{
			version = null;
			url = null;
			return false;
		}
	}
}
