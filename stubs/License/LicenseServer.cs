// Stands in for the maker's licence server, which can't be reached here. Per DESIGN.md it refuses every
// registration: no key is accepted and the program stays in trial.
namespace Zenvitor.CommUtilities.License
{
	public static class LicenseServer
	{
		/// <summary>
		/// Asks the server to activate the licence code for the user; returns false with the server's message.
		/// </summary>
		public static bool Activate(string product, string user, string code, out string message)
		{
			message = "The licence server is not available.";
			return false;
		}
	}
}
