using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Zenvitor.CommUtilities;

namespace Zenvitor.VideoDownloadCapture.Controls
{
	/// <summary>
	/// The Library tab: the files in the download folder; a double click plays one.
	/// </summary>
	public class LibraryTabPage : MainTabPage
	{
		private ListView lvFiles;

		public LibraryTabPage()
		{
			lvFiles = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, Font = Fonts.Font12 };
			lvFiles.Columns.Add(Lang.Get("file"), DpiHelper.GetScaledValue(600, ScaleXY.X));
			lvFiles.Columns.Add(Lang.Get("file_size"), DpiHelper.GetScaledValue(120, ScaleXY.X));
			lvFiles.Columns.Add(Lang.Get("date"), DpiHelper.GetScaledValue(160, ScaleXY.X));
			lvFiles.DoubleClick += (s, e) =>
			{
				if (lvFiles.SelectedItems.Count > 0)
					Process.Start(new ProcessStartInfo((string)lvFiles.SelectedItems[0].Tag) { UseShellExecute = true });
			};
			Controls.Add(lvFiles);
		}

		public DownloadStatusBar Statusbar { private get; set; }

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (!Visible || !Directory.Exists(AppSettings.DownloadOutputDir))
				return;

			lvFiles.BeginUpdate();
			lvFiles.Items.Clear();
			foreach (var file in new DirectoryInfo(AppSettings.DownloadOutputDir).GetFiles())
			{
				var item = new ListViewItem(new[] { file.Name, (file.Length / 1024) + " KB", file.LastWriteTime.ToString() }) { Tag = file.FullName };
				lvFiles.Items.Add(item);
			}
			lvFiles.EndUpdate();
		}
	}
}
