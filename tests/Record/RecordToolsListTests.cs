using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.App;
using Xunit;
using Zenvitor.Utils.VideoConverter.UserControlConvert.Forms;
using Zenvitor.VideoDownloadCapture;
using static Tests.Record.RecordToolsKit;

namespace Tests.Record
{
	[Collection("App")]
	public class RecordToolsListTests
	{
		readonly AppFixture app;

		public RecordToolsListTests(AppFixture app) { this.app = app; }

		List<RecordAVFile> List => (List<RecordAVFile>)Get(Page(app), "avFileList");

		DataGridView Grid => (DataGridView)Get(Page(app), "dgvFileList");

		void Select(string path) => app.Run(() =>
		{
			Grid.ClearSelection();
			Grid.Rows[List.FindIndex(f => f.FullPath == path)].Selected = true;
		});

		// Answers the remove question: Yes, with or without deleting the files.
		void AnswerRemove(bool deleteFiles)
		{
			var box = app.WaitForm<MessageBoxForm>();
			app.Run(() =>
			{
				var check = Get(box, "chkChecker");
				check.GetType().GetProperty("Checked").SetValue(check, deleteFiles);
				Call(box, "btnOk_Click", box, EventArgs.Empty);
			});
			app.Wait(() => !box.Visible);
		}

		static string[] Saved() => VidoeFileMgr.LoadFileInfo().Where(f => f.Duration != "").Select(f => f.FullPath).ToArray();

		[Fact]
		public void RecordListPlaysRenamesOpensConvertsRemovesClearsAndIsKept()
		{
			using (Config("RecAudioInput", "None"))
			try
			{
				var files = new List<string>();
				for (int i = 0; i < 2; i++)
				{
					StartRegion(app, new Rectangle(100, 100, 160, 120));
					Thread.Sleep(1500);
					files.Add(Stop(app).FileName);
				}
				string a = files[0], b = files[1];
				Assert.Equal(new[] { b, a }, app.Run(() => List.Take(2).Select(f => f.FullPath).ToArray()));
				Assert.Contains(a, Saved());

				// rename in the list: the file and the saved list follow
				Select(a);
				app.Run(() => Call(Page(app), "RenameSelectedItem"));
				app.Run(() => { Grid.EditingControl.Text = "renamed"; Grid.EndEdit(); });
				string renamed = Path.Combine(Path.GetDirectoryName(a), "renamed.mp4");
				Assert.True(File.Exists(renamed) && !File.Exists(a));
				Assert.Contains(renamed, Saved());

				// play, open its folder, convert
				Select(renamed);
				app.Run(() => Call(Page(app), "PlaySelectedItem"));
				var player = app.WaitForm<FormPlayer>(20);
				Assert.Equal(renamed, player.PlayTask.FilePath);
				app.Run(() => player.Close());
				Opener.Forget();
				app.Run(() => Call(Page(app), "OpenFolderSelectedItem"));
				Opener.Opened(Path.GetDirectoryName(renamed));
				app.Run(() => Call(Page(app), "VideoConvertSelectedItem"));
				var convert = (DataGridView)Get(Get(app.Main, "convertTabPage"), "dgvFiles");
				var row = app.Run(() => convert.Rows.Cast<DataGridViewRow>().Single(r => (string)Get(r.Tag, "Source") == renamed));
				app.Run(() => { convert.Rows.Remove(row); app.Main.ShowTabPage(VDCMainForm.MainPageIndex.Download); });

				// remove with the file, then clear the list keeping the files
				Select(b);
				app.Begin(() => Call(Page(app), "RemoveSelectedItems"));
				AnswerRemove(true);
				Assert.False(File.Exists(b));
				Assert.DoesNotContain(Saved(), s => s.StartsWith(b));
				app.Begin(() => ((ToolStripMenuItem)Get(Page(app), "tsmiListClear")).PerformClick());
				AnswerRemove(false);
				Assert.Empty(app.Run(() => List));
				Assert.Empty(Saved());
				Assert.True(File.Exists(renamed));
			}
			finally
			{
				if (IsRecording)
					Stop(app);
			}
		}
	}
}
