/*
 * Handles user actions on the completed and trash download lists and on the tab's top toolbar.
 * Context-menu clicks, hotkeys and grid events select, rename, play, restore and remove the
 * VideoDownloader objects stored in each row's Tag. RowsAdded handlers fill cells from that Tag,
 * and CellFormatting turns raw size, date and duration values into text, showing "--" for missing
 * values. Renames and removals are followed by DownloadEnv.SaveStatus on the affected list.
 * LoadListsData hooks the ListChanged handlers before loading the saved lists, so loaded
 * downloading items also get grid rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.Infrastructure.Extension;
using Zenvitor.Infrastructure.SystemEx;
using Zenvitor.VideoDownloadCapture.Download;
using static Zenvitor.VideoDownloadCapture.Controls.DataGridViewEx;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    public partial class DownloadTabPage : MainTabPage
    {
        /// <summary>
        /// Replaces the current selection rather than extending it: only rows whose downloader has
        /// Failed status stay selected, and rows without a VideoDownloader tag are deselected.
        /// </summary>
        private void tsmiDlingSelFailed_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvDownloading.Rows)
            {
                var downloader = row.Tag as VideoDownloader;
                row.Selected = downloader != null && downloader.Status == DownloadStatus.Failed;
            }
        }

        /// <summary>
        /// Uses the same replace-the-selection rule, matching downloaders whose Status is Stopped,
        /// which this menu item treats as paused.
        /// </summary>
        private void tsmiDlingSelPaused_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvDownloading.Rows)
            {
                var downloader = row.Tag as VideoDownloader;
                row.Selected = downloader != null && downloader.Status == DownloadStatus.Stopped;
            }
        }

        /// <summary>
        /// Selects the rows whose downloader reports InDownloadingProgress and deselects every
        /// other row, including rows that have no downloader tag.
        /// </summary>
        private void tsmiDlingSel_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvDownloading.Rows)
            {
                var downloader = row.Tag as VideoDownloader;
                row.Selected = downloader != null && downloader.InDownloadingProgress;
            }
        }

        #region completed list

        /// <summary>
        /// Applies text edited in a completed-list cell to the file on disk. A null cell value puts
        /// the current name back. Otherwise the text is cleaned, the extension is added, and
        /// DownloadIO.RenameFile is tried. On success the completed list is saved and the cell is
        /// refreshed from the downloader. On failure the cell reverts, and a message box appears
        /// only when the target name already exists.
        /// </summary>
        private void RenameCompletedDgvDownloader(VideoDownloader downloader, DataGridViewCell cell)
        {
            if (downloader == null || cell == null)
                return;
            var originalName = downloader.FileName;
            if (cell.Value == null)
            {
                cell.Value = originalName;
            }
            else
            {
                var value = FileNameHelper.RemoveErrorChars(cell.Value.ToString());

                log.InfoFormat("Renaming file, file name: {0}, new title: {1}.", downloader.FileName, value);

                // For example, cleaned text "clip" with FileExt "mp4" gives "clip.mp4", while an
                // empty FileExt leaves just "clip".
                var newFileName = downloader.FileExt == "" ? value : string.Format("{0}.{1}", value, downloader.FileExt);

                bool fileExist = false;
                // fileExist is set through ref, so the caller can tell a name clash apart from
                // other failures; other failures are only logged.
                if (DownloadIO.RenameFile(downloader, newFileName, ref fileExist))
                {
                    // The list is saved only after a successful rename, so the stored state
                    // matches the disk.
                    DownloadEnv.SaveStatus(completedVideos, DownloadEnv.ListType.Completed);
                    cell.ToolTipText = downloader.OutFile;
                    // The cell shows downloader.FileName rather than the typed text, so it
                    // displays whatever name the rename actually stored.
                    cell.Value = downloader.FileName;
                    log.InfoFormat("File renamed to {0}.", downloader.FileName);
                }
                else
                {
                    if (fileExist)
                    {
                        var dir = Path.GetDirectoryName(downloader.OutFile);
                        MessageBoxForm.Show(string.Format("{0}\n{1}", Lang.Get("rec_record_FileNameExist"),
                                        Path.Combine(dir, newFileName)), Lang.Get("error"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }

                    // Reverts to the name captured before the rename attempt, not to the text the
                    // user typed.
                    cell.Value = originalName;

                    log.Info("Renaming failed.");
                }
            }
        }

        /// <summary>
        /// Turns raw values in column 2 (size), column 3 (creation date) and column 4 (duration)
        /// into display text. Other columns, and header cells with negative indices, keep the
        /// grid's default formatting because they return before FormattingApplied is set.
        /// </summary>
        private void dgvCompleted_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            switch (e.ColumnIndex)
            {
                case 2:
                    // The as long? cast gives null for a null or non-long value. Null becomes -1
                    // and shows "--", and any negative size also shows "--".
                    var nullableSize = e.Value as long?;
                    var size = nullableSize.HasValue ? nullableSize.GetValueOrDefault() : -1L;
                    e.Value = size < 0L ? "--" : size.ToFileSizeFormat();
                    break;
                case 3:
                    var nullableDate = e.Value as DateTime?;
                    // DateTime.MinValue serves as the missing-date marker, so a null or non-date
                    // value shows "--".
                    var dateTime = nullableDate.HasValue ? nullableDate.GetValueOrDefault() : DateTime.MinValue;
                    e.Value = dateTime == DateTime.MinValue ? "--" : dateTime.ToShortDateString();
                    break;
                case 4:
                    var nullableDuration = e.Value as long?;
                    var duration = nullableDuration.HasValue ? nullableDuration.GetValueOrDefault() : -1L;
                    // Null or negative durations show "--"; any other value goes to
                    // TimeHelper.SecondToFormattedTime.
                    e.Value = duration < 0L ? "--" : TimeHelper.SecondToFormattedTime(duration);
                    break;
                default:
                    return;
            }

            // Setting FormattingApplied marks the text as final so the grid does no further
            // conversion of e.Value.
            e.FormattingApplied = true;
        }

        /// <summary>
        /// Ignores clicks on headers and out-of-range rows, then plays the downloader of the
        /// double-clicked row.
        /// </summary>
        private void dgvCompleted_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.RowIndex >= dgvCompleted.RowCount)
                return;
            // Passes the clicked row's downloader explicitly, whereas the Play menu item passes
            // null.
            PlayDataListItem(dgvCompleted, dgvCompleted.Rows[e.RowIndex].Tag as VideoDownloader);
        }

        /// <summary>
        /// For each added row, fills the cells from its tagged downloader. Column 1 holds the name
        /// with the output path as tooltip, then size, create time, duration and source follow. A
        /// PropertyChanged subscription keeps OutFile, FileName, Size and Duration current
        /// afterwards. Rows with no downloader tag stay blank.
        /// </summary>
        private void dgvCompleted_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (var index = 0; index < e.RowCount; ++index)
            {
                var rowIndex = e.RowIndex + index;
                // Indices outside the current row range are skipped, so e.RowIndex + index never
                // reads past the grid.
                if (rowIndex >= 0 && rowIndex < dgvCompleted.RowCount)
                {
                    var row = dgvCompleted.Rows[rowIndex];
                    var downloader = row.Tag as VideoDownloader;
                    if (!(downloader == null))
                    {
                        row.Cells[1].Value = downloader.FileName;
                        row.Cells[1].ToolTipText = downloader.OutFile;
                        row.Cells[2].Value = downloader.Size;
                        row.Cells[3].Value = downloader.CreateTime;
                        row.Cells[4].Value = downloader.Duration;
                        row.Cells[5].Value = downloader.Source;
                        // The handler captures this specific row, so later changes land in the
                        // same row object. CreateTime and Source are not refreshed after the row
                        // is filled.
                        downloader.PropertyChanged += delegate(object source, PropertyChangedEventArgs args)
                        {
                            if (args.PropertyName == "OutFile")
                            {
                                row.Cells[1].ToolTipText = downloader.OutFile;
                            }
                            else if (args.PropertyName == "FileName")
                            {
                                row.Cells[1].Value = downloader.FileName;
                            }
                            else if (args.PropertyName == "Size")
                            {
                                row.Cells[2].Value = downloader.Size;
                            }
                            else if (args.PropertyName == "Duration")
                            {
                                row.Cells[4].Value = downloader.Duration;
                            }
                        };
                    }
                }
            }
            // The item count is updated once after the whole batch of added rows.
            UpdateItemsCount();
        }

        private void dgvCompleted_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            UpdateItemsCount();
        }

        /// <summary>
        /// Delete removes the selected rows, F2 renames, and Ctrl+A selects every row; other keys
        /// do nothing here.
        /// </summary>
        private void dgvCompleted_HotKeyEvent(object sender, HotKeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.Delete:
                    RemoveCompletedListSelectedItems(false);
                    break;
                case Keys.F2:
                    RenameSelectedItem(dgvCompleted);
                    break;
                case Keys.Control | Keys.A:
                    dgvCompleted.SelectAll();
                    break;
            }
        }

        /// <summary>
        /// Button states are refreshed on both show and hide. The grid is repainted only when it
        /// becomes visible.
        /// </summary>
        private void dgvCompleted_VisibleChanged(object sender, EventArgs e)
        {
            UpdateButtonStatus(false, false, true);
            if (!dgvCompleted.Visible)
                return;
            dgvCompleted.Invalidate();
        }

        private void dgvCompleted_SelectionChanged(object sender, EventArgs e)
        {
            UpdateButtonStatus(false, false, true);
        }

        private void tsmiCmptedPlay_Click(object sender, EventArgs e)
        {
            PlayDataListItem(dgvCompleted, null);
        }

        private void tsmiCmptedOpenFolder_Click(object sender, EventArgs e)
        {
            OpenFolderSeletedItem(dgvCompleted, completedVideos);
        }

        private void tsmiCmptedRemoveSel_Click(object sender, EventArgs e)
        {
            RemoveCompletedListSelectedItems(false);
        }

        private void tsmiCmptedClear_Click(object sender, EventArgs e)
        {
            RemoveCompletedListSelectedItems(true);
        }

        private void tsmiCmptedRename_Click(object sender, EventArgs e)
        {
            RenameSelectedItem(dgvCompleted);
        }

        /// <summary>
        /// Shows the log of the first selected row only, as a modal dialog owned by the containing
        /// form; the using block disposes the form after it closes.
        /// </summary>
        private void tsmiCmptedLog_Click(object sender, EventArgs e)
        {
            if (dgvCompleted.SelectedRows.Count <= 0)
                return;
            var downloader = dgvCompleted.SelectedRows[0].Tag as VideoDownloader;
            if (downloader == null)
                return;
            using (var downloadLogForm = new DownloadLogForm())
            {
                downloadLogForm.Text = downloader.FileName;
                downloadLogForm.Downloader = downloader;
                downloadLogForm.ShowDialog(FindForm());
            }
        }

        /// <summary>
        /// Sends the OutFile paths of the selected downloaders to the main form's convert list; an
        /// empty selection sends an empty array.
        /// </summary>
        private void tsmiCmptedConvert_Click(object sender, EventArgs e)
        {
            var outFiles = GetSelectedDownloadersOfList(dgvCompleted).Select(downloader => downloader.OutFile).ToArray();

            VDCMainForm.Instance.AddFilesToConvert(outFiles);
        }

        private void tsmiCmptedMobile_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.PhoneManagerHome);
        }

        /// <summary>
        /// With no selection the iTunes form opens with a null file list; otherwise it gets the
        /// OutFile path of each selected downloader.
        /// </summary>
        private void tsmiCmptediTunes_Click(object sender, EventArgs e)
        {
            var selectedDownloaders = GetSelectedDownloadersOfList(dgvCompleted);

            if (selectedDownloaders.Length == 0)
            {
                iTunesForm.ShowForm(FindForm(), null);
                return;
            }

            var filesToAdd = new List<string>();
            selectedDownloaders.ForEach(delegate(VideoDownloader downloader) { filesToAdd.Add(downloader.OutFile); });
            iTunesForm.ShowForm(FindForm(), filesToAdd);
        }

        /// <summary>
        /// The chained assignments copy one value, so Remove, Log, Rename, Open Folder and Play are
        /// all enabled exactly when at least one row is selected. Clear only requires that the grid
        /// has any rows.
        /// </summary>
        private void completedListMenu_Opening(object sender, CancelEventArgs e)
        {
            var playItem = tsmiCmptedPlay;
            var openFolderItem = tsmiCmptedOpenFolder;
            var renameItem = tsmiCmptedRename;
            bool hasSelection;
            tsmiCmptedRemoveSel.Enabled = hasSelection = tsmiCmptedLog.Enabled = dgvCompleted.SelectedRows.Count > 0;
            var renameEnabled = hasSelection;
            renameItem.Enabled = renameEnabled;
            var openFolderEnabled = renameEnabled;
            openFolderItem.Enabled = openFolderEnabled;
            var playEnabled = openFolderEnabled;
            playItem.Enabled = playEnabled;
            tsmiCmptedClear.Enabled = dgvCompleted.RowCount > 0;
        }

        /// <summary>
        /// With selectAllFirst true this clears the whole completed list. Any exception from the
        /// removal is swallowed, so the list is still saved afterwards.
        /// </summary>
        private void RemoveCompletedListSelectedItems(bool selectAllFirst)
        {
            if (selectAllFirst)
                dgvCompleted.SelectAll();
            try
            {
                RemoveSelectedDownloadersOfList(dgvCompleted, completedVideos, false, false, true);
            }
            catch
            {
            }
            DownloadEnv.SaveStatus(completedVideos, DownloadEnv.ListType.Completed);
        }

        #endregion

        #region trash list

        /// <summary>
        /// Same double-click behaviour as the completed list, applied to trash rows.
        /// </summary>
        private void dgvTrash_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.RowIndex >= dgvTrash.RowCount)
                return;
            PlayDataListItem(dgvTrash, dgvTrash.Rows[e.RowIndex].Tag as VideoDownloader);
        }

        /// <summary>
        /// Trash rows use a different layout from completed rows: column 4 holds Source and there
        /// is no duration column. No PropertyChanged subscription is made, so the cells keep the
        /// values read when the row was added, and the item count is not updated here.
        /// </summary>
        private void dgvTrash_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (var index = 0; index < e.RowCount; ++index)
            {
                var rowIndex = e.RowIndex + index;
                if (rowIndex >= 0 && rowIndex < dgvTrash.RowCount)
                {
                    var row = dgvTrash.Rows[rowIndex];
                    var downloader = row.Tag as VideoDownloader;
                    if (!(downloader == null))
                    {
                        row.Cells[1].Value = downloader.FileName;
                        row.Cells[1].ToolTipText = downloader.OutFile;
                        row.Cells[2].Value = downloader.Size;
                        row.Cells[3].Value = downloader.CreateTime;
                        row.Cells[4].Value = downloader.Source;
                    }
                }
            }
        }

        /// <summary>
        /// Only size and date are formatted; column 4 holds the source text and keeps the default
        /// formatting.
        /// </summary>
        private void dgvTrash_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            switch (e.ColumnIndex)
            {
                case 2:
                    var nullableSize = e.Value as long?;
                    var size = nullableSize.HasValue ? nullableSize.GetValueOrDefault() : -1L;
                    e.Value = size < 0L ? "--" : size.ToFileSizeFormat();
                    break;
                case 3:
                    var nullableDate = e.Value as DateTime?;
                    var dateTime = nullableDate.HasValue ? nullableDate.GetValueOrDefault() : DateTime.MinValue;
                    e.Value = dateTime == DateTime.MinValue ? "--" : dateTime.ToShortDateString();
                    break;
                default:
                    return;
            }
            e.FormattingApplied = true;
        }

        /// <summary>
        /// Trash supports Delete, which prompts first, and Ctrl+A; there is no F2 rename for trash
        /// rows.
        /// </summary>
        private void dgvTrash_HotKeyEvent(object sender, HotKeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.Delete:
                    RemoveTrashListSelectedItems(false);
                    break;
                case Keys.Control | Keys.A:
                    dgvTrash.SelectAll();
                    break;
            }
        }

        private void dgvTrash_VisibleChanged(object sender, EventArgs e)
        {
            UpdateButtonStatus(false, false, true);
            if (!dgvTrash.Visible)
                return;
            dgvTrash.Invalidate();
        }

        private void dgvTrash_SelectionChanged(object sender, EventArgs e)
        {
            UpdateButtonStatus(false, false, true);
        }

        /// <summary>
        /// Takes the selected items out of trash and adds each one to completedVideos if its Status
        /// is Done, or to downloadingVideos otherwise; the status itself is left unchanged. A null
        /// or empty result does nothing.
        /// </summary>
        private void tsmiTrashRestore_Click(object sender, EventArgs e)
        {
            var restoredDownloaders = RemoveSelectedDownloadersOfList(dgvTrash, trashVideos, false, false, false);
            if (restoredDownloaders == null || restoredDownloaders.Length == 0)
                return;
            restoredDownloaders.ForEach(
                delegate(VideoDownloader downloader)
                {
                    AddDownloaderToDownlist(downloader,
                        downloader.Status == DownloadStatus.Done ? completedVideos : downloadingVideos);
                });
        }

        /// <summary>
        /// Returns without a prompt when nothing is selected. After confirmation, the selected
        /// items move to the downloading list, and only then is each Status reset to None. The
        /// reset runs in parallel across the items.
        /// </summary>
        private void tsmiTrashRestart_Click(object sender, EventArgs e)
        {
            if (GetSelectedDownloadersOfList(dgvTrash).Length == 0)
                return;
            if (MessageBoxForm.Show(FindForm(), Lang.Get("task_restart_tip"), "", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var restartedDownloaders = RemoveSelectedDownloadersOfList(dgvTrash, trashVideos, false, false, false);
                restartedDownloaders.ForEach(delegate(VideoDownloader downloader) { AddDownloaderToDownlist(downloader, downloadingVideos); });
                restartedDownloaders.AsParallel().ForAll(delegate(VideoDownloader downloader)
                {
                    downloader.Status = DownloadStatus.None;
                });
            }
        }

        private void tsmiTrashRemoveSel_Click(object sender, EventArgs e)
        {
            RemoveTrashListSelectedItems(false);
        }

        private void tsmiTrashClear_Click(object sender, EventArgs e)
        {
            RemoveTrashListSelectedItems(true);
        }

        /// <summary>
        /// Restore and Remove Selected are enabled only when the selection is non-empty, and Clear
        /// only when trash has any rows.
        /// </summary>
        private void trashListMenu_Opening(object sender, CancelEventArgs e)
        {
            tsmiTrashClear.Enabled = dgvTrash.RowCount > 0;
            var selectedDownloaders = GetSelectedDownloadersOfList(dgvTrash);
            tsmiTrashRestore.Enabled = tsmiTrashRemoveSel.Enabled = selectedDownloaders != null && selectedDownloaders.Length != 0;
        }

        /// <summary>
        /// The prompt comes first, so cancelling leaves trash untouched; for Clear, cancelling
        /// means rows are not even selected. deleteTemFile starts as true and PromptDeletingItems
        /// can change it through ref before it is passed on. Trash is saved even if the removal
        /// threw.
        /// </summary>
        private void RemoveTrashListSelectedItems(bool selectAllFirst)
        {
            var deleteTemFile = true;
            if (!PromptDeletingItems(ref deleteTemFile))
                return;
            if (selectAllFirst)
                dgvTrash.SelectAll();
            try
            {
                RemoveSelectedDownloadersOfList(dgvTrash, trashVideos, true, deleteTemFile, false);
            }
            catch
            {
            }
            DownloadEnv.SaveStatus(trashVideos, DownloadEnv.ListType.Trash);
        }

        #endregion

        #region top panel

        /// <summary>
        /// Draws a one-pixel bottom border and a vertical separator 348 DPI-scaled units from the
        /// left, inset by 18 scaled units at the top and bottom.
        /// </summary>
        private void pnlTop_Paint(object sender, PaintEventArgs e)
        {
            // Height - 1 keeps the line on the panel's last visible pixel row.
            using (var pen = new Pen(Color.FromArgb(214, 221, 229)))
                e.Graphics.DrawLine(pen, 0, pnlTop.Height - 1, pnlTop.Width, pnlTop.Height - 1);
            using (var pen = new Pen(Color.FromArgb(214, 221, 229), DpiHelper.GetScaledValue(1f, ScaleXY.X)))
            {
                var separatorX = DpiHelper.GetScaledValue(348, ScaleXY.X);
                var separatorInset = DpiHelper.GetScaledValue(18, ScaleXY.Y);
                e.Graphics.DrawLine(pen, separatorX, separatorInset, separatorX,
                    pnlTop.Height - 1 - separatorInset);
            }
        }

        /// <summary>
        /// Draws a right-edge border on the left panel, using the last visible pixel column.
        /// </summary>
        private void pnlLeft_Paint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(Color.FromArgb(214, 221, 229)))
                e.Graphics.DrawLine(pen, pnlLeft.Width - 1, 0, pnlLeft.Width - 1, pnlLeft.Height);
        }

        /// <summary>
        /// After the trial check, reads the clipboard and passes the text through Changed_Url
        /// before validating it. An empty or invalid URL asks the user to copy one, and a URL
        /// already in the downloading list shows a duplicate message. Otherwise the URL is queued
        /// and the Downloading tab is shown.
        /// </summary>
        private void btnPasteDownload_RegionClick(object sender, EventArgs e)
        {
            if (!WarnTrialBeforeDownload())
                return;
            var url = ClipboardHelper.GetString();

            // The changed URL is used for both the validity check and the duplicate check.
            url = Changed_Url(url);

            if (string.IsNullOrEmpty(url) || !UrlHelper.IsValidUrl(url))
            {
                MessageBoxForm.Show(FindForm(), Lang.Get("copy_url_to_download"), "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
            else if (UrlInDownloadingList(url))
            {
                MessageBoxForm.Show(FindForm(), Lang.Get("duplicate_download"), "", MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
            }
            else
            {
                InterAddUrlToDownload(null, url, true, false, true, null);
                ShowTab(DownTabIndex.Downloading);
            }
        }

        /// <summary>
        /// Takes the dialog's content only when it closes with OK. Empty content or a cancelled
        /// dialog stops here, and a trial warning may show again before the URLs are added.
        /// </summary>
        private void btnBatch_Click(object sender, EventArgs e)
        {
            if (!WarnTrialBeforeDownload())
                return;
            var content = "";
            using (var batchUrlForm = new BatchUrlForm())
            {
                if (batchUrlForm.ShowDialog(FindForm()) == DialogResult.OK)
                    content = batchUrlForm.Content;
            }
            if (string.IsNullOrEmpty(content))
                return;
            if (RegisterMgr.HasTrialLimited)
                RegisterMgr.WarnTrial(FindForm());
            AddBatchUrlsToDownload(content);
            ShowTab(DownTabIndex.Downloading);
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            StartDownloadingSelectedItem();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            StopDownloadingSelectedItem();
        }

        /// <summary>
        /// Deletes the selection only in the tab currently shown and only when that tab's grid is
        /// visible; any other tab value does nothing.
        /// </summary>
        private void btnDelSel_Click(object sender, EventArgs e)
        {
            if (showingTab == DownTabIndex.Downloading)
            {
                if (!dgvDownloading.Visible)
                    return;
                RemoveDownloadingListSelectedItems(false);
            }
            else if (showingTab == DownTabIndex.Completed)
            {
                if (!dgvCompleted.Visible)
                    return;
                RemoveCompletedListSelectedItems(false);
            }
            else
            {
                if (showingTab != DownTabIndex.Trash || !dgvTrash.Visible)
                    return;
                RemoveTrashListSelectedItems(false);
            }
        }

        /// <summary>
        /// Works on whichever grid and list belong to the tab currently shown.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            OpenFolderSeletedItem(ShowingDataGridView, ShowingList);
        }

        /// <summary>
        /// The enum is stored in the settings as its int value.
        /// </summary>
        private void tsmiDownTypeVideo_Click(object sender, EventArgs e)
        {
            AppSettings.DownloadOutputType = (int)DownloadOutputType.Video;
        }

        private void tsmiDownTypeAudio_Click(object sender, EventArgs e)
        {
            AppSettings.DownloadOutputType = (int)DownloadOutputType.Audio;
        }

        #endregion


        /// <summary>
        /// Hooks ListChanged before loading so that loaded downloading items get grid rows.
        /// loadingList stays true during the three loads, so downloadingVideos_ListChanged does not
        /// save after each loaded item. Loaded downloading items that are already Done then move to
        /// completed, and the downloading list is saved only if at least one moved. Finally the
        /// header check boxes of all three grids are refreshed.
        /// </summary>
        private void LoadListsData()
        {
            downloadingVideos.ListChanged += downloadingVideos_ListChanged;
            completedVideos.ListChanged += completedVideos_ListChanged;
            trashVideos.ListChanged += trashVideos_ListChanged;
            loadingList = true;
            DownloadEnv.LoadStatus(downloadingVideos, DownloadEnv.ListType.Downlading);
            DownloadEnv.LoadStatus(completedVideos, DownloadEnv.ListType.Completed);
            DownloadEnv.LoadStatus(trashVideos, DownloadEnv.ListType.Trash);
            loadingList = false;
            // Done items are gathered into doneList first, so the moves happen only after the walk
            // over downloadingVideos has finished.
            var doneList = new SortableBindingList<VideoDownloader>();
            downloadingVideos.ForEach(downloader =>
            {
                if (downloader != null && downloader.Status == DownloadStatus.Done)
                    AddDownloaderToDownlist(downloader, doneList);
            });
            if (doneList.Count > 0)
            {
                doneList.ForEach(delegate(VideoDownloader downloader)
                {
                    DownloadingItemToCompleted(downloader);
                });
                DownloadEnv.SaveStatus(downloadingVideos, DownloadEnv.ListType.Downlading);
            }
            dgvDownloading.UpdateHeaderCheckStatus();
            dgvCompleted.UpdateHeaderCheckStatus();
            dgvTrash.UpdateHeaderCheckStatus();
        }

        /// <summary>
        /// Keeps dgvDownloading in step with downloadingVideos through SafeInvokeCallback. An added
        /// item gets a 62-unit DPI-scaled row at the same index, tagged with its downloader and
        /// hooked to its PropertyChanged and Redirecting events. A deleted item removes the row at
        /// NewIndex. downloadManagerTimer starts on every add, even when the item is null.
        /// </summary>
        private void downloadingVideos_ListChanged(object sender, ListChangedEventArgs e)
            {
                if (e.ListChangedType == ListChangedType.ItemAdded)
                {
                    this.SafeInvokeCallback(() =>
                    {
                        var dataGridViewRow = new DataGridViewRow { Height = DpiHelper.GetScaledValue(62, ScaleXY.Y) };
                        var downloader = downloadingVideos[e.NewIndex];
                        if (downloader != null)
                        {
                            downloader.PropertyChanged += OnDownloaderPropertieChanged;
                            downloader.Redirecting += OnDownloaderRedirecting;
                            dataGridViewRow.Tag = downloader;
                            dgvDownloading.Rows.Insert(e.NewIndex, dataGridViewRow);
                            // The inserted row is deselected so a new item does not join the
                            // user's current selection.
                            dataGridViewRow.Selected = false;
                        }
                        downloadManagerTimer.Start();
                    });
                }
                else
                    if (e.ListChangedType == ListChangedType.ItemDeleted)
                        this.SafeInvokeCallback(() => dgvDownloading.Rows.RemoveAt(e.NewIndex));
                // Any change type triggers a save unless a load is running.
                if (!loadingList)
                    DownloadEnv.SaveStatus(downloadingVideos, DownloadEnv.ListType.Downlading);
            }


    }
}
