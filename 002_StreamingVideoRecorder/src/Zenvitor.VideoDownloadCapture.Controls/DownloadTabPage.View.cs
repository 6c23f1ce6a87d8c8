/*
 * Lets native download code fetch a URL into a file through a web client, sending the file size
 * and progress back through a callback. It also shows the download tab's prompts (detected, added,
 * delete, missing file) and ties each of the three tabs (downloading, completed, trash) to its
 * header and grid. LoadTabPages fills the tabs map that ShowTab and its own handlers walk, so it
 * must run before any tab is shown. UpdateButtonStatus reads which grid is visible and the status
 * of the selected downloaders to enable the toolbar buttons. LoadVisualStyles and UpdateLayout
 * apply fonts, images and DPI-scaled sizes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.Infrastructure.Extension;
using Zenvitor.Infrastructure.SystemEx;
using Zenvitor.VideoDownloadCapture.Download;
using Zenvitor.VideoDownloadCapture.Download.VideoSite;
using Zenvitor.VideoDownloadCapture.Save;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Task = System.Threading.Tasks.Task;
using static System.StringComparison;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    public partial class DownloadTabPage : MainTabPage
    {
        /// <summary>
        /// Reads three ANSI strings from native pointers: the URL, the destination path and the raw
        /// request text. Blocks the calling thread until the web client reports completion, passing
        /// size and progress to pReport along the way. Returns false at once for a blank URL or
        /// path or a URL that cannot be parsed; otherwise the result is only whether a file exists
        /// at the path afterwards.
        /// </summary>
        private bool OnLibDownloadGetFileUseWebClient(
            IntPtr pUrl,
            IntPtr pPath,
            IntPtr pReqest,
            [MarshalAs(UnmanagedType.FunctionPtr)]LibDownload.CallbackReportVideo pReport)
        {
            // A zero pointer yields a null string, so a missing URL or path fails the blank check
            // below, while a missing request just skips header parsing.
            var url = Marshal.PtrToStringAnsi(pUrl);
            var filePath = Marshal.PtrToStringAnsi(pPath);
            var request = Marshal.PtrToStringAnsi(pReqest);

            // ignore invalid parameters
            if (string.IsNullOrWhiteSpace(url) || string.IsNullOrWhiteSpace(filePath))
            {
                return false;
            }

            // Any exception from the Uri constructor or ForceCanonical leaves uri null, and the
            // method then returns false.
            Uri uri = null;
            try
            {
                uri = new Uri(url).ForceCanonical();
            }
            catch { }

            if (uri == null)
            {
                return false;
            }

            // auto create directory if the output directory not exist
            try
            {
                // Failures are swallowed, including a path with no directory part, for which
                // GetDirectoryName gives null; if the folder is still missing, the download cannot
                // write the file and File.Exists returns false.
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            }
            catch { }

            // These stay null unless the request text holds the matching header, so the client
            // gets null for any header that is absent.
            string userAgent = null;
            string cookie = null;
            string referer = null;
            if (!string.IsNullOrWhiteSpace(request))
            {
                try
                {
                    var headers = request.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries)
                        .Select(s => s.Trim())
                        .Where(s => s?.Contains(": ") == true)
                        .Where(s => char.IsLetter(s[0]) && !s.StartsWith("GET ", OrdinalIgnoreCase) && !s.StartsWith("POST ", OrdinalIgnoreCase))
                        .Select(s => s.Split(":".ToCharArray(), 2, StringSplitOptions.RemoveEmptyEntries).Select(part => part.Trim()).ToArray())
                        .Where(strings => strings?.Length == 2)
                        .ToDictionary(strings => strings[0], strings => strings[1]);

                    // Dictionary lookups use the default case-sensitive comparer, so only the
                    // exact spellings "User-Agent", "Cookie" and "Referer" are picked up.
                    userAgent = headers.ContainsKey("User-Agent") ? headers["User-Agent"] : null;
                    cookie = headers.ContainsKey("Cookie") ? headers["Cookie"] : null;
                    referer = headers.ContainsKey("Referer") ? headers["Referer"] : null;
                }
                catch { }
            }

            // Signalled by DownloadFileCompleted; the Wait below has no timeout, so this method
            // returns only after the client raises that event or DownloadFileAsync throws.
            ManualResetEventSlim completeEvent = new ManualResetEventSlim();
            try
            {
                using (var webClient = new XWebClient { UserAgent = userAgent, Cookies = cookie, Referer = referer })
                {
                    // fileSize is in MiB, and one report object is changed and sent again on every
                    // callback, not rebuilt each time.
                    var fileSize = 0.0;
                    var report = new LibDownload.VideoDownloadStatus
                    {
                        Url = url,
                        Status = LibDownload.VideoDownloadStatus.DownloadStatus.Downloading,
                        Size = fileSize,
                        Progress = 0
                    };

                    // Sends a first report with progress 0 as soon as response headers arrive.
                    // Example: Content-Length 5242880 gives 5242880 / 1024 / 1024 = 5.0 MiB. A
                    // missing or non-numeric header sends nothing.
                    webClient.GotResponseUri += (sender, args) =>
                    {
                        if (long.TryParse((sender as WebClient)?.ResponseHeaders?["Content-Length"], NumberStyles.Any, CultureInfo.InvariantCulture, out var fileLength))
                        {
                            fileSize = fileLength / 1024.0 / 1024.0;
                            report.Size = fileSize;
                            pReport?.Invoke(report);
                        }
                    };

                    // Overwrites the size from the running total on each progress event. Example:
                    // 2621440 of 5242880 bytes reports Size 5.0 and Progress 50.
                    webClient.DownloadProgressChanged += (sender, args) =>
                    {
                        fileSize = args.TotalBytesToReceive / 1024.0 / 1024.0;
                        report.Size = fileSize;
                        report.Progress = args.ProgressPercentage;
                        pReport?.Invoke(report);
                    };
                    // WebClient raises this on success, error and cancellation alike; the error is
                    // not inspected here, since the result is decided by File.Exists.
                    webClient.DownloadFileCompleted += (sender, args) =>
                    {
                        completeEvent.Set();
                    };

                    // DownloadFileAsync returns at once, so the Wait turns the call into a
                    // synchronous one; if it throws before starting, the catch skips the Wait.
                    webClient.DownloadFileAsync(uri, filePath);
                    completeEvent.Wait();
                }
            }
            catch { }

            // A file already at the path before the call also counts as success.
            return File.Exists(filePath);
        }

        /// <summary>
        /// Only a change to DownloadOutputType restyles the download-type button; other setting
        /// changes are ignored here.
        /// </summary>
        private void OnAppSettingsChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(AppSettings.DownloadOutputType))
            {
                UpdateDownTypeButtonStyles();
            }
        }

        /// <summary>
        /// Builds and shows the prompt inside the callback passed to SafeBeginInvokeCallback, not
        /// directly on the caller's stack.
        /// </summary>
        private void PromptDownloadingDetected(string url)
        {
            ControlExtensions.SafeBeginInvokeCallback(this, () =>
            {
                var prompt = new DetectedPromptForm() { UrlText = url };
                var workingArea = Screen.GetWorkingArea(this);
                var paddingX = DpiHelper.GetScaledValue(8, ScaleXY.X);
                // Puts the prompt at the bottom-right of the working area of the screen holding
                // this control, inset by the scaled 8 px on both axes. Example: a 1920x1040
                // working area, a 400x150 form and a scale of 1 give (1512, 882).
                prompt.Location = new Point(workingArea.Right - prompt.Width - paddingX, workingArea.Bottom - prompt.Height - paddingX);
                prompt.Show();
                prompt.BringToFront();
            });
        }

        /// <summary>
        /// The message box writes its check box state into noPrompt by reference; ticking it sets
        /// DownloadPromptOnAdded to false.
        /// </summary>
        private void PromptUrlAddedToDownload(string url)
        {
            var noPrompt = false;
            MessageBoxForm.Show(FindForm(), Lang.Get("added_to_download_tip"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, ref noPrompt, "");
            AppSettings.DownloadPromptOnAdded = !noPrompt;
        }

        /// <summary>
        /// Returns true without asking when DownloadConfirmOnDelete is off, leaving deleteFile as
        /// the caller passed it. Otherwise only a Yes answer returns true, and the dialog's check
        /// box updates deleteFile by reference.
        /// </summary>
        private bool PromptDeletingItems(ref bool deleteFile)
        {
            if (!AppSettings.DownloadConfirmOnDelete || MessageBoxForm.Show(FindForm(), Lang.Get("download_confirm_delete"), Lang.Get("confirm"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, ref deleteFile,
                    Lang.Get("download_check_delete_file")) == DialogResult.Yes)
            {
                return true;
            }

            return false;
        }

        private void PromptFileNotExist(string filePath)
        {
            // A null or empty path shows no message at all.
            if (!string.IsNullOrEmpty(filePath))
            {
                MessageBoxForm.Show(FindForm(), $"{Lang.Get("rec_record_FileNotFound")}\n{filePath}", Lang.Get("error"),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Registers the three tab header/grid pairs, then attaches per-tab handlers; each call
        /// adds the entries and handlers again, so it is meant to run once.
        /// </summary>
        private void LoadTabPages()
        {
            tabs.Add(DownTabIndex.Downloading, new TabCtrls
            {
                Header = tabDownloading,
                DataGridView = dgvDownloading
            });
            tabs.Add(DownTabIndex.Completed, new TabCtrls
            {
                Header = tabCompleted,
                DataGridView = dgvCompleted
            });
            tabs.Add(DownTabIndex.Trash, new TabCtrls
            {
                Header = tabTrash,
                DataGridView = dgvTrash
            });

            foreach (var item in tabs)
            {
                // Each lambda captures its own loop item, so clicking a header shows that header's
                // tab.
                item.Value.Header.BeSelected += (c, e) =>
                {
                    ShowTab(item.Key);
                };
                // All three grids share one selection handler, which works on whichever grid
                // raised the event.
                item.Value.DataGridView.SelectionChanged += OnDataGridViewSelectionChanged;

                // update DataGridView
                pnlRight.ClientSizeChanged += (c, e) =>
                {
                    // One ClientSizeChanged handler is added per tab, so every grid, visible or
                    // not, keeps filling pnlRight's client area.
                    item.Value.DataGridView.Bounds = pnlRight.ClientRectangle;
                };
            }
        }

        // 高亮显示选择的行
        private void OnDataGridViewSelectionChanged(object sender, EventArgs e)
        {
            // Copies each row's Selected state into the status cell of the first column: "1" when
            // selected, "" otherwise. Every row is rewritten on each selection change, and rows
            // whose first cell is another cell type are left alone.
            if (sender is DataGridView dataGridView)
            {
                foreach (DataGridViewRow dataGridViewRow in dataGridView.Rows)
                {
                    if (dataGridViewRow.Cells.Count > 0)
                    {
                        if (dataGridViewRow.Cells[0] is DataGridViewSelectStatusCell selectStatusCell)
                        {
                            selectStatusCell.Value = dataGridViewRow.Selected ? "1" : "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the chosen tab's header as selected with its grid visible, hides the others and
        /// records the choice in showingTab; a key missing from tabs leaves every tab hidden.
        /// </summary>
        private void ShowTab(DownTabIndex tabIndexToShow)
        {
            foreach (var item in tabs)
            {
                if (item.Key == tabIndexToShow)
                {
                    // SuspendBeSelected is raised only while IsSelected is set from code and
                    // lowered again before focus moves to the grid.
                    item.Value.Header.SuspendBeSelected = true;
                    item.Value.Header.IsSelected = item.Value.DataGridView.Visible = true;
                    item.Value.Header.SuspendBeSelected = false;
                    item.Value.DataGridView.Focus();
                }
                else
                {
                    item.Value.Header.IsSelected = item.Value.DataGridView.Visible = false;
                }
            }

            showingTab = tabIndexToShow;
        }

        /// <summary>
        /// Each flag chooses whether that button is recomputed; buttons whose flag is false keep
        /// their current Enabled state.
        /// </summary>
        private void UpdateButtonStatus(bool startBtn, bool stopBtn, bool delBtn)
        {
            if (startBtn)
            {
                // Start and stop are only ever enabled while the downloading grid is visible, so
                // switching to another tab disables them when they are recomputed.
                btnStart.Enabled = dgvDownloading.Visible && HasDownloadingItemStartable();
            }

            if (stopBtn)
            {
                btnStop.Enabled = dgvDownloading.Visible && HasDownloadingItemStopable();
            }

            if (delBtn)
            {
                // Grids are checked in order downloading, completed, trash; if none is visible,
                // btnDelSel is left unchanged.
                if (dgvDownloading.Visible)
                {
                    btnDelSel.Enabled = dgvDownloading.SelectedRows.Count > 0;
                }
                else if (dgvCompleted.Visible)
                {
                    btnDelSel.Enabled = dgvCompleted.SelectedRows.Count > 0;
                }
                else if (dgvTrash.Visible)
                {
                    btnDelSel.Enabled = dgvTrash.SelectedRows.Count > 0;
                }
            }
        }

        /// <summary>
        /// True when any selected downloader is stopped, paused, failed or has no status, or is
        /// Done but its output file is missing or has zero length, so a finished item with no
        /// usable file can be started again. An empty selection gives false.
        /// </summary>
        private bool HasDownloadingItemStartable()
        {
            return GetSelectedDownloadersOfList(dgvDownloading).Any(downloader =>
                downloader.Status == DownloadStatus.Stopped ||
                downloader.Status == DownloadStatus.Paused ||
                downloader.Status == DownloadStatus.Failed ||
                downloader.Status == DownloadStatus.None ||
                (downloader.Status == DownloadStatus.Done &&
                 (!File.Exists(downloader.OutFile) || !(new FileInfo(downloader.OutFile).Length > 0))));
        }

        /// <summary>
        /// True only for the five in-progress statuses listed; paused, stopped, failed, done and
        /// no-status items are not stoppable.
        /// </summary>
        private bool HasDownloadingItemStopable()
        {
            return GetSelectedDownloadersOfList(dgvDownloading).Any(downloader =>
                downloader.Status == DownloadStatus.Initializing ||
                downloader.Status == DownloadStatus.Initialized ||
                downloader.Status == DownloadStatus.Redirecting ||
                downloader.Status == DownloadStatus.Downloading ||
                downloader.Status == DownloadStatus.Starting);
        }

        /// <summary>
        /// Only the completed tab's title shows a count: 3 rows give the localized "completed" text
        /// followed by " (3)", and 0 rows give the bare text.
        /// </summary>
        private void UpdateItemsCount()
        {
            var completedCount = dgvCompleted.RowCount;
            if (completedCount > 0)
            {
                tabCompleted.Title = $"{Lang.Get("completed")} ({completedCount})";
            }
            else
            {
                tabCompleted.Title = Lang.Get("completed");
            }
        }

        private void AddDownloaderToDownlist(VideoDownloader downloader, SortableBindingList<VideoDownloader> list)
        {
            // A null downloader or list is ignored without error.
            if (downloader != null && list != null)
            {
                // The list change runs through SafeInvokeCallback on this control, not directly on
                // the caller's thread.
                this.SafeInvokeCallback(() =>
                {
                    // With invertAddToList set, new items go to index 0 so the newest appears
                    // first; otherwise they are appended.
                    if (invertAddToList)
                    {
                        list.Insert(0, downloader);
                    }
                    else
                    {
                        list.Add(downloader);
                    }
                });
            }
        }

        /// <summary>
        /// Returns true with no warning when the trial is not limited. A limited trial shows the
        /// warning on every call, then allows the download only while fewer than
        /// DownloadingCocurrency videos are downloading; for example, with a limit of 2 and 2
        /// running, it returns false.
        /// </summary>
        private bool WarnTrialBeforeDownload()
        {
            if (!RegisterMgr.HasTrialLimited)
            {
                return true;
            }

            RegisterMgr.WarnTrial(FindForm());
            return downloadingVideos.Count < DownloadingCocurrency;
        }

        private void LoadVisualStyles()
        {
            // Sets one background color on all three grids and one shared ContentMenuRender on all
            // five menus through chained assignment.
            this.Font = Fonts.Font12;

            dgvTrash.BackgroundColor = 
            dgvCompleted.BackgroundColor = 
            dgvDownloading.BackgroundColor = Color.FromArgb(249, 249, 249);

            downloadingListMenu.Renderer = 
                completedListMenu.Renderer = 
                    trashListMenu.Renderer = 
                        downTypeMenu.Renderer = 
                            downloadingDropDownMenu.Renderer = new ContentMenuRender();

            // ContextMenuStrip settings
            downTypeMenu.ImageScalingSize = DpiHelper.GetScaledSize(24, 24);

            foreach (var menu in new[] { downloadingListMenu, completedListMenu, trashListMenu, downloadingDropDownMenu })
            {
                menu.ImageScalingSize = DpiHelper.GetScaledSize(26, 26);

                // reset the font
                foreach (var item in menu.Items)
                {
                    // Only ToolStripMenuItem entries get the font; separators and other item types
                    // are skipped.
                    if (item is ToolStripMenuItem menuItem)
                    {
                        menuItem.Font = Fonts.Font12;
                    }
                }
            }

            // tab page buttons
            tabDownloading.SetImages(ResMgr.Table.DownloadDownloadingNormal, ResMgr.Table.DownloadDownloadingHover, ResMgr.Table.DownloadDownloadingSelected);
            tabCompleted.SetImages(ResMgr.Table.DownloadCompletedNormal, ResMgr.Table.DownloadCompletedHover, ResMgr.Table.DownloadCompletedSelected);
            tabTrash.SetImages(ResMgr.Table.DownloadTrashNormal, ResMgr.Table.DownloadTrashHover, ResMgr.Table.DownloadTrashSelected);

            // main page buttons
            btnPasteDownload.HPadding = DpiHelper.GetScaledValue(20, ScaleXY.X);
            btnPasteDownload.ImageSize = DpiHelper.GetScaledSize(18, 18);
            btnPasteDownload.SetImages(ResMgr.Table.PasteDownlad, ResMgr.Table.PasteDownlad, ResMgr.Table.PasteDownlad);
            btnBatch.SetImages(ResMgr.Table.DownloadBatchBtnNormal, ResMgr.Table.DownloadBatchBtnHover, ResMgr.Table.DownloadBatchBtnDown);
            btnStart.SetImages(ResMgr.Table.DownloadStartBtnNormal, ResMgr.Table.DownloadStartBtnHover, ResMgr.Table.DownloadStartBtnDown);
            btnStop.SetImages(ResMgr.Table.DownloadStopBtnNormal, ResMgr.Table.DownloadStopBtnHover, ResMgr.Table.DownloadStopBtnDown);
            btnDelSel.SetImages(ResMgr.Table.DownloadDeleteBtnNormal, ResMgr.Table.DownloadDeleteBtnHover, ResMgr.Table.DownloadDeleteBtnDown);
            btnOpenFolder.SetImages(ResMgr.Table.DownloadOpenFolderBtnNormal, ResMgr.Table.DownloadOpenFolderBtnHover, ResMgr.Table.DownloadOpenFolderBtnDown);

            // The download-type button's images depend on the current output type setting, so they
            // are set through the same method that OnAppSettingsChanged calls.
            UpdateDownTypeButtonStyles();

            // menu items
            tsmiDlingStart.SetImages(ResMgr.Table.DownloadMenuStartNormal, ResMgr.Table.DownloadMenuStartHover);
            tsmiDlingStop.SetImages(ResMgr.Table.DownloadMenuStopNormal, ResMgr.Table.DownloadMenuStopHover);
            tsmiDlingRename.SetImages(ResMgr.Table.DownloadMenuRenameNormal, ResMgr.Table.DownloadMenuRenameHover);
            tsmiDlingRemoveSel.SetImages(ResMgr.Table.DownloadMenuRemoveSelNormal, ResMgr.Table.DownloadMenuRemoveSelHover);
            tsmiDlingClear.SetImages(ResMgr.Table.DownloadMenuClearNormal, ResMgr.Table.DownloadMenuClearHover);
            tsmiDlingOpenFolder.SetImages(ResMgr.Table.DownloadMenuOpenFolderNormal, ResMgr.Table.DownloadMenuOpenFolderHover);

            tsmiDlingPlay.SetImages(ResMgr.Table.DownloadMenuPlayNormal, ResMgr.Table.DownloadMenuPlayHover);
            tsmiDlingShowLog.SetImages(ResMgr.Table.DownloadMenuLogNormal, ResMgr.Table.DownloadMenuLogHover);

            tsmiCmptedPlay.SetImages(ResMgr.Table.DownloadMenuPlayNormal, ResMgr.Table.DownloadMenuPlayHover);
            tsmiCmptedOpenFolder.SetImages(ResMgr.Table.DownloadMenuOpenFolderNormal, ResMgr.Table.DownloadMenuOpenFolderHover);
            tsmiCmptedRemoveSel.SetImages(ResMgr.Table.DownloadMenuRemoveSelNormal, ResMgr.Table.DownloadMenuRemoveSelHover);
            tsmiCmptedClear.SetImages(ResMgr.Table.DownloadMenuClearNormal, ResMgr.Table.DownloadMenuClearHover);
            tsmiCmptedRename.SetImages(ResMgr.Table.DownloadMenuRenameNormal, ResMgr.Table.DownloadMenuRenameHover);
            tsmiCmptedLog.SetImages(ResMgr.Table.DownloadMenuLogNormal, ResMgr.Table.DownloadMenuLogHover);
            tsmiCmptedAddTo.SetImages(ResMgr.Table.DownloadMenuAddToNormal, ResMgr.Table.DownloadMenuAddToHover);
            tsmiCmptedConvert.SetImages(ResMgr.Table.DownloadMenuConvertNormal, ResMgr.Table.DownloadMenuConvertHover);
            tsmiCmptedMobile.SetImages(ResMgr.Table.DownloadMenuMobileNormal, ResMgr.Table.DownloadMenuMobileHover);
            tsmiCmptediTunes.SetImages(ResMgr.Table.DownloadMenuiTunesNormal, ResMgr.Table.DownloadMenuiTunesHover);

            tsmiTrashRestore.SetImages(ResMgr.Table.DownloadMenuRestartNormal, ResMgr.Table.DownloadMenuRestartHover);
            tsmiTrashRemoveSel.SetImages(ResMgr.Table.DownloadMenuRemoveSelNormal, ResMgr.Table.DownloadMenuRemoveSelHover);
            tsmiTrashClear.SetImages(ResMgr.Table.DownloadMenuClearNormal, ResMgr.Table.DownloadMenuClearHover);

            tsmiDownTypeVideo.SetImages(ResMgr.Table.DownloadTypeVideoNormal, ResMgr.Table.DownloadTypeVideoHover);
            tsmiDownTypeAudio.SetImages(ResMgr.Table.DownloadTypeAudioNormal, ResMgr.Table.DownloadTypeAudioHover);
        }

        private void UpdateDownTypeButtonStyles()
        {
            // Any output type other than Audio, including unknown values, gets the video images.
            if (AppSettings.DownloadOutputType == (int)DownloadOutputType.Audio)
            {
                btnDownType.SetImages(ResMgr.Table.DownloadTypeAudioNormal, ResMgr.Table.DownloadTypeAudioHover, ResMgr.Table.DownloadTypeAudioDown);
            }
            else
            {
                btnDownType.SetImages(ResMgr.Table.DownloadTypeVideoNormal, ResMgr.Table.DownloadTypeVideoHover, ResMgr.Table.DownloadTypeVideoDown);
            }
        }

        /// <summary>
        /// 必须在DataGridView完全衔接好父Panel后执行才有效。
        /// </summary>
        private void UpdateLayout()
        {
            // Layout is suspended so the bounds, header heights, row heights and column widths
            // below apply as one batch before ResumeLayout.
            this.SuspendLayout();
            // adjust the size of every tab
            dgvCompleted.Bounds = dgvTrash.Bounds = dgvDownloading.Bounds = pnlRight.ClientRectangle;

            // adjust the size of columns
            dgvDownloading.ColumnHeadersHeight = dgvCompleted.ColumnHeadersHeight = dgvTrash.ColumnHeadersHeight = 
                DpiHelper.GetScaledValue(37, ScaleXY.Y);
            dgvDownloading.RowTemplate.Height = dgvCompleted.RowTemplate.Height = dgvTrash.RowTemplate.Height = 
                DpiHelper.GetScaledValue(62, ScaleXY.Y);

            // Widths are paired with columns by index and scaled for DPI; the loop stops at the
            // shorter array, so a column added without a width keeps its designer width.
            DataGridViewColumn[] dlingColumns = { colDownloadSel, colDownloadStatus, colDownloadProgress, colDownloadSpeed, colDownloadSize };
            int[] dlingColWidths = { 32, 88, 230, 136, 120 };

            for (var i = 0; i < dlingColWidths.Length && i < dlingColumns.Length; i++)
            {
                dlingColumns[i].Width = DpiHelper.GetScaledValue(dlingColWidths[i], ScaleXY.X);
            }

            // Completed and trash grids get only their fixed-width columns set here; their other
            // columns keep the designer widths.
            colCompletedDate.Width = colCompletedSize.Width = colCompletedDuration.Width = DpiHelper.GetScaledValue(136, ScaleXY.X);
            colCompletedSel.Width = colTrashSel.Width = DpiHelper.GetScaledValue(32, ScaleXY.X);

            pnlLeft.Padding = new Padding(0, 0, 1, 0);
            // Each grid's own UpdateLayout runs last, after its bounds, heights and widths are
            // already set.
            dgvDownloading.UpdateLayout();
            dgvCompleted.UpdateLayout();
            dgvTrash.UpdateLayout();
            this.ResumeLayout();
        }
    }
}
