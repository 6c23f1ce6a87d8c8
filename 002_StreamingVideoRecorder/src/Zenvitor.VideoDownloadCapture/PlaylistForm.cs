using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.Net.Video;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Zenvitor.VideoDownloadCapture
{
	/// <summary>
	/// 列出播放列表中的视频供选择下载
	/// </summary>
	public class PlaylistForm : PopupFrameForm
	{
		const int MaxPages = 20;
		static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(PlaylistForm));
		readonly string[] columns;
		readonly string url;
		string playlistTitle;

		/// <summary>
		/// 显示播放列表，返回选中的 (url, 子目录, 标题)
		/// </summary>
		public static List<Tuple<string, string, string>> ShowPlaylistForm(string[] cols, string url, IWin32Window owner)
		{
			using (var form = new PlaylistForm(cols, url))
			{
				if (form.ShowDialog(owner) != DialogResult.OK)
					return null;
				var subDir = FileNameHelper.RemoveErrorChars(form.playlistTitle);
				return form.lvItems.CheckedItems.Cast<ListViewItem>()
					.Select(item => (Dictionary<string, string>)item.Tag)
					.Select(d => Tuple.Create(d["url"], subDir, d.ContainsKey("title") ? d["title"] : null)).ToList();
			}
		}

		PlaylistForm(string[] cols, string url)
		{
			columns = cols;
			this.url = url;
			InitializeComponent();
			lvItems.Font = Fonts.Font11;
			foreach (var col in cols)
				lvItems.Columns.Add(Lang.Get(col), col == "title" ? 300 : 120);
			Text = Lang.Get("playlist");
			chkAll.Text = Lang.Get("list_select_all");
			btnOK.TextStr = Lang.Get("download");
			btnCancel.TextStr = Lang.Get("cancel");
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			Cursor = Cursors.WaitCursor;
			try
			{
				for (int page = 1; page <= MaxPages; page++)
				{
					var info = VideoPlaylist.GetList(url, page);
					if (info == null || info.Items == null || info.Items.Length == 0)
						break;
					if (string.IsNullOrEmpty(playlistTitle))
						playlistTitle = info.Title;
					foreach (var d in info.Items.Where(d => d.ContainsKey("url")))
					{
						var item = new ListViewItem(columns.Select(c => d.ContainsKey(c) ? d[c] : string.Empty).ToArray()) { Tag = d, Checked = true };
						lvItems.Items.Add(item);
					}
					if (info.CountPerPage <= 0 || page * info.CountPerPage >= info.TotalCount)
						break;
				}
			}
			catch (Exception ex)
			{
				log.ErrorFormat("Error in getting playlist: {0}, {1}.", url, ex.Message);
			}
			Cursor = Cursors.Default;
			if (string.IsNullOrEmpty(playlistTitle))
				playlistTitle = new Uri(url).Host;
			chkAll.Checked = lvItems.Items.Count > 0;
			btnOK.Enabled = lvItems.Items.Count > 0;
		}

		void chkAll_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in lvItems.Items)
				item.Checked = chkAll.Checked;
		}

		void btnOK_RegionClick(object sender, EventArgs e)
		{
			DialogResult = lvItems.CheckedItems.Count > 0 ? DialogResult.OK : DialogResult.Cancel;
		}

		void btnCancel_RegionClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		void InitializeComponent()
		{
			this.lvItems = new System.Windows.Forms.ListView();
			this.chkAll = new System.Windows.Forms.CheckBox();
			this.btnOK = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
			this.btnCancel = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
			this.SuspendLayout();
			// 
			// lvItems
			// 
			this.lvItems.CheckBoxes = true;
			this.lvItems.FullRowSelect = true;
			this.lvItems.Location = new System.Drawing.Point(22, 40);
			this.lvItems.Name = "lvItems";
			this.lvItems.Size = new System.Drawing.Size(656, 380);
			this.lvItems.TabIndex = 0;
			this.lvItems.View = System.Windows.Forms.View.Details;
			// 
			// chkAll
			// 
			this.chkAll.AutoSize = true;
			this.chkAll.Location = new System.Drawing.Point(22, 442);
			this.chkAll.Name = "chkAll";
			this.chkAll.TabIndex = 1;
			this.chkAll.Click += new System.EventHandler(this.chkAll_Click);
			// 
			// btnOK
			// 
			this.btnOK.AutoWidth = false;
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidBlue;
			this.btnOK.Location = new System.Drawing.Point(426, 435);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(120, 34);
			this.btnOK.TabIndex = 2;
			this.btnOK.TextStr = "Download";
			this.btnOK.RegionClick += new System.EventHandler(this.btnOK_RegionClick);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoWidth = false;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.HollowedCancel;
			this.btnCancel.Location = new System.Drawing.Point(558, 435);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(120, 34);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.TextStr = "Cancel";
			this.btnCancel.RegionClick += new System.EventHandler(this.btnCancel_RegionClick);
			// 
			// PlaylistForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(700, 490);
			this.Controls.Add(this.lvItems);
			this.Controls.Add(this.chkAll);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "PlaylistForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Playlist";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ListView lvItems;
		private System.Windows.Forms.CheckBox chkAll;
		private RoundButton btnOK;
		private RoundButton btnCancel;
	}
}
