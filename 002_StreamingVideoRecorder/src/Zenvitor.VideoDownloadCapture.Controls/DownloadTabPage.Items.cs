/*
 * Keeps the download tab's downloading, completed and trash grids in step with their bound lists
 * of downloaders, and adds new URLs to the downloading list. Property changes from a downloader
 * are moved onto the UI thread and written into fixed cells of its downloading row. A downloader
 * that reaches Done is unhooked, removed from the downloading list, and then either discarded for
 * its size or moved to the completed list. The completed and trash handlers insert or remove grid
 * rows at the list's own index, so each grid must stay index-aligned with its list.
 */
using Zenvitor.CommUtilities;
using Zenvitor.Infrastructure.Extension;
using Zenvitor.Infrastructure.SystemEx;
using Zenvitor.Net.Video;
using Zenvitor.VideoDownloadCapture.Download;
using log4net;
using log4net.Util;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
	public partial class DownloadTabPage : MainTabPage
	{
		/// <summary>
		/// Can be raised on any thread, so all work is queued to the UI thread. The row is found by
		/// matching the downloader reference against each row's Tag. Each event updates one cell:
		/// Status goes to column 1, FileName and OutFile to column 2 (value and tooltip), Progress
		/// to 3, Speed to 4, Size to 5 and Source to 6.
		/// </summary>
		private void OnDownloaderPropertieChanged(object sender, PropertyChangedEventArgs e)
		{
			VideoDownloader downloader = sender as VideoDownloader;
			if (downloader == null)
			{
				return;
			}
			// The row lookup runs inside the callback, against the grid as it is then. If the row
			// is already gone, the Done handling below is skipped as well.
			this.SafeBeginInvokeCallback(() => {
				DataGridViewRow downloaderRow = null;
				foreach (DataGridViewRow row in this.dgvDownloading.Rows)
				{
					if (downloader != row.Tag as VideoDownloader)
					{
						continue;
					}
					downloaderRow = row;
					break;
				}
				if (downloaderRow == null)
				{
					return;
				}
				if (!(e.PropertyName == "Status"))
				{
					if (!(e.PropertyName == "FileName"))
					{
						if (!(e.PropertyName == "OutFile"))
						{
							if (!(e.PropertyName == "Progress"))
							{
								if (!(e.PropertyName == "Speed"))
								{
									if (!(e.PropertyName == "Size"))
									{
										if (e.PropertyName == "Source")
										{
											downloaderRow.Cells[6].Value = downloader.Source;
										}
									}
									else
									{
										downloaderRow.Cells[5].Value = downloader.Size;
									}
								}
								else
								{
									downloaderRow.Cells[4].Value = downloader.Speed;
								}
							}
							else
							{
								downloaderRow.Cells[3].Value = downloader.Progress;
							}
						}
						else
						{
							downloaderRow.Cells[2].ToolTipText = downloader.OutFile;
						}
					}
					else
					{
						// A "FileName" change displays FileTitle, not FileName.
						downloaderRow.Cells[2].Value = downloader.FileTitle;
					}
				}
				else
				{
					downloaderRow.Cells[1].Value = downloader.Status;
				}
				// Status is checked after every property event, not only Status ones. Because
				// DownloadingItemToCompleted detaches this handler, later events from a finished
				// downloader no longer reach here.
				if (downloader.Status == DownloadStatus.Done)
				{
					this.DownloadingItemToCompleted(downloader);
					// Saves the downloading list after the finished item has been taken out of it.
					DownloadEnv.SaveStatus(this.downloadingVideos, DownloadEnv.ListType.Downlading);
					// When the last downloading item finishes, the manager timer stops and the
					// main form's finished task runs.
					if (this.downloadingVideos.Count == 0)
					{
						this.downloadManagerTimer.Stop();
						VDCMainForm.DownloadingFinishedTask();
					}
				}
				else if (downloader.Status == DownloadStatus.Failed && downloader.FromPaste)
				{
					// The tooltip text for a failed pasted URL depends on whether the UI language
					// is Simplified Chinese.
					downloaderRow.Cells[1].ToolTipText = (App.IsChineseSimplified ? Lang.Get("site_not_supported", false, false) : Lang.Get("try_to_detect", false, false));
				}
				this.UpdateButtonStatus(true, true, false);
			});
		}

		/// <summary>
		/// Both handlers are detached before removal, so this tab stops reacting to the downloader.
		/// There are three outcomes: a size of zero or less deletes the output file; a size under
		/// the enabled filter deletes it when Mode is not None; anything else goes to the completed
		/// list. For example, with DownloadSizeFilter 500 the threshold is 512000, so a size of
		/// 300000 is deleted.
		/// </summary>
		private void DownloadingItemToCompleted(VideoDownloader downloader)
		{
			if (downloader != null)
			{
				downloader.PropertyChanged -= new PropertyChangedEventHandler(this.OnDownloaderPropertieChanged);
				downloader.Redirecting -= new EventHandler<DataEventArgs<VideoDownloader[]>>(this.OnDownloaderRedirecting);
				this.downloadingVideos.Remove(downloader);
				if (downloader.Size <= 0)
				{
					this.log.WarnFormat("Done downloader size is zero , consider it as not invalid, {0}, {1}, {2}.", downloader.Url, downloader.FileName, downloader.Size);
					FileManager.RemoveFileDirectly(downloader.OutFile);
				}
				else if (downloader.Mode != DownloadMode.None && downloader.Size > 0 && downloader.Size < AppSettings.DownloadSizeFilter * 1024 && AppSettings.DownloadSizeFilterEnabled)
				{
					FileManager.RemoveFileDirectly(downloader.OutFile);
					this.log.InfoFormat("Done downloader size is smaller , consider it as not invalid : FileName:{0}.FileSize:{1}.DownloadSizeFilter:{2}", downloader.FileName, downloader.Size, AppSettings.DownloadSizeFilter * 1024);
				}
				else
				{
					this.AddDownloaderToDownlist(downloader, this.completedVideos);
				}
			}
		}

		/// <summary>
		/// A synchronous invoke inserts a row at e.NewIndex, tagged with the new list item and 62
		/// units high scaled for DPI. A deletion removes the row at the same index. The list is
		/// saved only for additions, and not while loadingList is set, so removals are not
		/// persisted here.
		/// </summary>
		private void completedVideos_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded)
			{
				this.SafeInvokeCallback(() => {
					DataGridViewRow dataGridViewRow = new DataGridViewRow()
					{
						Height = DpiHelper.GetScaledValue(62, ScaleXY.Y),
						Tag = this.completedVideos[e.NewIndex]
					};
					this.dgvCompleted.Rows.Insert(e.NewIndex, dataGridViewRow);
					// Unselects the inserted row.
					dataGridViewRow.Selected = false;
				});
			}
			else if (e.ListChangedType == ListChangedType.ItemDeleted)
			{
				this.SafeInvokeCallback(() => this.dgvCompleted.Rows.RemoveAt(e.NewIndex));
			}
			if (!this.loadingList && e.ListChangedType == ListChangedType.ItemAdded)
			{
				DownloadEnv.SaveStatus(this.completedVideos, DownloadEnv.ListType.Completed);
			}
		}

		/// <summary>
		/// Mirrors the completed-list handler for the trash grid and list, including saving only on
		/// additions outside loading.
		/// </summary>
		private void trashVideos_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemAdded)
			{
				this.SafeInvokeCallback(() => {
					DataGridViewRow dataGridViewRow = new DataGridViewRow()
					{
						Height = DpiHelper.GetScaledValue(62, ScaleXY.Y),
						Tag = this.trashVideos[e.NewIndex]
					};
					this.dgvTrash.Rows.Insert(e.NewIndex, dataGridViewRow);
					dataGridViewRow.Selected = false;
				});
			}
			else if (e.ListChangedType == ListChangedType.ItemDeleted)
			{
				this.SafeInvokeCallback(() => this.dgvTrash.Rows.RemoveAt(e.NewIndex));
			}
			if (!this.loadingList && e.ListChangedType == ListChangedType.ItemAdded)
			{
				DownloadEnv.SaveStatus(this.trashVideos, DownloadEnv.ListType.Trash);
			}
		}

		/// <summary>
		/// Returns null for a null grid or one with no selection; otherwise returns the first entry
		/// of SelectedRows, cast from its Tag.
		/// </summary>
		private VideoDownloader GetFirstSelectedDownloaderOfList(DataGridView dgv)
		{
			if (dgv == null || dgv.SelectedRows.Count <= 0)
			{
				return null;
			}
			return dgv.SelectedRows[0].Tag as VideoDownloader;
		}

		/// <summary>
		/// A null grid yields an empty array, not null. Rows whose Tag is not a VideoDownloader are
		/// dropped.
		/// </summary>
		private VideoDownloader[] GetSelectedDownloadersOfList(DataGridView dgv)
		{
			if (dgv == null)
			{
				return new VideoDownloader[0];
			}
			return (
				from row in dgv.SelectedRows.OfType<DataGridViewRow>()
				where row.Index.Between(-1, dgv.RowCount)
				select row.Tag as VideoDownloader
				into downloader
				where downloader != null
				select downloader).ToArray<VideoDownloader>();
		}

		/// <summary>
		/// Returns null for a null grid or list. Items are removed by row index, so the grid must
		/// match the list position for position.
		/// </summary>
		private VideoDownloader[] RemoveSelectedDownloadersOfList(DataGridView dgv, SortableBindingList<VideoDownloader> list, bool delInfo, bool delFile, bool toTrash)
		{
			if (dgv == null || list == null)
			{
				return null;
			}
			// List removal happens inside Select, so it runs as ToArray enumerates. Descending
			// index order keeps earlier removals from shifting later targets. For selected rows 2
			// and 5, index 5 goes first; in ascending order, removing 2 first would make
			// RemoveAt(5) take the item that was at 6.
			VideoDownloader[] removedDownloaders = (
				from row in dgv.SelectedRows.OfType<DataGridViewRow>()
				where row.Index.Between(-1, dgv.RowCount)
				select new
				{
					Info = row.Tag as VideoDownloader,
					Index = row.Index
				} into downloader
				where downloader != null
				select downloader).OrderByDescending(item => item.Index)
				.Select(item => {
					list.RemoveAt(item.Index);
					return item.Info;
				}).ToArray();
			removedDownloaders.ForEach(delegate (VideoDownloader downloader)
			{
				// Only downloaders leaving the downloading list were subscribed by this tab, so
				// only they are unhooked.
				if (list == this.downloadingVideos)
				{
					downloader.PropertyChanged -= new PropertyChangedEventHandler(this.OnDownloaderPropertieChanged);
					downloader.Redirecting -= new EventHandler<DataEventArgs<VideoDownloader[]>>(this.OnDownloaderRedirecting);
				}
				// With delInfo, Delete is told to delete permanently only when the item is not
				// going to trash; otherwise the downloader is only stopped.
				if (delInfo)
				{
					downloader.Delete(!toTrash, delFile, true, false);
				}
				else
				{
					downloader.Stop(false);
				}
				// Items already in the trash list are not added to it again.
				if (toTrash && list != this.trashVideos)
				{
					this.AddDownloaderToDownlist(downloader, this.trashVideos);
				}
			});
			return removedDownloaders;
		}

		/// <summary>
		/// With no item given, this falls back to the first selected row of the completed grid. A
		/// missing output file prompts instead of playing.
		/// </summary>
		private void PlayDataListItem(DataGridView dgv, VideoDownloader item = null)
		{
			VideoDownloader downloader = item ?? this.GetFirstSelectedDownloaderOfList(this.dgvCompleted);
			if (downloader != null)
			{
				if (File.Exists(downloader.OutFile))
				{
					PlayerHelper.PlayFile(downloader.OutFile);
					return;
				}
				this.PromptFileNotExist(downloader.OutFile);
			}
		}

		/// <summary>
		/// Row indexes are mapped into a snapshot of the list, so grid and list order must match.
		/// Output files are grouped by directory, compared case-insensitively, and directories that
		/// no longer exist are dropped. Each folder opens once with its files selected; with no
		/// usable folder, the output directory opens with nothing selected.
		/// </summary>
		private void OpenFolderSeletedItem(DataGridView dgv, SortableBindingList<VideoDownloader> list)
		{
			if (dgv == null || list == null)
			{
				return;
			}
			VideoDownloader[] items = list.ToArray<VideoDownloader>();
			ILookup<string, string> filesByDir = (
				from row in dgv.SelectedRows.OfType<DataGridViewRow>()
				where row.Index.Between(-1, items.Length)
				select new {
					Dir = Path.GetDirectoryName(items[row.Index].OutFile),
					File = items[row.Index].OutFile 
				} into arg
				where Directory.Exists(arg.Dir)
				select arg).ToLookup(arg => arg.Dir, arg => arg.File, StringComparer.OrdinalIgnoreCase);
			if (filesByDir.Count > 0)
			{
				filesByDir.ForEach((IGrouping<string, string> group) => FileManager.OpenFolderAndSelectFiles(group.Key, group.ToArray<string>()));
			}
			else
			{
				FileManager.OpenFolderAndSelectFiles(AppSettings.DownloadOutputDir, new string[0]);
			}
		}

		/// <summary>
		/// Acts only on the first selected row, and only when the downloader allows renaming. On
		/// the completed grid, the file must still exist.
		/// </summary>
		private void RenameSelectedItem(DataGridView dgv)
		{
			if (dgv == null || dgv.SelectedRows.Count == 0)
			{
				return;
			}
			VideoDownloader downloader = dgv.SelectedRows[0].Tag as VideoDownloader;
			if (downloader == null || !downloader.AllowRename)
			{
				return;
			}
			if (dgv == this.dgvCompleted && !File.Exists(downloader.OutFile))
			{
				this.PromptFileNotExist(downloader.OutFile);
				return;
			}
			// The title sits in column 1 on the completed grid and column 2 elsewhere. The cell is
			// seeded with FileTitle and made writable before editing begins with all text
			// selected.
			dgv.CurrentCell = dgv.SelectedRows[0].Cells[(dgv == this.dgvCompleted ? 1 : 2)];
			dgv.CurrentCell.Value = downloader.FileTitle;
			dgv.CurrentCell.ReadOnly = false;
			dgv.BeginEdit(true);
		}

		/// <summary>
		/// Resets Failed, Stopped and Paused items to None in parallel; items in any other status
		/// are left unchanged.
		/// </summary>
		private void StartDownloadingSelectedItem()
		{
			this.GetSelectedDownloadersOfList(this.dgvDownloading).AsParallel<VideoDownloader>().ForAll<VideoDownloader>(delegate (VideoDownloader downloader)
			{
				if (downloader.Status == DownloadStatus.Failed || downloader.Status == DownloadStatus.Stopped || downloader.Status == DownloadStatus.Paused)
				{
					downloader.Status = DownloadStatus.None;
				}
			});
		}

		private void StopDownloadingSelectedItem()
		{
			this.GetSelectedDownloadersOfList(this.dgvDownloading).AsParallel<VideoDownloader>().ForAll<VideoDownloader>((VideoDownloader downloader) => downloader.Stop(false));
		}

		/// <summary>
		/// Empty or invalid URLs are ignored. So is a URL already downloading, compared
		/// case-insensitively against a snapshot of the list.
		/// </summary>
		public void InterAddUrlToDownload(string filename, string url, bool detectIfFailed, bool promptIfSucceeded, bool fromPaste, DetectedVideoInfo urlInfo = null)
		{
			if (string.IsNullOrEmpty(url) || !UrlHelper.IsValidUrl(url))
			{
				return;
			}
			if (this.downloadingVideos.ToArray<VideoDownloader>().Any<VideoDownloader>((VideoDownloader downloader) => string.Equals(downloader.Url, url, StringComparison.OrdinalIgnoreCase)))
			{
				return;
			}
			// A playlist lookup that throws is logged and treated as no playlist. Any columns
			// returned send the URL down the playlist path instead.
			string[] columns = null;
			try
			{
				columns = VideoPlaylist.GetColumns(url);
			}
			catch (Exception exception)
			{
				this.log.ErrorFormat("Error in getting playlist: {0}, {1}.", url, exception.Message);
			}
			if (columns != null && columns.Length != 0)
			{
				this.AddPlaylistUrlsToDownload(url, columns);
				return;
			}
			Uri uri = new Uri(url).ForceCanonical();
			bool isSupported = DownloadEnv.IsSupportedSiteUrl(url);
			if (!isSupported)
			{
				BehaviorStatistics.AddFailedDomains(uri.Host);
			}
			// The single "|" binds tighter than "&&", so this reads: not excluded and (not
			// detectIfFailed or supported). With detectIfFailed false, even an unsupported site is
			// added.
			if (!DownloadEnv.IsExcludedSiteUrl(url) && !detectIfFailed | isSupported)
			{
				// The non-short-circuit "&" makes AddVideoActive run every time. The prompt shows
				// only when it returns true and both prompt flags are set.
				if (this.AddVideoActive(url, DownloadEnv.DefaultVideoQuality, new VideoActiveExtParams()
				{
					IsFromPaste = fromPaste,
					SuggestFilaname = filename,
					DetectedVideoInfo = urlInfo
				}) & promptIfSucceeded && AppSettings.DownloadPromptOnAdded)
				{
					this.PromptUrlAddedToDownload(url);
				}
				return;
			}
			// Rejected URLs: in Simplified Chinese, a notice that can open the suggested-sites
			// page. Otherwise, non-excluded URLs get a yes/no offer to open detection, and
			// excluded ones get the suggested-sites notice.
			if (App.IsChineseSimplified)
			{
				if (MessageBoxForm.Show(FindForm(), Lang.Get("site_not_supported", false, false), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
				{
					FileManager.OpenWebUrl(Urls.SuggestSites);
				}
				return;
			}
			if (!DownloadEnv.IsExcludedSiteUrl(url))
			{
				if (MessageBoxForm.Show(this.FindForm(), string.Format("{0}\n{1}", Lang.Get("download_url_not_support", false, false), url), Lang.Get("confirm", false, false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					VDCMainForm.OpenUrlDetecting(url, true);
				}
			}
			else if (MessageBoxForm.Show(FindForm(), Lang.Get("site_not_supported", false, false) + "\n" + url, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
			{
				FileManager.OpenWebUrl(Urls.SuggestSites);
			}
		}

		/// <summary>
		/// Each tuple from the playlist form is used as URL, sub-directory and suggested filename.
		/// Adding runs on a background task. Unsupported or excluded URLs are collected, and a
		/// single prompt on the UI thread offers to open detection for all of them.
		/// </summary>
		private void AddPlaylistUrlsToDownload(string url, string[] cols)
		{
			List<Tuple<string, string, string>> tuples = PlaylistForm.ShowPlaylistForm(cols, url, FindForm());
			if (tuples == null || tuples.Count == 0)
			{
				return;
			}
			Task.Factory.StartNew(() => {
				List<string> urlsToDetect = new List<string>();
				foreach (Tuple<string, string, string> tuple in tuples)
				{
					if (!UrlHelper.IsValidUrl(tuple.Item1) || this.downloadingVideos.Any<VideoDownloader>((VideoDownloader downloader) => string.Equals(downloader.Url, tuple.Item1, StringComparison.OrdinalIgnoreCase)))
					{
						continue;
					}
					if (!DownloadEnv.IsExcludedSiteUrl(tuple.Item1) && DownloadEnv.IsSupportedSiteUrl(tuple.Item1))
					{
						VideoActiveExtParams videoActiveExtParam = new VideoActiveExtParams()
						{
							SuggestFilaname = tuple.Item3,
							IsFromPaste = true,
							SubDir = tuple.Item2
						};
						this.AddVideoActive(tuple.Item1, DownloadEnv.DefaultVideoQuality, videoActiveExtParam);
					}
					else
					{
						urlsToDetect.Add(tuple.Item1);
					}
				}
				if (urlsToDetect.Count > 0)
				{
					this.SafeInvokeCallback(() => {
						if (MessageBoxForm.Show(this.FindForm(), Lang.Get("if_url_to_detecting", false, false), App.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							urlsToDetect.ForEach((string s) => VDCMainForm.OpenUrlDetecting(s, true));
						}
					});
				}
			});
		}

		/// <summary>
		/// Text is split only on Environment.NewLine, trimmed, then deduplicated
		/// case-insensitively. For example, "a", a blank line and "A " give just "a". Processing
		/// then follows the playlist path, without a sub-directory or suggested name.
		/// </summary>
		private void AddBatchUrlsToDownload(string urlsText)
		{
			if (string.IsNullOrEmpty(urlsText))
			{
				return;
			}
			Task.Factory.StartNew(() => {
				IEnumerable<string> urls = urlsText.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Select<string, string>((string s) => s.Trim()).Distinct<string>(StringComparer.OrdinalIgnoreCase);
				List<string> urlsToDetect = new List<string>();
				foreach (string url in urls)
				{
					if (!UrlHelper.IsValidUrl(url) || this.downloadingVideos.Any<VideoDownloader>((VideoDownloader downloader) => string.Equals(downloader.Url, url, StringComparison.OrdinalIgnoreCase)))
					{
						continue;
					}
					if (!DownloadEnv.IsExcludedSiteUrl(url) && DownloadEnv.IsSupportedSiteUrl(url))
					{
						VideoActiveExtParams videoActiveExtParam = new VideoActiveExtParams()
						{
							IsFromPaste = true
						};
						this.AddVideoActive(url, DownloadEnv.DefaultVideoQuality, videoActiveExtParam);
					}
					else
					{
						urlsToDetect.Add(url);
					}
				}
				if (urlsToDetect.Count > 0)
				{
					this.SafeInvokeCallback(() => {
						if (MessageBoxForm.Show(this.FindForm(), Lang.Get("if_url_to_detecting", false, false), App.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							urlsToDetect.ForEach((string s) => VDCMainForm.OpenUrlDetecting(s, true));
						}
					});
				}
			});
		}

	}
}
