using System.Drawing;
using System.Linq;
using Tests.App;
using Xunit;
using Zenvitor.VideoDownloadCapture;

namespace Tests.Shell
{
	[Collection("App")]
	public class ResourceTests
	{
		readonly AppFixture app;

		public ResourceTests(AppFixture app) { this.app = app; }

		[Fact]
		public void TheResourceTableOfTheDpiHandsOutEveryImageAndIconAndTheFontsAndNamesAreThere()
		{
			Assert.Equal(100, DpiHelper.GetScaledValue(100, ScaleXY.X)); // Xvfb: 96 dpi
			object table = Ui.Static("ResMgr", "Table");
			Assert.Equal("SvrNormalResourceTable", table.GetType().Name);
			var members = table.GetType().GetInterfaces().Single(i => i.Name == "IResourceTable").GetProperties();
			var missing = members.Where(p => !(p.GetValue(table) is Image image && image.Width > 0) && !(p.GetValue(table) is Icon) && !(p.GetValue(table) is Color)).Select(p => p.Name);
			Assert.Empty(missing);
			Assert.True(members.Length > 400);

			var fonts = typeof(Fonts).GetFields().Select(f => (Font)f.GetValue(null)).ToArray();
			Assert.True(fonts.Length >= 11 && fonts.All(f => f != null && f.Size > 0));
			Assert.Equal("Zenvitor Streaming Video Recorder", Zenvitor.VideoDownloadCapture.App.Name);
			Assert.Equal("Zenvitor Streaming Video Recorder", app.Run(() => app.Main.Text));
		}
	}
}
