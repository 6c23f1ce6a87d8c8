using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.CommUtilities;
using Zenvitor.Utils.Record;
using Zenvitor.VideoDownloadCapture;
using static Tests.Record.RecordToolsKit;

namespace Tests.Record
{
	[Collection("App")]
	public class RecordToolsTrialTests
	{
		readonly AppFixture app;

		public RecordToolsTrialTests(AppFixture app) { this.app = app; }

		[Fact]
		public void TrialDrawsTheWatermarkAndTheEngineStopsAtTheLimit()
		{
			Assert.True(RegisterMgr.HasTrialLimited);
			var r = new Rectangle(100, 100, 320, 240);
			Form patch = Patch(app, r, Color.Lime);
			var stopType = enumRecStopType.None;
			Rec.onStoppingEventHandler stopping = (id, type, file, ms) => stopType = type;
			Rec.onStopping += stopping;
			using (Config("RecAudioInput", "None", "RecShowBoundary", false))
			try
			{
				// started from the record tab: the trial's limit and watermark reach the engine
				StartRegion(app, r);
				Assert.Equal(Zenvitor.VideoDownloadCapture.App.Name + " - " + Lang.Get("this_is_trial"), Rec.Options.WatermarkText);
				Assert.Equal(enumRecStopType.Duration, Rec.Options.StopType);
				Assert.Equal(Account.UseAccount ? 121000 : 181000, Rec.Options.StopForDuration);
				app.Run(() => Call(Processor, "CancelRecording"));
				app.Wait(() => !IsRecording);

				// a shorter stop keeps its time under the trial, the engine stops by itself, the watermark is in the video
				var record = app.Run(() => NewRecord(enumRecType.Region, r));
				record.RecOptions.StopType = enumRecStopType.Duration;
				record.RecOptions.StopForDuration = 3000;
				string file = WaitCompleted(app, () => Assert.True(app.Run(() => (bool)Call(Processor, "StartRecording", record)))).FileName;
				Assert.Equal(enumRecStopType.Duration, stopType);
				double duration = double.Parse(Probe(file, "-show_entries format=duration"), CultureInfo.InvariantCulture);
				Assert.InRange(duration, 1, 3.5);
				var frame = LastFrame(file);
				Assert.True(Near(frame[10, 10], Color.Lime));
				int marked = 0;
				for (int x = 60; x < 260; x++)
					for (int y = 200; y < 240; y++)
						marked += Near(frame[x, y], Color.Lime, 120) ? 0 : 1;
				Assert.True(marked > 500, "watermark pixels: " + marked);
			}
			finally
			{
				Rec.onStopping -= stopping;
				if (IsRecording)
					Stop(app);
				app.Run(() => patch.Close());
			}
		}
	}
}
