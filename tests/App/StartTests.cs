using System.Linq;
using Xunit;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Tests.App
{
	[Collection("App")]
	public class StartTests
	{
		readonly AppFixture app;

		public StartTests(AppFixture app) { this.app = app; }

		[Fact]
		public void StartOpensMainWindowWithItsPagesAndTheDownloadTab()
		{
			var pages = app.Run(() => AppFixture.Descendants(app.Main).OfType<MainTabPage>().Select(p => p.GetType().Name + ":" + p.Visible).ToArray());
			Assert.Equal(new[] { "ConvertTabPage:False", "DownloadTabPage:True", "RecordTabPage:False" }, pages.OrderBy(p => p));
		}
	}
}
