// Stands in for the maker's update service, which can't be reached here: it asks the vendor's service site
// (support.vendor-service.example, its host from Config.SupportServiceHost) for {"version": ..., "url": ...};
// that question is this stand-in's own. Nothing answers there by default, so a check fails.
namespace Zenvitor.CommUtilities.Update
{
	public static class UpdateService
	{
		/// <summary>
		/// Gets the newest version of the product and its download page; false when the service can't be asked.
		/// </summary>
		public static bool GetLatestVersion(string product, out string version, out string url)
		{
			var answer = Utils.ParseJson(EasyHttp.Get("https://support.vendor-service.example/api/client?type=update&format=json&name=" + System.Uri.EscapeDataString(product)).Html);
			version = (string)answer?["version"];
			url = (string)answer?["url"];
			return version != null;
		}
	}
}
