/*
 * Manages a tab page with three lists of video download tasks (downloading, completed and trash),
 * each bound to its own data grid, and the commands that act on them. The constructor wires grid
 * edit events, settings and language events and a 250 ms timer. OnLoad then builds the tabs, loads
 * the lists and shows the Downloading tab. OnFormShown registers the detector callbacks.
 * OnFormClosing saves all three lists and unsubscribes, and OnFormClosed deletes failed downloader
 * cache. Grid handlers keep in-place renames free of invalid file-name characters, and public
 * methods accept URLs or passively detected videos and strip range parameters from passive URLs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Zenvitor.Infrastructure.Extension;
using Zenvitor.Infrastructure.SystemEx;
using Zenvitor.VideoDownloadCapture.Download;
using Zenvitor.VideoDownloadCapture.Download.API;
using static Zenvitor.VideoDownloadCapture.Download.LibDownload;
using log4net;
using Zenvitor.Net.Video;
using Zenvitor.CommUtilities;

namespace Zenvitor.VideoDownloadCapture.Controls
{
public partial class DownloadTabPage : MainTabPage
{
private log4net.ILog log = log4net.LogManager.GetLogger(typeof(DownloadTabPage));
private static readonly bool invertAddToList = false;

/// <summary>
/// These are the backing lists for the three tabs. ShowingList picks one of them from showingTab,
/// and each is saved separately when the form closes.
/// </summary>
readonly SortableBindingList<VideoDownloader> downloadingVideos = new SortableBindingList<VideoDownloader>();
readonly SortableBindingList<VideoDownloader> completedVideos = new SortableBindingList<VideoDownloader>();
readonly SortableBindingList<VideoDownloader> trashVideos = new SortableBindingList<VideoDownloader>();
/// <summary>
/// Elapsed goes to DownloadManagerTimer_Elapsed. Without a SynchronizingObject, System.Timers.Timer
/// raises Elapsed on a thread-pool thread, not the UI thread.
/// </summary>
System.Timers.Timer downloadManagerTimer = new System.Timers.Timer();
/// <summary>
/// Lock object used only by the DlmgrChecking property, so the flag can be read and written from
/// the timer thread and the UI thread.
/// </summary>
object dlmgrCheckingMutex = new object();
/// <summary>
/// Maps each tab index to its controls. ShowingDataGridView reads from this map, so it needs an
/// entry for the tab being shown.
/// </summary>
Dictionary<DownTabIndex, TabCtrls> tabs = new Dictionary<DownTabIndex, TabCtrls>();

bool loadingList = false;
bool dlmgrChecking = false;
/// <summary>
/// The current tab. It decides what ShowingList and ShowingDataGridView return.
/// </summary>
DownTabIndex showingTab;

#region Properties

public DownloadStatusBar Statusbar
{
    get;
    set;
}

/// <summary>
/// Gives the smaller of the license limit and the user setting. Example: a limit of 3 and a setting
/// of 5 give 3.
/// </summary>
static int DownloadingCocurrency 
{
    get 
    {
        return Math.Min(DownloadLimit.DownloadingLimitConcurrently, AppSettings.DownloadTaskConcurrency);
    } 
}

/// <summary>
/// Wraps dlmgrChecking in a lock so each get and set is atomic across threads. A separate get
/// followed by a set is still not atomic as a pair.
/// </summary>
bool DlmgrChecking
{
    get
    {
        lock (dlmgrCheckingMutex)
        {
            return dlmgrChecking;
        }
    }
    set
    {
        lock (dlmgrCheckingMutex)
        {
            dlmgrChecking = value;
        }
    }
}

/// <summary>
/// Completed and Trash map to their own lists. Any other value, Downloading included, falls back to
/// the downloading list.
/// </summary>
SortableBindingList<VideoDownloader> ShowingList
{
    get
    {
        switch (showingTab)
        {
        case DownTabIndex.Completed:
            return completedVideos;
        case DownTabIndex.Trash:
            return trashVideos;
        default:
            return downloadingVideos;
        }
    }
}

/// <summary>
/// The dictionary indexer throws KeyNotFoundException if showingTab has no entry in tabs.
/// </summary>
DataGridView ShowingDataGridView
{
    get
    {
        return tabs[showingTab].DataGridView;
    }
}

#endregion

public DownloadTabPage()
{
    InitializeComponent();
    InitializeControls();
    LoadVisualStyles();

    // Turning off auto-generation means only the columns defined in the designer appear when the
    // grids are bound.
    dgvDownloading.AutoGenerateColumns = dgvCompleted.AutoGenerateColumns = dgvTrash.AutoGenerateColumns = false;
    
    // The interval is in milliseconds, so 0.25*1000 gives 250 ms. The timer is only configured
    // here and is not started.
    downloadManagerTimer.Interval = 0.25*1000;
    downloadManagerTimer.Elapsed += DownloadManagerTimer_Elapsed;

    // Applies localized text once at construction. The subscription below then handles later
    // language changes.
    OnLanguageChanged();

    // Both subscriptions are removed in OnFormClosing. Adding a subscription here without removing
    // it there would keep this page referenced by the static events.
    AppSettings.PropertyChanged += OnAppSettingsChanged;
    LangHelper.LanguageChanged += OnLanguageChanged;
}


/// <summary>
/// Tabs must be loaded before list data and before ShowTab, because ShowTab and ShowingDataGridView
/// look up the tabs dictionary.
/// </summary>
protected override void OnLoad(EventArgs e)
{
    base.OnLoad(e);

    LoadTabPages();
    LoadListsData();
    ShowTab(DownTabIndex.Downloading);
}

public override void OnFormShown()
{
    base.OnFormShown();
    // Passes the detector one delegate for each callback: get video, report video, log, filter and
    // web-client file fetch.
    DownloadDetecter.Initialize(new CallbackGetVideo(OnLibDownloadGetVideo), new CallbackReportVideo(OnLibDownloadReportVideo),
        new CallbackRecordLog(OnLibDownloadRecordLog), new CallbackFilter(OnLibDownloadFilter), new CallbackGetFileUseWebClient(OnLibDownloadGetFileUseWebClient));

    // Detection starts automatically only when the setting is on and the app language is not
    // Chinese Simplified. Otherwise the skip is logged.
    if (AppSettings.DownloadStartCapture)
    {
        if(App.IsChineseSimplified == false)
        {
            DownloadDetecter.StartOrStopDetect(true);
        }
        else
        {
            log.Info("Will not start decte for this lang.");
        }
    }
}

public override void OnFormClosing()
{
    base.OnFormClosing();

    // Saves each list under its own list type so the three lists can be restored separately.
    DownloadEnv.SaveStatus(downloadingVideos, DownloadEnv.ListType.Downlading);
    DownloadEnv.SaveStatus(completedVideos, DownloadEnv.ListType.Completed);
    DownloadEnv.SaveStatus(trashVideos, DownloadEnv.ListType.Trash);

    AppSettings.PropertyChanged -= OnAppSettingsChanged;
    LangHelper.LanguageChanged -= OnLanguageChanged;
}

public override void OnFormClosed()
{
    base.OnFormClosed();
    // Runs after closing, once the lists have already been saved in OnFormClosing.
    DeleteFailedDownloaderCache();
}

#region Init

/// <summary>
/// Only the downloading and completed grids get edit handlers, so the trash grid has no in-place
/// rename path.
/// </summary>
private void InitializeControls()
{
    dgvDownloading.CellBeginEdit += DataGridViewCellBeginEdit;
    dgvDownloading.EditingControlShowing += DataGridViewEditingControlShowing;
    dgvDownloading.CellEndEdit += DataGridViewCellEndEdit;

    dgvCompleted.CellBeginEdit += DataGridViewCellBeginEdit;
    dgvCompleted.EditingControlShowing += DataGridViewEditingControlShowing;
    dgvCompleted.CellEndEdit += DataGridViewCellEndEdit;
}

/// <summary>
/// While a cell is being edited, the row's column-0 select-status cell is set to "2".
/// DataGridViewCellEndEdit restores it afterwards.
/// </summary>
void DataGridViewCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
{
    DataGridView dgv = sender as DataGridView;
    if (dgv != null && e.RowIndex >= 0 && e.RowIndex < dgv.RowCount)
    {
        var cell = dgv[0, e.RowIndex] as DataGridViewSelectStatusCell;
        if (cell != null)
            cell.Value = "2";
    }
}

/// <summary>
/// Focuses a text editor and filters what can be typed into it.
/// </summary>
void DataGridViewEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
{
    TextBox txt = e.Control as TextBox;
    if (txt != null)
        txt.Focus();

    // A new KeyPress handler is attached each time the editing control is shown.
    e.Control.KeyPress += (object keySender, KeyPressEventArgs keyArgs) =>
    {
        // Marks a key as handled, which drops it, when it appears in FileNameErrorChars. The
        // exception is character code 8 (backspace), which always passes through.
        keyArgs.Handled = keyArgs.KeyChar != 8 && FileNameHelper.FileNameErrorChars.IndexOf(keyArgs.KeyChar) != -1;
    };
}

/// <summary>
/// Closes an edit: the cell is made read-only again, and the select-status cell is set to "1" if
/// the row is selected or "" if not. The rename is then passed to the handler for whichever grid
/// raised the event.
/// </summary>
void DataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
{
    DataGridView dgv = sender as DataGridView;
    if (dgv == null)    return;
    if (e.RowIndex < 0 || e.RowIndex >= dgv.RowCount || e.ColumnIndex < 0 || e.ColumnIndex >= dgv.ColumnCount)    return;

    DataGridViewCell cell = dgv[e.ColumnIndex, e.RowIndex];
    cell.ReadOnly = true;
    
    var selCell = dgv[0, e.RowIndex] as DataGridViewSelectStatusCell;
    if (selCell != null)
        selCell.Value = dgv.Rows[e.RowIndex].Selected ? "1" : "";

    if (dgv == dgvDownloading)
        RenameDownloadingDgvDownloader(cell.OwningRow.Tag as VideoDownloader, cell);
    else if (dgv == dgvCompleted)
        RenameCompletedDgvDownloader(cell.OwningRow.Tag as VideoDownloader, cell);
}

/// <summary>
/// Returns without change for a null downloader or cell.
/// </summary>
void RenameDownloadingDgvDownloader(VideoDownloader downloader, DataGridViewCell editingCell)
{
    if (downloader == null || editingCell == null)  return;
    if (downloader.Status == DownloadStatus.Done)   return; // 文件已经下载完成，校对下载情况时再修改
    
    var originName = downloader.FileName;
    // A cleared cell gets the current file name back and no rename happens.
    if (editingCell.Value == null)
    {
        editingCell.Value = originName;
        return;
    }

    // Invalid characters are stripped again, because pasted text does not go through the KeyPress
    // filter. The extension is then re-attached: "My clip" with FileExt "mp4" becomes "My
    // clip.mp4", and with an empty FileExt stays "My clip".
    var modifiedName = FileNameHelper.RemoveErrorChars(editingCell.Value.ToString());
    log.InfoFormat("Renaming file, file name: {0}, new title: {1}.", downloader.FileName, modifiedName);
    downloader.SpecifiedFileName = downloader.FileExt == ""? modifiedName : String.Format("{0}.{1}", modifiedName, downloader.FileExt);
}

#endregion

#region Downloading List Context Menu Event

/// <summary>
/// A double-click toggles the task. Stopped or Paused tasks are reset to None, active states are
/// stopped with Stop(false), and Done or Failed tasks are left alone.
/// </summary>
private void dgvDownloading_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
{
    if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.RowIndex >= dgvDownloading.RowCount)
        return;

    VideoDownloader downloader = dgvDownloading.Rows[e.RowIndex].Tag as VideoDownloader;
    if (downloader == null)
        return;

    switch (downloader.Status)
    {
    case DownloadStatus.Stopped:
    case DownloadStatus.Paused:
        downloader.Status = DownloadStatus.None;
        break;

    case DownloadStatus.Done:
    case DownloadStatus.Failed:
        break;

    case DownloadStatus.None:
    case DownloadStatus.Downloading:
    case DownloadStatus.Initializing:
    case DownloadStatus.Starting:
        downloader.Stop(false);
        break;
    }
}

/// <summary>
/// Fills the display cells of each newly added row from its downloader Tag. Rows with three or
/// fewer cells, or without a downloader, are skipped.
/// </summary>
void dgvDownloading_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
{
    for (int i = 0; i < e.RowCount; ++i)
    {
        int index = e.RowIndex + i;
        if (index < 0 || index >= dgvDownloading.RowCount) continue;

        DataGridViewRow row = dgvDownloading.Rows[index];
        if (row.Cells.Count <= 3)
            continue;

        VideoDownloader downloader = row.Tag as VideoDownloader;
        if (downloader == null) continue;

        row.Cells[1].Value = downloader.Status;
        row.Cells[2].Value = downloader.FileTitle;
        row.Cells[2].ToolTipText = downloader.OutFile;
        row.Cells[3].Value = downloader.Progress;
        row.Cells[4].Value = downloader.Speed;
        row.Cells[5].Value = downloader.Size;
        row.Cells[6].Value = downloader.Source;

        DataGridViewDownloadStatusCell statusCell = row.Cells[1] as DataGridViewDownloadStatusCell;
        DataGridViewDownloadProgressCell progCell = row.Cells[3] as DataGridViewDownloadProgressCell;

        // Links the progress cell to its status cell and subscribes to the status cell's events,
        // but only when both cells have the custom types. UnderLink follows the downloader's
        // FromPaste flag.
        if (statusCell != null && progCell != null)
        {
            progCell.StatusCell = statusCell;
            statusCell.UnderLink = downloader.FromPaste;
            statusCell.DownloadStatusChanged += dgvDownloading_DownloadStatusChanged;
            statusCell.DetectLinkClick += dgvDownloading_DetectLinkClick;
        }
    }
}

/// <summary>
/// Sends the row's URL back to URL detection, opened through VDCMainForm.OpenUrlDetecting with true
/// as its second argument.
/// </summary>
void dgvDownloading_DetectLinkClick(object sender, EventArgs e)
{
    DataGridViewCell cell = sender as DataGridViewCell;
    if (cell == null || cell.OwningRow == null)
        return;

    VideoDownloader downloader = cell.OwningRow.Tag as VideoDownloader;
    if (downloader == null)
        return;

    VDCMainForm.OpenUrlDetecting(downloader.Url, true);
}

/// <summary>
/// Repaints the whole row when its status cell reports a change, so the other cells reflect the new
/// status.
/// </summary>
void dgvDownloading_DownloadStatusChanged(object sender, EventArgs e)
{
    DataGridViewDownloadStatusCell statusCell = sender as DataGridViewDownloadStatusCell;
    if (statusCell != null)
        dgvDownloading.InvalidateRow(statusCell.RowIndex);
}

/// <summary>
/// Formats only the title, speed and size columns. Every other column returns early, so
/// FormattingApplied stays false and default formatting is used.
/// </summary>
void dgvDownloading_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
{
    if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= dgvDownloading.Rows.Count)
        return;

    VideoDownloader downloader = dgvDownloading.Rows[e.RowIndex].Tag as VideoDownloader;
    if (downloader == null)
        return;

    switch (e.ColumnIndex)
    {
    case 2:
        e.Value = string.IsNullOrEmpty(downloader.FileTitle)? "" : downloader.FileTitle;
        break;

    case 4: // Speed
        {
            // Speed is shown only while the task is Downloading and the value is a non-negative
            // long. A missing or non-long value becomes -1 and shows "--".
            var speed = e.Value as long?;
            var bytesPerSecond = (speed.HasValue ? speed.Value : -1);
            e.Value = downloader.Status == DownloadStatus.Downloading && bytesPerSecond >= 0 ? 
                (bytesPerSecond.ToFileSizeFormat() + "/s") : "--";
        }
        break;

    case 5: // Size
        {
            // For audio output, size shows "--" unless the task is Downloading. Otherwise a
            // non-negative byte count is formatted and anything else shows "--".
            if (downloader.OutputAsAudio && downloader.Status != DownloadStatus.Downloading)
            {
                e.Value = "--";
            }
            else
            {
                var size = e.Value as long?;
                var bytes = (size.HasValue ? size.Value : -1);
                e.Value = bytes >= 0 ? bytes.ToFileSizeFormat() : "--";
            }
        }
        break;

    default:
        return;
    }

    e.FormattingApplied = true;
}

/// <summary>
/// Button states are refreshed on every visibility change. Invalidating when the grid becomes
/// visible repaints it at once.
/// </summary>
void dgvDownloading_VisibleChanged(object sender, EventArgs e)
{
    UpdateButtonStatus(true, true, true);

    if (dgvDownloading.Visible)
        dgvDownloading.Invalidate();  // force update smooth control
}

void dgvDownloading_SelectionChanged(object sender, EventArgs e)
{
    UpdateButtonStatus(true, true, true);
}

#endregion

#region Downloading List

/// <summary>
/// Delete removes only the selected rows, Ctrl+A selects every row and F2 renames the selected
/// item.
/// </summary>
void dgvDownloading_HotKeyEvent(object sender, DataGridViewEx.HotKeyEventArgs e)
{
    switch(e.KeyData)
    {
    case Keys.Delete:
        RemoveDownloadingListSelectedItems(false);
        break;
    case Keys.Control | Keys.A:
        dgvDownloading.SelectAll();
        break;
    case Keys.F2:
        RenameSelectedItem(dgvDownloading);
        break;
    }
}

#region Downloading List Context Menu

private void tsmiDlingOpenFolder_Click(object sender, EventArgs e)
{
    OpenFolderSeletedItem(dgvDownloading, downloadingVideos);
}

/// <summary>
/// Plays the first file found in the first selected task's temp folder. Nothing happens if there is
/// no selection, no folder or no file.
/// </summary>
private void tsmiDlingPlay_Click(object sender, EventArgs e)
{
    VideoDownloader firstDownloader = GetFirstSelectedDownloaderOfList(dgvDownloading);
    if (firstDownloader == null || !Directory.Exists(firstDownloader.TempPath))
        return;
    string[] files = Directory.GetFiles(firstDownloader.TempPath);
    if (files.Length == 0)
        return;

    PlayerHelper.PlayFile(files[0]);
}

private void tsmiDlingStart_Click(object sender, EventArgs e)
{
    StartDownloadingSelectedItem();
}

private void tsmiDlingStop_Click(object sender, EventArgs e)
{
    StopDownloadingSelectedItem();
}

private void tsmiDlingRename_Click(object sender, EventArgs e)
{
    RenameSelectedItem(dgvDownloading);
}

private void tsmiDlingRemoveSel_Click(object sender, EventArgs e)
{
    RemoveDownloadingListSelectedItems(false);
}

private void tsmiDlingClear_Click(object sender, EventArgs e)
{
    RemoveDownloadingListSelectedItems(true);
}

private void tsmiDlingShowLog_Click(object sender, EventArgs e)
{
    VideoDownloader firstDownloader = GetFirstSelectedDownloaderOfList(dgvDownloading);
    if (firstDownloader == null)
        return;

    // The log form is modal and owned by the parent form. The using block disposes it after
    // ShowDialog returns.
    using (var frm = new DownloadLogForm())
    {
        frm.Text = firstDownloader.FileName;
        frm.Downloader = firstDownloader;
        frm.ShowDialog(this.FindForm());
    }
}

/// <summary>
/// Enables each menu item from the current state. Play needs at least one file in the first
/// selected task's temp folder, and Start and Stop depend on whether any startable or stoppable
/// task exists.
/// </summary>
private void downloadingListMenu_Opening(object sender, CancelEventArgs e)
{
    tsmiDlingClear.Enabled = dgvDownloading.RowCount > 0;

    VideoDownloader[] selectedDownloaders = GetSelectedDownloadersOfList(dgvDownloading);
    tsmiDlingRemoveSel.Enabled = tsmiDlingShowLog.Enabled = selectedDownloaders.Length != 0;

    VideoDownloader firstDownloader = GetFirstSelectedDownloaderOfList(dgvDownloading);
    tsmiDlingPlay.Enabled = firstDownloader != null && Directory.Exists(firstDownloader.TempPath) && Directory.GetFiles(firstDownloader.TempPath).Length != 0;

    tsmiDlingStart.Enabled = HasDownloadingItemStartable();
    tsmiDlingStop.Enabled = HasDownloadingItemStopable();
}

/// <summary>
/// With selectAllFirst true every task is removed; otherwise only the selected ones are. An empty
/// set returns before any prompt.
/// </summary>
private void RemoveDownloadingListSelectedItems(bool selectAllFirst)
{
    var downloaders = selectAllFirst ? downloadingVideos.ToArray() : GetSelectedDownloadersOfList(dgvDownloading);
    if (downloaders == null || downloaders.Length == 0)   return;

    // Confirmation is asked only if at least one task is still in progress. Any answer other than
    // Yes cancels the removal.
    if (downloaders.Any(downloader => downloader != null && downloader.InDownloadingProgress))
    {
        if (MessageBoxForm.Show(this.FindForm(), Lang.Get("task_delete_tip", false, false), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
            != DialogResult.Yes)
            return;
    }

    // Removal works on the grid selection, so select-all must happen first when clearing the whole
    // list.
    if (selectAllFirst) 
        dgvDownloading.SelectAll();
    // Exceptions during removal are swallowed, and the list is saved afterwards either way.
    try { RemoveSelectedDownloadersOfList(dgvDownloading, downloadingVideos, false, false, true); }
    catch { }
    DownloadEnv.SaveStatus(downloadingVideos, DownloadEnv.ListType.Downlading);
}

private void downloadingDropDownMenu_Opening(object sender, CancelEventArgs e)
{
    tsmiDlingSelAll.Enabled = dgvDownloading.RowCount > 0;
    tsmiDlingDeselAll.Enabled = dgvDownloading.SelectedRows.Count > 0;
    tsmiDlingSelFailed.Enabled = downloadingVideos.Any((VideoDownloader downloader) => downloader.Status == DownloadStatus.Failed);
    // The "paused" item is enabled by tasks in Stopped status, not Paused.
    tsmiDlingSelPaused.Enabled = downloadingVideos.Any((VideoDownloader downloader) => downloader.Status == DownloadStatus.Stopped);
    tsmiDlingSel.Enabled = downloadingVideos.Any((VideoDownloader downloader) => downloader.InDownloadingProgress);
}

private void tsmiDlingSelAll_Click(object sender, EventArgs e)
{
    dgvDownloading.SelectAll();
}

private void tsmiDlingDeselAll_Click(object sender, EventArgs e)
{
    dgvDownloading.ClearSelection();
}
#endregion

#endregion

#region Global Download - Pass In URL

/// <summary>
/// Empty URLs are ignored. The trial warning is shown only for actively detected URLs, and false is
/// always passed on as the fifth argument.
/// </summary>
public void AddUrlToDownload(string filename, string url, bool detectIfFailed, bool promptIfSucceeded,
    bool fromDetectedActive = false, DetectedVideoInfo urlInfo = null)
{
    if (string.IsNullOrEmpty(url))
        return;

    if (fromDetectedActive == false || WarnTrialBeforeDownload())
    {
        InterAddUrlToDownload(filename, url, detectIfFailed, promptIfSucceeded, false, urlInfo);
    }
}

// remove range parameter - 20150721
public void AddPassiveToDownload(VideoDownloadInformation info)
{
    // A range parameter is stripped from non-HLS passive URLs. Example: query
    // "a=1&range=0-100&b=2" becomes "a=1&b=2", with empty pieces dropped, and the result goes into
    // RealUrl.
    if (info.Url.Contains("range=", StringComparison.OrdinalIgnoreCase) 
        && info.VideoType != enumProtocolType.HLS)       // hls m3u8 may be play by range
    {
        try
        {
            Uri uri = new Uri(info.Url).ForceCanonical();
            UriBuilder builder = new UriBuilder(uri);
            builder.Query = string.Join("&", uri.Query.TrimStart(new char[]{ '?' }).Split("&".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)
                                                                                                  .Where(s => !string.IsNullOrEmpty(s) && !s.StartsWith("range=", StringComparison.OrdinalIgnoreCase)));      // query without empty
            // If parsing throws, the catch leaves RealUrl unchanged and the video is still added.
            info.RealUrl = builder.ToString();      // remove range
        }
        catch
        {
        }
    }
    AddVideoPassive(info, null, null);
}

/// <summary>
/// Compares the URL case-insensitively against a snapshot array of the downloading list, so changes
/// to the list during the scan do not affect the check.
/// </summary>
public bool UrlInDownloadingList(string url)
{
    if (string.IsNullOrEmpty(url))
        return false;

    return downloadingVideos.ToArray().Any((VideoDownloader downloader) => downloader != null && string.Equals(downloader.Url, url, StringComparison.OrdinalIgnoreCase));
}

#endregion

#region Controls

/// <summary>
/// Designer-managed controls, menus and grid columns used by the handlers above.
/// </summary>
private System.ComponentModel.IContainer components;
private PanelEx pnlTop;
private RoundButton btnPasteDownload;
private Panel pnlLeft;
private Panel pnlRight;
private DataGridViewWithCustomSelect dgvTrash;
private DataGridViewWithCustomSelect dgvCompleted;
private DataGridViewWithCustomSelect dgvDownloading;
private ContextMenuStrip downloadingListMenu;
private ToolStripMenuItemEx tsmiDlingOpenFolder;
private ToolStripSeparator toolStripSeparator1;
private ToolStripMenuItemEx tsmiDlingStop;
private ToolStripMenuItemEx tsmiDlingRemoveSel;
private ToolStripMenuItemEx tsmiDlingClear;
private ContextMenuStrip completedListMenu;
private ContextMenuStrip trashListMenu;
private ToolStripMenuItemEx tsmiDlingStart;
private ToolStripMenuItemEx tsmiTrashRestart;
private ToolStripSeparator toolStripSeparator2;
private ToolStripMenuItemEx tsmiTrashRemoveSel;
private ToolStripMenuItemEx tsmiTrashClear;
private ToolStripMenuItemEx tsmiCmptedPlay;
private ToolStripMenuItemEx tsmiCmptedOpenFolder;
private ToolStripSeparator toolStripSeparator3;
private ToolStripMenuItemEx tsmiCmptedRemoveSel;
private ToolStripMenuItemEx tsmiCmptedClear;
private ToolStripMenuItemEx tsmiCmptedRename;
private ToolStripMenuItemEx tsmiCmptedLog;
private ToolStripMenuItemEx tsmiCmptedAddTo;
private ToolStripMenuItemEx tsmiCmptedConvert;
private ToolStripMenuItemEx tsmiCmptedMobile;
private ToolStripMenuItemEx tsmiCmptediTunes;
private DownloadTabHeader tabDownloading;
private DownloadTabHeader tabTrash;
private DownloadTabHeader tabCompleted;
private ImageButton btnBatch;
private ImageDropDownButton btnDownType;
private ImageButton btnOpenFolder;
private ImageButton btnStop;
private ContextMenuStrip downTypeMenu;
private ToolStripMenuItemEx tsmiDownTypeVideo;
private ToolStripMenuItemEx tsmiDownTypeAudio;
private ImageButton btnStart;
private ToolStripMenuItemEx tsmiTrashRestore;
private ToolStripMenuItemEx tsmiDlingShowLog;
private ToolStripMenuItemEx tsmiDlingPlay;
private ToolStripMenuItemEx tsmiDlingRename;
private DataGridViewCustomCheckColumn colTrashSel;
private DataGridViewTextBoxColumn colTrashFileName;
private DataGridViewTextBoxColumn colTrashSize;
private DataGridViewTextBoxColumn colTrashDate;
private DataGridViewTextBoxColumn colTrashSource;
private DataGridViewCustomCheckColumn colCompletedSel;
private DataGridViewTextBoxColumn colCompletedFileName;
private DataGridViewTextBoxColumn colCompletedSize;
private DataGridViewTextBoxColumn colCompletedDate;
private DataGridViewTextBoxColumn colCompletedDuration;
private DataGridViewTextBoxColumn colCompletedSource;
/// <summary>
/// The handlers above address downloading cells by index: 0 is select status, 1 status, 2 file
/// title, 3 progress, 4 speed, 5 size and 6 source.
/// </summary>
private DataGridViewCustomCheckColumn colDownloadSel;
private DataGridViewDownloadStatusColumn colDownloadStatus;
private DataGridViewTextBoxColumn colDownloadFileName;
private DataGridViewDownloadProgressColumn colDownloadProgress;
private DataGridViewTextBoxColumn colDownloadSpeed;
private DataGridViewTextBoxColumn colDownloadSize;
private DataGridViewTextBoxColumn colDownloadSource;
private ContextMenuStrip downloadingDropDownMenu;
private ToolStripMenuItemEx tsmiDlingSelAll;
private ToolStripMenuItemEx tsmiDlingDeselAll;
private ToolStripMenuItemEx tsmiDlingSelFailed;
private ToolStripMenuItemEx tsmiDlingSelPaused;
private ToolStripMenuItemEx tsmiDlingSel;
private ImageButton btnDelSel;

#endregion
}
}
