namespace Zenvitor.CommUtilities
{
	public static class CommProduct
	{
		public static string GetSupportUrl(string language)
		{
			return "https://support.vendor.example/support/?lang=" + language.ToLower();
		}
	}
}
