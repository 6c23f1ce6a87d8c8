/*
 * Drives a recording page: it starts, stops and repeats screen, webcam and audio recordings, and
 * keeps a grid of the recorded files. Requests from the record split button, its dropdown menus
 * and the RecordProcessor.QuickRecord hook go through the Record* methods into DoRecord. DoRecord
 * hands the IRecord to RecordProcessor and remembers it as LastRecord, whose setter refreshes the
 * button style, the menu checks and the saved config. Recorder events from Rec are marshalled
 * through SafeInvokeCallback: stopping inserts a placeholder row, processing updates its
 * percentage, and completion fills in size and duration and saves the list. Grid row indexes are
 * used directly as indexes into avFileList, so every insert goes to position 0 of both and every
 * removal drops the same index from both, with reads under fileListMutexObj.
 */
using Zenvitor.CommUtilities;
using Zenvitor.Utils;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.VideoDownloadCapture.Recording;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    public partial class RecordTabPage : MainTabPage
    {
        /// <summary>
        /// Lock object for avFileList. Lookups, inserts, removals, updates and saves of the list
        /// all take it, including the save done from the completion callback.
        /// </summary>
        private object fileListMutexObj = new object();
        /// <summary>
        /// File entries loaded once when the page is built, newest first, because new recordings
        /// are inserted at index 0. The list is written back with VidoeFileMgr.SaveFileInfo after a
        /// rename, a removal or a completed recording.
        /// </summary>
        private List<RecordAVFile> avFileList = VidoeFileMgr.LoadFileInfo();

        /// <summary>
        /// Backing field for the record most recently started by DoRecord or by the webcam form.
        /// RepeatLastRecord reuses this same instance.
        /// </summary>
        private IRecord lastRecord;
        /// <summary>
        /// The setter calls OnLastRecordChanged only when the reference differs. Repeating a record
        /// passes the same instance back in, so menu checks and saved config are not rewritten on
        /// every repeat.
        /// </summary>
        private IRecord LastRecord
        {
            get { return lastRecord; }
            set
            {
                if (lastRecord != value)
                {
                    lastRecord = value;
                    OnLastRecordChanged();
                }
            }
        }

        /// <summary>
        /// Holds the style that SetStartButtonStyle last applied, so OnLanguageChanged can reapply
        /// it with freshly translated text.
        /// </summary>
        private StartButtonStyle currentStartButtonStyle;

        /// <summary>
        /// Status bar supplied by the host. While it is null, UpdateStatus does nothing.
        /// </summary>
        public RecordStatusBar Statusbar { get; set; }

        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(RecordTabPage));

        /// <summary>
        /// Order matters here. InitializeComponent creates the controls, then images and submenus
        /// are set and events bound. OnLanguageChanged runs last because it ends in UpdateLayout,
        /// which sizes buttons from their final texts. The LanguageChanged subscription made here
        /// is removed again in OnFormClosing.
        /// </summary>
        public RecordTabPage()
        {
            InitializeComponent();

            LoadVisualStyles();
            SetStartButtonStyle(StartButtonStyle.Record);

            LoadPresetSizes();
            LoadAudioFormats();

            BindOperButtonEvents();
            BindListMenuItemEvents();
            BindDgvHotkeyEvents();
            BindRecEvents();
            BindSecondLevelRecordEvents();
            OnLanguageChanged();

            LangHelper.LanguageChanged += OnLanguageChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // An empty input keeps the stored audio input, while checkDevice=true disables entries
            // whose device is unavailable and falls back to None when the stored one is among
            // them. Then the grid is filled from avFileList and the buttons are enabled for the
            // empty selection.
            UpdateAudioInput("", true);
            RefreshFileListCtrlRows();
            UpdateOperButtons();
        }

        /// <summary>
        /// Teardown called by the host form when it closes. It undoes the bindings made in the
        /// constructor and shuts down the recording processor.
        /// </summary>
        public override void OnFormClosing()
        {
            base.OnFormClosing();

            // An active recording is cancelled, not stopped, and
            // SystemOperation.RestoreIconsAndTray runs only in that case.
            if (RecordProcessor.IsRecording)
            {
                RecordProcessor.CancelRecording();
                SystemOperation.RestoreIconsAndTray();
            }

            // Unsubscribing before StopAll means events raised while the processor shuts down are
            // no longer handled by this page.
            UnBindRecEvents();

            RecordProcessor.StopAll();

            LangHelper.LanguageChanged -= OnLanguageChanged;
        }

        #region menu items events

        /// <summary>
        /// Click handler for the per-screen items that LoadScreens creates. The clicked item
        /// becomes the only checked one, then a full-screen recording starts on the Screen stored
        /// in its Tag. An item without a Screen tag only changes the checks.
        /// </summary>
        private void OnScreenItemClicked(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi == null)
                return;

            foreach (ToolStripItem dropDownItem in tsmiRecFullscreen.DropDownItems)
            {
                ToolStripMenuItem screenItem = dropDownItem as ToolStripMenuItem;
                if (screenItem != null)
                    screenItem.Checked = screenItem == tsmi;
            }

            Screen screen = tsmi.Tag as Screen;
            if (screen != null)
            {
                RecordFullscreen(screen.DeviceName);
            }
        }

        /// <summary>
        /// Click handler for the preset-size items from LoadPresetSizes. It checks the clicked item
        /// alone and unboxes its Tag as a Size. A Tag that is not a Size makes the cast throw,
        /// which is caught and logged. Example: a Tag of Size(640, 480) starts a 640x480 recording
        /// around the mouse, while Size.Empty starts nothing.
        /// </summary>
        private void OnPresetItemClicked(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi == null)
                return;

            foreach (var item in tsmiRecAroundMouse.DropDownItems)
            {
                var tsmiItem = item as ToolStripMenuItem;
                if (tsmiItem != null)
                {
                    tsmiItem.Checked = tsmiItem == sender;
                }
            }

            try
            {
                Size size = (Size)tsmi.Tag;
                if (size != Size.Empty)
                {
                    RecordAroundMouse(size);
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in getting tsmi size from tag, {0}, {1}", tsmi.Text, ex.Message);
            }
        }

        /// <summary>
        /// Click handler for the audio-format items. The item's Text is stored as
        /// RecordEnv.UsingAudioFormat, so the visible text must be the format string itself;
        /// LoadAudioFormats sets it from RecordEnv.AudioFormats and OnLanguageChanged never
        /// translates it. The format is stored even when RecordAudio then returns without recording
        /// because input is None or a recording is running.
        /// </summary>
        private void OnAudioFormatClicked(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi == null)
                return;

            foreach (var item in tsmiRecAudio.DropDownItems)
            {
                var tsmiItem = item as ToolStripMenuItem;
                if (tsmiItem != null)
                {
                    tsmiItem.Checked = tsmiItem == sender;
                }
            }

            RecordEnv.UsingAudioFormat = tsmi.Text;

            RecordAudio();
        }

        /// <summary>
        /// Three outcomes. While recording, the click stops it. Otherwise, with a last record that
        /// is not audio-only or with an audio input configured, the last record is repeated.
        /// Otherwise the dropdown opens so the user picks a type. Example: the last record is audio
        /// and the input is None, so the dropdown is shown.
        /// </summary>
        private void btnRecord_ButtonClick(object sender, EventArgs e)
        {
            if (RecordProcessor.IsRecording)
            {
                RecordProcessor.StopRecording();
                return;
            }

            if (!RecordProcessor.IsRecording && LastRecord != null)
            {
                if (LastRecord.RecOptions.RecordType != enumRecType.Audio
                    || RecorderConfig.RecAudioInput != enumAudioInput.None.ToString()
                    )
                {
                    RepeatLastRecord();
                    return;
                }
            }

            btnRecord.ShowDropDown();
        }

        /// <summary>
        /// The screen submenu is rebuilt each time the menu opens, so monitors attached or removed
        /// since the last opening appear correctly.
        /// </summary>
        private void meuRecord_Opening(object sender, CancelEventArgs e)
        {
            LoadScreens();
        }

        private void tsmiRecRegion_Click(object sender, EventArgs e)
        {
            RecordRegion();
        }

        private void tsmiRecFullscreen_Click(object sender, EventArgs e)
        {
            // Clicking the Full screen entry itself reuses the screen device of the last record.
            // With no last record, "" is passed through to the recorder as is.
            RecordFullscreen(LastRecord != null ? LastRecord.ScreenDevice : "");
        }

        private void tsmiRecWebcam_Click(object sender, EventArgs e)
        {
            RecordWebcam();
        }

        private void tsmiAudioNone_Click(object sender, EventArgs e)
        {
            // Each audio-input handler stores the enum name as text in RecorderConfig, then
            // refreshes the checks and button. No device check is made here.
            UpdateAudioInput(enumAudioInput.None.ToString());
        }

        private void tsmiAudioSystemSound_Click(object sender, EventArgs e)
        {
            UpdateAudioInput(enumAudioInput.SystemSound.ToString());
        }

        private void tsmiAudioMicrophone_Click(object sender, EventArgs e)
        {
            UpdateAudioInput(enumAudioInput.Microphone.ToString());
        }

        private void tsmiAudioSysAndMike_Click(object sender, EventArgs e)
        {
            UpdateAudioInput(enumAudioInput.SystemSoundAndMicrophone.ToString());
        }

        #endregion

        private void pnlTop_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel separator along the bottom edge. Height - 1 keeps the line inside
            // the panel, since a y of Height would fall outside it. The using block disposes the
            // pen.
            using (Pen pen = new Pen(Color.FromArgb(214, 221, 229)))
            {
                e.Graphics.DrawLine(pen, 0, pnlTop.Height - 1, pnlTop.Width, pnlTop.Height - 1);
            }
        }

        private void meuList_Opening(object sender, CancelEventArgs e)
        {
            // Item actions that need a selection are enabled only when a row is selected, and
            // Clear only when rows exist. Open folder stays enabled because it falls back to the
            // output folder with nothing selected.
            tsmiListPlay.Enabled = tsmiListRename.Enabled = tsmiListRemove.Enabled = tsmiListConvert.Enabled = dgvFileList.SelectedRows.Count > 0;
            tsmiListClear.Enabled = dgvFileList.RowCount > 0;
        }

        private void dgvRecList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // In the rename editor, only the part before the last dot is selected, so typing
            // replaces the base name. Example: "clip.mp4" selects the first 4 characters; a name
            // with no dot selects all of it.
            TextBox tb = e.Control as TextBox;
            if (tb != null)
            {
                tb.Select(0, tb.Text.LastIndexOf('.') < 0 ? tb.Text.Length : tb.Text.LastIndexOf('.')); // Mono throws on a negative length
                tb.Focus();
            }

            // Drops typed characters found in FileNameErrorChars, except backspace (char code 8),
            // which must still pass so deleting keeps working.
            e.Control.KeyPress += (sender2,e2) =>
            {
                if (e2.KeyChar != 8 && FileNameHelper.FileNameErrorChars.Contains(e2.KeyChar))
                    e2.Handled = true;
                else
                {
                    e2.Handled =false;
                }
            };
        }

        /// <summary>
        /// The first column mirrors the selection state: "1" for a selected row and "" for the
        /// rest. This overwrites the "2" set by CellBeginEdit. The bottom buttons are then enabled
        /// to match.
        /// </summary>
        private void dgvRecList_SelectionChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvFileList.Rows)
            {
                if (row.Cells.Count > 0 && row.Cells[0] is DataGridViewSelectStatusCell)
                    ((DataGridViewSelectStatusCell)row.Cells[0]).Value = row.Selected ? "1" : "";
            }
            UpdateOperButtons();
        }

        private void dgvRecList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells (index -1) are ignored, and so is a double-click inside the rename
            // editor, so editing text does not start the player.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0
                && !dgvFileList.IsCurrentCellInEditMode)
                PlayItem(e.RowIndex);
        }

        /// <summary>
        /// A click below the last row (index &lt; 0) commits any open edit and clears the
        /// selection. A right-click on an unselected row makes it the only selection, so the
        /// context menu acts on it. A right-click on a row that is already selected keeps a
        /// multi-selection intact.
        /// </summary>
        private void dgvFileList_MouseDown(object sender, MouseEventArgs e)
        {
            int index = dgvFileList.GetRowIndexAt(e.Y);
            if (index < 0)
            {
                dgvFileList.EndEdit();
                DeselectAllItems();
                return;
            }

            if (e.Button == MouseButtons.Right && index < dgvFileList.Rows.Count && !dgvFileList.Rows[index].Selected)
            {
                DeselectAllItems();
                dgvFileList.Rows[index].Selected = true;
            }

        }

        private void dgvFileList_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // While a cell is being edited, the row's status cell is set to "2". SelectionChanged
            // replaces it with "1" or "".
            if (e.RowIndex >= 0 && e.RowIndex < dgvFileList.RowCount && dgvFileList[0, e.RowIndex] is DataGridViewSelectStatusCell)
            {
                ((DataGridViewSelectStatusCell)dgvFileList[0, e.RowIndex]).Value = "2";
            }
        }

        /// <summary>
        /// Commits a rename started by RenameSelectedItem. Any row outside both the grid and
        /// avFileList, or a file that cannot be operated on, ends the edit or restores the old name
        /// without touching the disk.
        /// </summary>
        private void dgvRecList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= dgvFileList.RowCount || e.ColumnIndex < 0 || e.ColumnIndex >= dgvFileList.ColumnCount)
                return;

            DataGridViewCell cell = dgvFileList[e.ColumnIndex, e.RowIndex];
            // RenameSelectedItem made this cell and its column editable. Both are locked again so
            // no other file-name cell can be edited by a plain click.
            cell.ReadOnly = cell.OwningColumn.ReadOnly = true;
            RecordAVFile file = null;

            lock (fileListMutexObj)
            {
                if (e.RowIndex >= 0 && e.RowIndex < avFileList.Count)
                    file = avFileList[e.RowIndex];
                else
                    log.ErrorFormat("Data error while renaming file, row index {0}, file list count {1}.", e.RowIndex, avFileList.Count);
            }

            if (file == null)
                return;

            string oldFileName = file.FileName;

            // A file still being processed (CanOperate false) keeps its old name on screen.
            // Without this, the displayed name would differ from the file on disk.
            if (!file.CanOperate)
            {
                cell.Value = oldFileName;
                return;
            }

            if (cell.Value == null)
            {
                cell.Value = oldFileName;
                return;
            }

            // Invalid characters pasted rather than typed are stripped, and the stored extension
            // is put back. Example: typing "demo" for a file whose FileExt is "mp4" gives
            // "demo.mp4"; an empty FileExt keeps "demo".
            string newFileName = FileNameHelper.RemoveErrorChars(cell.Value.ToString());
            string newTitle = file.FileExt == "" ? newFileName : string.Format("{0}.{1}", newFileName, file.FileExt);

            bool nameAlreadyExist = false;
            // On success, the cell text and tooltip are read from file.FileName and file.FullPath
            // after the call, and the list is saved under the lock. On failure the old name
            // returns, and a message appears only when the target name already exists.
            if (RecordIO.RenameFile(file, newTitle, ref nameAlreadyExist))
            {
                lock (fileListMutexObj)
                    VidoeFileMgr.SaveFileInfo(avFileList);
                cell.ToolTipText = file.FullPath;
                cell.Value = file.FileName;
            }
            else
            {
                if (nameAlreadyExist)
                    MessageBoxForm.Show(string.Format("{0}\n{1}", Lang.Get("rec_record_FileNameExist"), Path.Combine(file.Directory, newTitle)), Lang.Get("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                cell.Value = oldFileName;
            }
        }

        /// <summary>
        /// Removes the selected rows after confirmation. Rows whose file is still processing are
        /// silently left out. The dialog also carries a checkbox choosing whether the files are
        /// deleted from disk.
        /// </summary>
        private void RemoveSelectedItems()
        {
            // Paths and indexes are collected before anything is removed, because RemoveFiles
            // shifts the later indexes once an entry is gone.
            List<string> validPaths = new List<string>();
            List<int> filterIndexes = new List<int>();
            lock (fileListMutexObj)
            {
                foreach (DataGridViewRow row in dgvFileList.SelectedRows)
                {
                    RecordAVFile file = null;
                    if (row.Index >= 0 && row.Index < avFileList.Count)
                        file = avFileList[row.Index];

                    if (file != null && file.CanOperate)
                    {
                        validPaths.Add(avFileList[row.Index].FullPath);
                        filterIndexes.Add(row.Index);
                    }
                }
            }

            if (filterIndexes.Count > 0)
            {
                bool autoDeleteFile = false;
                if (MessageBoxForm.Show(this.FindForm(), Lang.Get("rec_record_RemoveTip"), Lang.Get("confirm"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, true, ref autoDeleteFile, Lang.Get("download_check_delete_file"))
                    == DialogResult.Yes)
                {
                    RemoveFiles(filterIndexes);

                    // Files are deleted from disk only after the entries leave the list, and only
                    // when the checkbox was ticked. If the user answers No, nothing changes.
                    if (autoDeleteFile)
                        VidoeFileMgr.DeleteFiles(validPaths);
                }
            }
        }

        /// <summary>
        /// Starts an in-place rename of the last selected row, the same row GetLastSelectedFile
        /// reads. Files still processing are ignored, and a file absent from disk gets an error
        /// message instead of an editor.
        /// </summary>
        private void RenameSelectedItem()
        {
            RecordAVFile file = GetLastSelectedFile();
            if (file == null || !file.CanOperate)
                return;

            if (!file.Exists)
            {
                MessageBoxForm.Show(string.Format("{0}\n{1}", Lang.Get("rec_record_FileNotFound"), file.FullPath), Lang.Get("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataGridViewCell cell = dgvFileList.SelectedRows[dgvFileList.SelectedRows.Count - 1].Cells[1];
            // Column index 1 is the file-name column.
            cell.ReadOnly = cell.OwningColumn.ReadOnly = false; // Mono edits no cell of a read-only column
            dgvFileList.CurrentCell = cell;
            // The editor opens on file.FileTitle rather than the displayed FileName, and
            // CellEndEdit appends file.FileExt to whatever is typed.
            dgvFileList.CurrentCell.Value = file.FileTitle;
            dgvFileList.BeginEdit(true);
        }

        private void PlaySelectedItem()
        {
            if (dgvFileList.SelectedRows.Count > 0)
            {
                // Only the last selected row is played, even when several are selected.
                PlayItem(dgvFileList.SelectedRows[dgvFileList.SelectedRows.Count - 1].Index);
            }
        }

        /// <summary>
        /// Plays the entry at a grid row index, which is bounds-checked against avFileList under
        /// the lock. Entries still processing are ignored silently, and a file no longer on disk
        /// shows its path in an error message.
        /// </summary>
        private void PlayItem(int index)
        {
            RecordAVFile video = null;
            lock (fileListMutexObj)
            {
                if (index >=0 && index < avFileList.Count)
                    video = avFileList[index];
            }

            if (video != null && video.CanOperate)
            {
                if (video.Exists)
                    PlayerHelper.PlayFile(video.FullPath);
                else
                    MessageBoxForm.Show(string.Format("{0}\n{1}", Lang.Get("rec_record_FileNotFound"), video.FullPath), Lang.Get("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OpenFolderSelectedItem()
        {
            // With nothing selected, the configured auto-save output folder opens instead.
            if (dgvFileList.SelectedRows.Count == 0)
            {
                FileDirectoryProcessor.OpenDirectory(RecorderConfig.OutputAutoSaveDir, "");
                return;
            }

            RecordAVFile file = GetLastSelectedFile();
            if (file != null)
            {
                // A file must exist and have a non-empty directory. Otherwise its path is shown in
                // an error message.
                if (file.Exists && file.Directory != "")
                {
                    FileDirectoryProcessor.OpenDirectory(file.Directory, file.FullPath);
                }
                else
                {
                    MessageBoxForm.Show(string.Format("{0}:\n{1}", Lang.Get("rec_record_FileNotFound"), file.FullPath), Lang.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Passes the full paths of all selected, operable files to the main form's converter in
        /// one call. Rows still processing are skipped, and nothing is sent when none qualify.
        /// </summary>
        private void VideoConvertSelectedItem()
        {
            List<string> validPaths = new List<string>();
            lock (fileListMutexObj)
            {
                foreach (DataGridViewRow row in dgvFileList.SelectedRows)
                {
                    RecordAVFile file = null;
                    if (row.Index >=0 && row.Index < avFileList.Count)
                        file = avFileList[row.Index];

                    if (file != null && file.CanOperate)
                    {
                        validPaths.Add(avFileList[row.Index].FullPath);
                    }
                }
            }

            if (validPaths.Count > 0)
            {
                VDCMainForm.Instance.AddFilesToConvert(validPaths.ToArray());
            }
        }

        /// <summary>
        /// Selects every row one by one; the Ctrl+A hotkey uses this.
        /// </summary>
        private void SelectedAllItems()
        {
            foreach (DataGridViewRow row in dgvFileList.Rows)
            {
                row.Selected = true;
            }
        }

        private void DeselectAllItems()
        {
            dgvFileList.ClearSelection();
        }

        /// <summary>
        /// Adds a placeholder entry when a recording stops, before processing ends. Size and
        /// Duration show "Processing 0%" in the current language until OnRecProcessing sends
        /// percentages. CanOperate false blocks play, rename, remove and convert until
        /// OnRecCompleted copies true into this entry. A path yielding an empty FileName is logged
        /// and dropped, and exceptions are logged.
        /// </summary>
        private void CreateNewFile(string outputFile)
        {
            try
            {
                string fullPath = outputFile;

                RecordAVFile file = new RecordAVFile(fullPath);
                if (file.FileName == "")
                {
                    log.ErrorFormat("OnRecStopped got wrong file name, full path: {0}.", fullPath);
                    return;
                }

                file.Size = string.Format("{0} 0%", Lang.Get("rec_record_Processing"));
                file.Duration = string.Format("{0} 0%", Lang.Get("rec_record_Processing"));
                file.CanOperate = false;

                this.AddFile(file, true);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in creating new rec file, {0}.", ex.Message);
            }
        }

        /// <summary>
        /// Inserts at index 0 of both avFileList and the grid so row and list indexes stay aligned.
        /// Every row from 0 is restyled because SetRowStyle works by row index and each existing
        /// row moved down by one. The new row then becomes the only selection. The list is not
        /// saved here; OnRecCompleted saves it.
        /// </summary>
        private void AddFile(RecordAVFile file, bool autoSelect)
        {
            if (file == null)
            {
                log.Debug("Null file got while adding");
                return;
            }

            log.DebugFormat("Adding file: {0}.", file.FullPath);

            lock (fileListMutexObj)
            {
                this.avFileList.Insert(0, file);
            }

            AddFileToListCtrl(file, 0);
            RefreshFileListCtrlRowStyles(0);

            if (dgvFileList.Rows.Count > 0)
            {
                dgvFileList.ClearSelection();
                dgvFileList.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// index may equal the row count to append at the end. Cells 1 to 3 hold name, size and
        /// duration, and cell 0 is left to the selection-status column.
        /// </summary>
        private void AddFileToListCtrl(RecordAVFile file, int index)
        {
            if (file == null || index < 0 || index > dgvFileList.Rows.Count)
            {
                return;
            }

            dgvFileList.Rows.Insert(index);
            dgvFileList.Rows[index].Cells[1].Value = file.FileName;
            dgvFileList.Rows[index].Cells[1].ToolTipText = file.FullPath;
            dgvFileList.Rows[index].Cells[2].Value = file.Size;
            dgvFileList.Rows[index].Cells[3].Value = file.Duration;

            dgvFileList.SetRowStyle(index);
        }

        /// <summary>
        /// Finds the entry with the same FullPath. With onlyOnUI true, used for progress updates,
        /// only the grid row changes and the stored entry keeps CanOperate false. With false, used
        /// on completion, Size, Duration and CanOperate are copied into the stored entry, which
        /// makes the file usable. A path not in the list leaves index at -1 and changes nothing.
        /// </summary>
        private void UpdateFile(RecordAVFile newFile, bool onlyOnUI)
        {
            if (newFile == null)
                return;

            int index = -1;
            lock (fileListMutexObj)
            {
                for (int i = 0; i < this.avFileList.Count; ++i)
                {
                    RecordAVFile file = this.avFileList[i];
                    if (file != null && file.FullPath == newFile.FullPath)
                    {
                        index = i;
                        if (onlyOnUI)
                            break;
                        file.Size = newFile.Size;
                        file.Duration = newFile.Duration;
                        file.CanOperate = newFile.CanOperate;
                        break;
                    }
                }
            }

            if (index >= 0 && index < this.dgvFileList.Rows.Count)
            {
                DataGridViewRow row = this.dgvFileList.Rows[index];
                if (row.Cells.Count >= 3)
                {
                    row.Cells[1].ToolTipText = newFile.FullPath;
                    row.Cells[2].Value = newFile.Size;
                    row.Cells[3].Value = newFile.Duration;
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid from avFileList. It copies the list under the lock first, so the grid
        /// is filled without holding the lock. Null entries are skipped, and an exception while
        /// adding rows is logged.
        /// </summary>
        private void RefreshFileListCtrlRows()
        {
            List<RecordAVFile> filtList = new List<RecordAVFile>();
            lock (fileListMutexObj)
            {
                filtList.AddRange(avFileList);
            }

            dgvFileList.Rows.Clear();

            try
            {
                int index = 0;

                foreach (RecordAVFile file in filtList)
                {
                    if (file != null)
                        AddFileToListCtrl(file, index++);
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to add new row form video file info, {0}.", ex.Message);
            }
        }

        /// <summary>
        /// Reapplies the index-based row style from startRowIndex to the end, after inserts or
        /// removals shift rows.
        /// </summary>
        private void RefreshFileListCtrlRowStyles(int startRowIndex)
        {
            for (int i = startRowIndex; i < dgvFileList.RowCount; i++)
            {
                dgvFileList.SetRowStyle(i);
            }
        }

        /// <summary>
        /// Removes the entries at the given row indexes from both the list and the grid, then saves
        /// the list.
        /// </summary>
        private void RemoveFiles(List<int> fileIndexes)
        {
            if (fileIndexes == null || fileIndexes.Count == 0)
                return;

            // Starting at Count means the restyle loop runs zero times when no index matched.
            int startRemoveIndex = avFileList.Count;

            lock (fileListMutexObj)
            {
                // Walking from the end keeps the remaining indexes valid. Example: removing {1, 3}
                // from five entries deletes 3 first, so 1 still points at its original entry.
                // startRemoveIndex finishes at the smallest removed index, 1 here, and rows are
                // restyled from there.
                for (int i = avFileList.Count - 1; i >= 0; i--)
                {
                    if (fileIndexes.Contains(i))
                    {
                        avFileList.RemoveAt(i);

                        if (i >= 0 && i < dgvFileList.RowCount)
                            this.dgvFileList.Rows.RemoveAt(i);

                        startRemoveIndex = i;
                    }
                }
            }

            RefreshFileListCtrlRowStyles(startRemoveIndex);
            lock (fileListMutexObj)
                VidoeFileMgr.SaveFileInfo(avFileList);
        }

        /// <summary>
        /// Returns the entry for the last element of SelectedRows. It returns null when nothing is
        /// selected or the row index is outside avFileList.
        /// </summary>
        private RecordAVFile GetLastSelectedFile()
        {
            if (dgvFileList.SelectedRows.Count == 0)
                return null;

            DataGridViewRow row = dgvFileList.SelectedRows[dgvFileList.SelectedRows.Count - 1];

            RecordAVFile file = null;
            lock (fileListMutexObj)
            {
                if (row.Index >= 0 && row.Index < avFileList.Count)
                {
                    file = (avFileList[row.Index]);
                }
            }

            return file;
        }

        /// <summary>
        /// Collects the entries of all selected rows. Unlike removal and conversion, entries still
        /// processing are not filtered out.
        /// </summary>
        private List<RecordAVFile> GetAllSelectedFiles()
        {
            List<RecordAVFile> files = new List<RecordAVFile>();
            lock (fileListMutexObj)
            {
                foreach (DataGridViewRow row in dgvFileList.SelectedRows)
                {
                    if (row.Index >=0 && row.Index < avFileList.Count)
                        files.Add(avFileList[row.Index]);
                }
            }

            return files;
        }

        #region rec interface functions

        private void BindRecEvents()
        {
            // RecordProcessor.QuickRecord takes this page's method by assignment, so it replaces
            // any earlier handler. The Rec events are subscribed as static events. StartingRec
            // lets this page veto a start through the hotkey reminder.
            RecordProcessor.QuickRecord = QuickRecord;

            Rec.onStart += OnRecStart;
            Rec.onRecording += OnRecRecording;
            Rec.onError += OnRecError;
            Rec.onPaused += OnRecPaused;
            Rec.onResume += OnRecResumed;
            Rec.onStopping += OnRecStopping;
            Rec.onStopped += OnRecStopped;
            Rec.onProcessing += OnRecProcessing;
            Rec.onCompleted += OnRecCompleted;

            RecordProcessor.StartingRec += OnRecordProcessorStartingRec;
        }

        private void UnBindRecEvents()
        {
            Rec.onStart -= OnRecStart;
            Rec.onRecording -= OnRecRecording;
            Rec.onError -= OnRecError;
            Rec.onStopping -= OnRecStopping;
            Rec.onStopped -= OnRecStopped;
            Rec.onProcessing -= OnRecProcessing;
            Rec.onCompleted -= OnRecCompleted;
        }

        private void BindSecondLevelRecordEvents()
        {
            // When the webcam form starts its own record, that record becomes LastRecord. The
            // Record button can then repeat the webcam capture, since RecordWebcam does not go
            // through DoRecord.
            WebcamRecordForm.OnRecordStarted += (s, e) =>
                {
                    if (WebcamRecordForm.Record != null)
                        LastRecord = WebcamRecordForm.Record;
                    //二级界面的控制
                };
        }

        #region on rec event

        private void OnRecStart(string identify)
        {
            log.InfoFormat("OnRecStart, {0}.", identify);

            this.SafeInvokeCallback(() =>
            {
                // Switches the button to Stop and re-enables it; DoRecord disabled it while the
                // start was pending.
                SetStartButtonStyle(StartButtonStyle.Stop);
                btnRecord.Enabled = true;
            });
        }

        private void OnRecRecording(string sessionID, long millisecond)
        {
            // Progress ticks carry elapsed milliseconds and are marshalled to the UI thread before
            // the status bar changes.
            this.SafeInvokeCallback(() =>
            {
                UpdateStatus(millisecond);
            });
        }

        private void OnRecError(string identify, enumErrorCode erroCode, string message)
        {
            log.ErrorFormat("Rec error: {0}, {1}, {2}.", identify, erroCode.ToString(), message);

            this.SafeInvokeCallback(() =>
            {
                // After an error, the button returns to Start when a record can be repeated,
                // otherwise to Record. The status bar is reset, and a dialog appears only for the
                // error codes ShowRecErrorMessage handles.
                SetStartButtonStyle(LastRecord == null ? StartButtonStyle.Record : StartButtonStyle.Start);
                btnRecord.Enabled = true;
                UpdateStatus();

                ShowRecErrorMessage(erroCode, message);
            });
        }

        private void OnRecResumed(string sessionID)
        {
            log.Info("OnRecResumed...");
            // No elapsed time arrives here, so UpdateStatus runs with 0 and shows 0 seconds until
            // the next recording tick.
            this.SafeInvokeCallback(() =>
            {
                UpdateStatus();
            });
        }

        private void OnRecPaused(string sessionID, long millisecond)
        {
            log.Info("OnRecPaused...");
            this.SafeInvokeCallback(() =>
            {
                UpdateStatus(millisecond);
            });
        }

        private void OnRecStopping(string sessionID, enumRecStopType stopType, string outputFile, long millisecond)
        {
            log.InfoFormat("OnRecStopping, {0}, {1}, {2}, {3}.", sessionID, stopType.ToString(), outputFile, millisecond);

            //这里执行后台录制的停止操作，更改界面
            this.SafeInvokeCallback(() =>
            {
                // The button stays disabled while the output is finalized, until OnRecStopped, or
                // OnRecCompleted when no recording is running. The placeholder row for outputFile
                // is added at this point.
                btnRecord.Enabled = false;
                CreateNewFile(outputFile);
            });
        }

        private void OnRecStopped(string identify, enumRecStopType stopType, string outputFile)
        {
            log.InfoFormat("OnRecStopped, {0}, {1}, {2}.", identify, stopType.ToString(), outputFile);

            //这里执行后台录制的停止操作，更改界面
            this.SafeInvokeCallback(() =>
            {
                // Restores the idle button style and clears the status bar once recording has
                // fully stopped.
                SetStartButtonStyle(LastRecord == null ? StartButtonStyle.Record : StartButtonStyle.Start);
                btnRecord.Enabled = true;
                UpdateStatus();
            });
        }

        /// <summary>
        /// Builds a temporary entry carrying progress text. Example: percent 45 gives
        /// "&lt;Processing&gt; 45%" in both size and duration. It is applied with onlyOnUI true, so
        /// the stored entry keeps CanOperate false. An empty path or file name is logged and
        /// ignored before any UI work.
        /// </summary>
        private void OnRecProcessing(string identify, int percent, string videoFile, string audioFile, string outputFile)
        {
            log.DebugFormat("OnRecProcessing, {0}, {1}, {2}, {3}, {4}.", identify, percent, videoFile, audioFile, outputFile);

            if (string.IsNullOrEmpty(outputFile))
            {
                log.ErrorFormat("OnRecProcessing got empty output file path.");
                return;
            }

            RecordAVFile file = new RecordAVFile(outputFile);
            if (file.FileName == "")
            {
                log.ErrorFormat("OnRecProcessing got wrong file name, full path: {0}.", outputFile);
                return;
            }
            file.Size = string.Format("{0} {1}%", Lang.Get("rec_record_Processing"), percent);
            file.Duration = string.Format("{0} {1}%", Lang.Get("rec_record_Processing"), percent);

            this.SafeInvokeCallback(() =>
            {
                UpdateFile(file, true);
            });
        }

        /// <summary>
        /// Turns MediaInfo into the final size and duration strings with CanOperate true.
        /// UpdateFile(file, false) copies them into the stored entry matched by path. A null
        /// MediaInfo or empty file name leaves the placeholder as it was.
        /// </summary>
        private void OnRecCompleted(string identify, MediaInfo mi)
        {
            log.InfoFormat("OnRecCompleted, {0}.", identify);

            if (mi == null)
                return;

            RecordAVFile file = new RecordAVFile(mi.FileName);
            if (string.IsNullOrEmpty(file.FileName))
            {
                log.ErrorFormat("OnRecCompleted got wrong file name, full path is empty.");
                return;
            }
            file.Size = mi.SizeString;
            file.Duration = mi.DurationString;
            file.CanOperate = true;

            this.SafeInvokeCallback(() =>
            {
                // The button is re-enabled only when no other recording is running, so a recording
                // started meanwhile keeps its own button state.
                if (!RecordProcessor.IsRecording)
                {
                    btnRecord.Enabled = true;
                }

                UpdateFile(file, false);
            });

            lock (fileListMutexObj)
            {
                VidoeFileMgr.SaveFileInfo(avFileList);
            }
        }

        private void OnRecordProcessorStartingRec(object sender, RecStartingEventArgs e)
        {
            this.SafeInvokeCallback(() =>
            {
                // The reminder dialog is shown on the UI thread. The start is cancelled unless the
                // user confirms with OK, or no reminder is needed.
                e.Cancel = !ShowHotkeyReminder(RecordProcessor.CurRecord);
            });
        }

        #endregion

        #endregion

        /// <summary>
        /// Handler assigned to RecordProcessor.QuickRecord. It repeats the last record when there
        /// is one and otherwise starts region selection.
        /// </summary>
        private void QuickRecord()
        {
            if (LastRecord != null)
                RepeatLastRecord();
            else
                RecordRegion();
        }

        #region record functions

        /// <summary>
        /// Starts a region recording after the user drags a rectangle. PreRecording runs before the
        /// selection. A rectangle with zero width or height means the selection was cancelled: when
        /// the recorder's ResotoreInterface flag is set, the main form is shown and this page
        /// brought to front, and nothing is recorded.
        /// </summary>
        private void RecordRegion()
        {
            if (RecordProcessor.IsRecording)
                return;

            var recorder = RecordFactory.CreateRecord(enumRecType.Region);
            RecordProcessor.PreRecording(recorder);

            Rectangle recRegion = CaptureRegionProcessor.SelectScreenRegion(new SelectRgionSettingForm(), true);
            if (recRegion.Width == 0 || recRegion.Height == 0)
            {
                if (recorder.ResotoreInterface)
                {
                    VDCMainForm.ShowForm();
                    this.BringToFront();
                }
                return;
            }

            // Format, rectangle and default output name are filled in only after a valid
            // selection, then the recorder is passed to DoRecord.
            recorder.FileFormat = RecorderConfig.OutputVideoFileFormat;
            recorder.RecOptions.RecordRect = recRegion;
            recorder.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");

            DoRecord(recorder);
        }

        /// <summary>
        /// Full-screen recording on the given screen device name. No rectangle is set for this
        /// type.
        /// </summary>
        private void RecordFullscreen(string screenDevice)
        {
            if (RecordProcessor.IsRecording)
                return;

            var recorder = RecordFactory.CreateRecord(enumRecType.FullScreen);
            RecordProcessor.PreRecording(recorder);

            recorder.FileFormat = RecorderConfig.OutputVideoFileFormat;
            recorder.ScreenDevice = screenDevice;
            recorder.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");

            DoRecord(recorder);
        }

        /// <summary>
        /// Only the preset size matters here; the rectangle's location is Point.Empty. A size with
        /// a zero or negative side starts nothing.
        /// </summary>
        private void RecordAroundMouse(Size size)
        {
            if (RecordProcessor.IsRecording)
                return;

            if (size.Width > 0 && size.Height > 0)
            {
                var recorder = RecordFactory.CreateRecord(enumRecType.AroundMouse);
                RecordProcessor.PreRecording(recorder);

                recorder.FileFormat = RecorderConfig.OutputVideoFileFormat;
                recorder.RecOptions.RecordRect = new Rectangle(Point.Empty, size);
                recorder.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");

                DoRecord(recorder);
            }
        }

        /// <summary>
        /// Webcam recording is left to WebcamRecordForm. Its record reaches LastRecord through the
        /// OnRecordStarted handler, not through DoRecord.
        /// </summary>
        private void RecordWebcam()
        {
            if (!RecordProcessor.IsRecording)
                WebcamRecordForm.ShowForm();
        }

        /// <summary>
        /// Audio-only recording, refused while recording or when the input is None. Unlike the
        /// video types, no PreRecording call is made. The chosen format becomes both FileFormat and
        /// AudioFormat and is also given when the default output name is made.
        /// </summary>
        private void RecordAudio()
        {
            if (RecordProcessor.IsRecording)
                return;

            if (RecordEnv.UsingAudioInput == enumAudioInput.None)
            {
                return;
            }

            var recorder = RecordFactory.CreateRecord(enumRecType.Audio);
            recorder.FileFormat = RecordEnv.UsingAudioFormat;
            recorder.RecOptions.AudioFormat = RecordEnv.UsingAudioFormat;
            recorder.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("", recorder.RecOptions.AudioFormat);
            DoRecord(recorder);
        }

        /// <summary>
        /// Common start path, which returns whether RecordProcessor accepted the record. The trial
        /// warning is shown but does not stop the recording.
        /// </summary>
        private bool DoRecord(IRecord record)
        {
            if (record == null)
                return false;

            if (RegisterMgr.HasTrialLimited)
            {
                RegisterMgr.WarnTrial(this.FindForm());
            }

            // Disabled until OnRecStart re-enables it on success or the failure branch below does,
            // so a second click cannot start twice.
            btnRecord.Enabled = false;

            // RepeatLastRecord hands the same IRecord back in, so this clears the stop type left
            // by its previous run.
            record.RecOptions.StopType = default(enumRecStopType);

            if (RecordProcessor.StartRecording(record))
            {
                // Only a record that actually started becomes LastRecord. A failed start leaves
                // the previous one repeatable.
                LastRecord = record;
                return true;
            }
            else
            {
                btnRecord.Enabled = true;

                // On failure, the main form is shown again when the record's ResotoreInterface
                // flag is set.
                if (record.ResotoreInterface)
                {
                    VDCMainForm.ShowForm();
                }

                return false;
            }
        }

        /// <summary>
        /// Restarts the last recording type with a fresh output name and the format currently
        /// configured. Webcam reopens its form. Audio, around-mouse, full-screen and other types
        /// reuse the same IRecord directly.
        /// </summary>
        private void RepeatLastRecord()
        {
            if (LastRecord != null)
            {
                //录制文件名换     
                switch (LastRecord.RecOptions.RecordType)
                {
                    case enumRecType.Webcam:
                        LastRecord.FileFormat = RecorderConfig.OutputVideoFileFormat;

                        RecordWebcam();
                        break;
                    case enumRecType.Audio:
                        LastRecord.FileFormat = RecordEnv.UsingAudioFormat;
                        LastRecord.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("", RecordEnv.UsingAudioFormat);

                        DoRecord(LastRecord);
                        break;
                    // Example: a saved rectangle at x 1500 and 400 wide does not fit in screen
                    // bounds that are now 1366 wide, so region selection starts again instead.
                    case enumRecType.Region:
                        LastRecord.FileFormat = RecorderConfig.OutputVideoFileFormat;
                        LastRecord.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");

                        //如果上一次录制的区域因为屏幕分辨率更改导致不存在，则启动区域选择录制
                        if (ScreenHelper.GetAllScreenBounds().Contains(LastRecord.RecOptions.RecordRect))
                        {
                            RecordProcessor.PreRecording(LastRecord);
                            DoRecord(LastRecord);
                        }
                        else
                        {
                            RecordRegion();
                        }
                        break;
                    case enumRecType.AroundMouse:
                        LastRecord.FileFormat = RecorderConfig.OutputVideoFileFormat;
                        LastRecord.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");
                        RecordProcessor.PreRecording(LastRecord);
                        DoRecord(LastRecord);
                        break;
                    case enumRecType.FullScreen:
                        LastRecord.FileFormat = RecorderConfig.OutputVideoFileFormat;
                        LastRecord.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");
                        RecordProcessor.PreRecording(LastRecord);
                        DoRecord(LastRecord);
                        break;
                    // Unknown types are restarted without PreRecording.
                    default:
                        LastRecord.FileFormat = RecorderConfig.OutputVideoFileFormat;
                        LastRecord.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName("");
                        DoRecord(LastRecord);
                        break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Syncs the UI and config with LastRecord. With none, the button shows Record and every
        /// type item is unchecked. Otherwise the button shows Start unless a recording is running,
        /// where OnRecStart has set Stop. The item for the record's type is checked.
        /// </summary>
        private void OnLastRecordChanged()
        {
            if (LastRecord == null)
            {
                SetStartButtonStyle(StartButtonStyle.Record);

                tsmiRecRegion.Checked = false;
                tsmiRecFullscreen.Checked = false;
                tsmiRecAroundMouse.Checked = false;
                tsmiRecWebcam.Checked = false;
                tsmiRecAudio.Checked = false;
            }
            else
            {
                if (!RecordProcessor.IsRecording)
                    SetStartButtonStyle(StartButtonStyle.Start);

                enumRecType type = LastRecord.RecOptions.RecordType;
                tsmiRecRegion.Checked = type == enumRecType.Region;
                tsmiRecFullscreen.Checked = type == enumRecType.FullScreen;
                tsmiRecAroundMouse.Checked = type == enumRecType.AroundMouse;
                tsmiRecWebcam.Checked = type == enumRecType.Webcam;
                tsmiRecAudio.Checked = type == enumRecType.Audio;

                if (LastRecord != null)
                {
                    // The type is saved as its integer value. For the screen types the rectangle
                    // is saved as "left,top,width,height"; example: Rectangle(100, 50, 640, 480)
                    // is saved as "100,50,640,480". Audio clears the region and saves the audio
                    // format instead.
                    RecorderConfig.RecLastRecordType = (int)type;
                    switch (type)
                    {
                        case enumRecType.Region:
                        case enumRecType.AroundMouse:
                        case enumRecType.FullScreen:
                            Rectangle recRegion = LastRecord.RecOptions.RecordRect;
                            RecorderConfig.RecLastRecordRegion = string.Format("{0},{1},{2},{3}", recRegion.Left, recRegion.Top, recRegion.Width, recRegion.Height);
                            break;
                        case enumRecType.Audio:
                            RecorderConfig.RecLastRecordRegion = "";
                            RecorderConfig.RecLastRecordAudioFormat = LastRecord.RecOptions.AudioFormat;
                            break;
                        default:
                            RecorderConfig.RecLastRecordRegion = "";
                            break;
                    }
                }
            }
        }

        #region ui update functions

        /// <summary>
        /// Rebuilds the screen submenu. With one monitor it stays empty, so the Full screen item
        /// records directly. Otherwise there is one item per screen, numbered from 1, with the
        /// primary screen checked and labelled. Checks from earlier clicks are lost on each
        /// rebuild.
        /// </summary>
        private void LoadScreens()
        {
            tsmiRecFullscreen.DropDownItems.Clear();
            if (Screen.AllScreens.Length == 1)
                return;

            for (int i = 0; i < Screen.AllScreens.Length; i++)
            {
                Screen screen = Screen.AllScreens[i];

                ToolStripMenuItemEx item = new ToolStripMenuItemEx();
                item.Tag = screen;
                if (screen.Primary)
                {
                    item.Checked = true;
                    item.Text = string.Format("{0}{1}({2})", Lang.Get("screen"), i + 1, Lang.Get("primary_screen"));
                    log.InfoFormat("Screen {0} add, {1}.", i + 1, screen.DeviceName);
                }
                else
                {
                    item.Text = string.Format("{0}{1}", Lang.Get("screen"), i + 1);

                }
                item.Click += OnScreenItemClicked;
                tsmiRecFullscreen.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Builds the preset-size submenu once. Each item's Tag holds the Size returned by
        /// RecordEnv.GetPresetRegionSize, which OnPresetItemClicked unboxes. Both image states use
        /// the same blank transparent image.
        /// </summary>
        private void LoadPresetSizes()
        {
            tsmiRecAroundMouse.DropDownItems.Clear();
            tsmiRecAroundMouse.DropDown.ImageScalingSize = DpiHelper.GetScaledSize(26, 26);

            foreach (string presetRegion in RecordEnv.PresetRegions)
            {
                ToolStripMenuItemEx item = new ToolStripMenuItemEx();
                item.Text = presetRegion;
                item.Tag = RecordEnv.GetPresetRegionSize(presetRegion);
                item.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                item.SetImages(Properties.Resources.blank_transparent, Properties.Resources.blank_transparent);

                item.Click += OnPresetItemClicked;

                tsmiRecAroundMouse.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Builds the audio-format submenu once. No Tag is set, because OnAudioFormatClicked uses
        /// each item's Text as the format.
        /// </summary>
        private void LoadAudioFormats()
        {
            tsmiRecAudio.DropDownItems.Clear();
            tsmiRecAudio.DropDown.ImageScalingSize = DpiHelper.GetScaledSize(26, 26);

            foreach (string audioFormat in RecordEnv.AudioFormats)
            {
                ToolStripMenuItemEx item = new ToolStripMenuItemEx();
                item.Text = audioFormat;
                item.SetImages(Properties.Resources.blank_transparent, Properties.Resources.blank_transparent);

                item.Click += OnAudioFormatClicked;
                tsmiRecAudio.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Refreshes the audio-input checks and button from RecordEnv.UsingAudioInput. A non-empty
        /// inputToUse is stored first, and an empty one leaves the config unchanged. The final else
        /// covers the system-sound-and-microphone case.
        /// </summary>
        private void UpdateAudioInput(string inputToUse, bool checkDevice = false)
        {
            if (!string.IsNullOrEmpty(inputToUse))
                RecorderConfig.RecAudioInput = inputToUse;

            tsmiAudioNone.Checked = RecordEnv.UsingAudioInput == enumAudioInput.None;
            tsmiAudioSysSound.Checked = RecordEnv.UsingAudioInput == enumAudioInput.SystemSound;
            tsmiAudioMicrophone.Checked = RecordEnv.UsingAudioInput == enumAudioInput.Microphone;
            tsmiAudioSysAndMic.Checked = RecordEnv.UsingAudioInput == enumAudioInput.SystemSoundAndMicrophone;

            tsmiRecAudio.Enabled = RecordEnv.UsingAudioInput != enumAudioInput.None;

            if (tsmiAudioNone.Checked)
            {
                btnAudioInput.TextStr = Lang.Get("muted");
                btnAudioInput.SetImages(
                    ResMgr.Table.RecordAudioInputNoneGray,
                    ResMgr.Table.RecordAudioInputNoneWhite,
                    ResMgr.Table.RecordAudioInputNoneWhite
                    );
            }
            else if (tsmiAudioSysSound.Checked)
            {
                btnAudioInput.TextStr = tsmiAudioSysSound.Text;
                btnAudioInput.SetImages(
                    ResMgr.Table.RecordAudioInputSystemGray,
                    ResMgr.Table.RecordAudioInputSystemWhite,
                    ResMgr.Table.RecordAudioInputSystemWhite
                    );
            }
            else if (tsmiAudioMicrophone.Checked)
            {
                btnAudioInput.TextStr = tsmiAudioMicrophone.Text;
                btnAudioInput.SetImages(
                    ResMgr.Table.RecordAudioInputMikeGray,
                    ResMgr.Table.RecordAudioInputMikeWhite,
                    ResMgr.Table.RecordAudioInputMikeWhite
                    );
            }
            else
            {
                btnAudioInput.TextStr = tsmiAudioSysAndMic.Text;
                btnAudioInput.SetImages(
                    ResMgr.Table.RecordAudioInputBothGray,
                    ResMgr.Table.RecordAudioInputBothWhite,
                    ResMgr.Table.RecordAudioInputBothWhite
                    );
            }

            // The text and images may have changed, so the button width is recomputed from them.
            btnAudioInput.UpdateWidth();

            // Without checkDevice, entries stay enabled whatever devices exist. OnLoad passes
            // true, while menu clicks and language changes do not.
            if (!checkDevice)
                return;

            List<string> audioInputs = new List<string>();
            audioInputs.AddRange(RecordEnv.AudioInputs);

            // None is enabled only when it appears in RecordEnv.AudioInputs.
            this.tsmiAudioNone.Enabled = audioInputs.Contains(enumAudioInput.None.ToString());

            // Each source also needs its device, and both devices for the combined entry. If the
            // stored input is one that just got disabled, it falls back to "None" and None is
            // checked. Example: with no recording device and "Microphone" stored, Microphone is
            // disabled and unchecked and the config becomes "None".
            this.tsmiAudioSysSound.Enabled = RecordEnv.HasPlaybackDevice && audioInputs.Contains(enumAudioInput.SystemSound.ToString());
            if (!this.tsmiAudioSysSound.Enabled)
            {
                if (RecorderConfig.RecAudioInput == enumAudioInput.SystemSound.ToString())
                {
                    this.tsmiAudioSysSound.Checked = false;
                    RecorderConfig.RecAudioInput = enumAudioInput.None.ToString();
                    this.tsmiAudioNone.Checked = true;
                }
            }

            this.tsmiAudioMicrophone.Enabled = RecordEnv.HasRecordingDevice && audioInputs.Contains(enumAudioInput.Microphone.ToString());
            if (!this.tsmiAudioMicrophone.Enabled)
            {
                if (RecorderConfig.RecAudioInput == enumAudioInput.Microphone.ToString())
                {
                    this.tsmiAudioMicrophone.Checked = false;
                    RecorderConfig.RecAudioInput = enumAudioInput.None.ToString();
                    this.tsmiAudioNone.Checked = true;
                }
            }

            this.tsmiAudioSysAndMic.Enabled = RecordEnv.HasPlaybackDevice && RecordEnv.HasRecordingDevice && audioInputs.Contains(enumAudioInput.SystemSoundAndMicrophone.ToString());
            if (!this.tsmiAudioSysAndMic.Enabled)
            {
                if (RecorderConfig.RecAudioInput == enumAudioInput.SystemSoundAndMicrophone.ToString())
                {
                    this.tsmiAudioSysAndMic.Checked = false;
                    RecorderConfig.RecAudioInput = enumAudioInput.None.ToString();
                    this.tsmiAudioNone.Checked = true;
                }
            }

            // Recomputed because the fallback above may have changed the stored input to None.
            tsmiRecAudio.Enabled = RecordEnv.UsingAudioInput != enumAudioInput.None;
        }

        /// <summary>
        /// The bottom buttons call the same actions as the matching context-menu items.
        /// </summary>
        private void BindOperButtonEvents()
        {
            btnRemove.Click += (c, e) => RemoveSelectedItems();
            btnPlay.Click += (c, e) => PlaySelectedItem();
            btnOpenFolder.Click += (c, e) => OpenFolderSelectedItem();
            btnConvert.Click += (c, e) => VideoConvertSelectedItem();
        }

        private void BindListMenuItemEvents()
        {
            tsmiListPlay.Click += (c, e) => PlaySelectedItem();
            tsmiListConvert.Click += (c, e) => VideoConvertSelectedItem();
            tsmiListRename.Click += (c, e) => RenameSelectedItem();
            tsmiListOpenFolder.Click += (c, e) => OpenFolderSelectedItem();
            tsmiListRemove.Click += (c, e) => RemoveSelectedItems();
            // Clear selects all rows and then takes the normal removal path, so it asks for
            // confirmation and rows still processing survive.
            tsmiListClear.Click += (c, e) =>
            {
                dgvFileList.SelectAll();
                RemoveSelectedItems();
            };
        }

        private void BindDgvHotkeyEvents()
        {
            // KeyData includes modifier flags, so Ctrl+A matches only as the combined Keys.Control
            // | Keys.A value.
            dgvFileList.HotKeyEvent += (DataGridViewEx sender, DataGridViewEx.HotKeyEventArgs e) =>
                {
                    switch (e.KeyData)
                    {
                        case Keys.Delete:
                            RemoveSelectedItems();
                            break;
                        case Keys.F2:
                            RenameSelectedItem();
                            break;
                        case Keys.Control | Keys.A:
                            SelectedAllItems();
                            break;
                    }
                };
        }

        /// <summary>
        /// Returns true to let the recording start. That happens with no record, when the record
        /// needs no reminder or runs in the background, or when reminders are turned off in config.
        /// Otherwise the modal confirm dialog decides, and only OK allows the start.
        /// </summary>
        private bool ShowHotkeyReminder(IRecord record)
        {
            if (record == null)
                return true;

            if (!record.NeedShowHotkeyReminder
                || record.RunInBackground//设置后台录制不弹出热键提示
                || !RecorderConfig.RecShowHotkeyReminder)
            {
                return true;
            }

            using (RecConfirmForm confirmForm = new RecConfirmForm())
            {
                return confirmForm.ShowDialog(this) == DialogResult.OK;
            }
        }

        /// <summary>
        /// Open folder is not included here because it also works with no selection.
        /// </summary>
        private void UpdateOperButtons()
        {
            bool selected = dgvFileList.SelectedRows.Count > 0;
            btnRemove.Enabled = btnPlay.Enabled = btnConvert.Enabled = selected;
        }

        /// <summary>
        /// Converts milliseconds to whole seconds by integer division; example: 65999 ms shows 65.
        /// Any status other than Recording or Paused shows None with 0.
        /// </summary>
        private void UpdateStatus(long millisecond = 0)
        {
            if (Statusbar != null)
            {
                switch (Rec.Status)
                {
                    case enumRecStatus.Recording:
                        Statusbar.UpdateStatus(RecordStatusBar.RecStatus.Recording, (int)(millisecond / 1000));
                        break;
                    case enumRecStatus.Paused:
                        Statusbar.UpdateStatus(RecordStatusBar.RecStatus.Paused, (int)(millisecond / 1000));
                        break;
                    default:
                        Statusbar.UpdateStatus(RecordStatusBar.RecStatus.None, 0);
                        break;
                }
            }
        }

        /// <summary>
        /// Only the not-enough-space code produces a dialog; the others are only logged by
        /// OnRecError. Just the first character of message goes into the localized text, and a null
        /// or empty message gives "".
        /// </summary>
        private void ShowRecErrorMessage(enumErrorCode erroCode, string message)
        {
            if (erroCode == enumErrorCode.StoageSpaceNotEnough)
            {
                string messageBody = string.Format(Lang.Get("not_enough_space"), string.IsNullOrEmpty(message) ? "" : message.Substring(0, 1));
                MessageBoxForm.Show(this.FindForm(), messageBody, Lang.Get("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each style uses the same image for all three button states, and the style is remembered
        /// for later reapplying.
        /// </summary>
        private void SetStartButtonStyle(StartButtonStyle style)
        {
            switch (style)
            {
                case StartButtonStyle.Start:
                    btnRecord.SetImages(ResMgr.Table.RecRecordButtonStart, ResMgr.Table.RecRecordButtonStart, ResMgr.Table.RecRecordButtonStart);
                    btnRecord.TextStr = Lang.Get("rec_record_Start");
                    break;
                case StartButtonStyle.Stop:
                    btnRecord.SetImages(ResMgr.Table.RecRecordButtonStop, ResMgr.Table.RecRecordButtonStop, ResMgr.Table.RecRecordButtonStop);
                    btnRecord.TextStr = Lang.Get("rec_record_Stop");
                    break;
                default:
                    btnRecord.SetImages(ResMgr.Table.RecordButton, ResMgr.Table.RecordButton, ResMgr.Table.RecordButton);
                    btnRecord.TextStr = Lang.Get("rec_record_Record");
                    break;
            }
            currentStartButtonStyle = style;
        }

        /// <summary>
        /// Sets the renderers and DPI-scaled image sizes once. The audio button starts with
        /// system-sound images until UpdateAudioInput sets those matching the stored input.
        /// </summary>
        private void LoadVisualStyles()
        {
            this.Font = Fonts.Font12;
            this.meuRecord.Renderer = new RecordTypeMenuRender();//录制类型菜单
            this.meuAudioInput.Renderer = new AudioInputMenuRender();//音频类型菜单
            this.meuAudioInput.ImageScalingSize =
            this.meuList.ImageScalingSize = 
            this.meuRecord.ImageScalingSize = DpiHelper.GetScaledSize(26, 26);
            this.meuList.Renderer = new ContentMenuRender();//内容右键菜单

            btnRecord.SetImages(ResMgr.Table.RecordButton, ResMgr.Table.RecordButton, ResMgr.Table.RecordButton);
            btnAudioInput.SetImages(ResMgr.Table.RecordAudioInputSystemGray, ResMgr.Table.RecordAudioInputSystemWhite, ResMgr.Table.RecordAudioInputSystemWhite);

            tsmiRecRegion.SetImages(ResMgr.Table.RecordRegionNormal, ResMgr.Table.RecordRegionHover);
            tsmiRecFullscreen.SetImages(ResMgr.Table.RecordFullscreenNormal, ResMgr.Table.RecordFullscreenHover);
            tsmiRecAroundMouse.SetImages(ResMgr.Table.RecordAroundMouseNormal, ResMgr.Table.RecordAroundMouseHover);
            tsmiRecWebcam.SetImages(ResMgr.Table.RecordWebcamNormal, ResMgr.Table.RecordWebcamHover);
            tsmiRecAudio.SetImages(ResMgr.Table.RecordAudioNormal, ResMgr.Table.RecordAudioHover);

            tsmiAudioNone.SetImages(ResMgr.Table.RecordAudioNoneNormal, ResMgr.Table.RecordAudioNoneHover);
            tsmiAudioSysSound.SetImages(ResMgr.Table.RecordAudioSysSoundNormal, ResMgr.Table.RecordAudioSysSoundHover);
            tsmiAudioMicrophone.SetImages(ResMgr.Table.RecordAudioMikeNormal, ResMgr.Table.RecordAudioMikeHover);
            tsmiAudioSysAndMic.SetImages(ResMgr.Table.RecordAudioBothNormal, ResMgr.Table.RecordAudioBothHover);

            tsmiListPlay.SetImages(ResMgr.Table.RecordListPlayNormal, ResMgr.Table.RecordListPlayHover);
            tsmiListConvert.SetImages(ResMgr.Table.RecordListConvertNormal, ResMgr.Table.RecordListConvertHover);
            tsmiListRemove.SetImages(ResMgr.Table.RecordListRemoveNormal, ResMgr.Table.RecordListRemoveHover);
            tsmiListClear.SetImages(ResMgr.Table.RecordListClearNormal, ResMgr.Table.RecordListClearHover);
            tsmiListRename.SetImages(ResMgr.Table.RecordListRenameNormal, ResMgr.Table.RecordListRenameHover);
            tsmiListOpenFolder.SetImages(ResMgr.Table.RecordListOpenFolderNormal, ResMgr.Table.RecordListOpenFolderHover);
        }

        /// <summary>
        /// Scales the designer's fixed pixel sizes (37, 62, 20) to the current DPI and lays out the
        /// buttons, which depend on their text. OnLanguageChanged calls it after all texts change.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();
            const int HPadding = 10;

            dgvFileList.ColumnHeadersHeight = DpiHelper.GetScaledValue(37, ScaleXY.Y);
            dgvFileList.RowTemplate.Height = DpiHelper.GetScaledValue(62, ScaleXY.Y);
            colSel.Width = DpiHelper.GetScaledValue(20, ScaleXY.X);

            int hPadding = DpiHelper.GetScaledValue(HPadding, ScaleXY.X);

            int right = pnlBottom.ClientSize.Width - hPadding;
            // Buttons are placed right to left. Example at 100% scale: client width 1200 gives
            // right = 1190; a Convert width w puts it at 1190 - w, and the next button's right
            // edge is that Left minus 10.
            foreach (RoundButton button in new RoundButton[] { btnConvert, btnPlay, btnOpenFolder, btnRemove })
            {
                button.UpdateWidth();
                button.Left = (right - button.Width);
                right = (button.Left - hPadding);
            }

            btnRecord.ImageSize = btnAudioInput.ImageSize = DpiHelper.GetScaledSize(19, 19);

            btnRecord.UpdateWidth();
            btnAudioInput.UpdateWidth();

            // The audio-input button follows the record button with the same scaled gap, since the
            // record button's width changes with its text.
            btnAudioInput.Left = btnRecord.Right + hPadding;

            this.ResumeLayout();
        }

        /// <summary>
        /// Applies translated texts. Menu item texts are set before UpdateAudioInput because the
        /// audio button copies the checked item's text, replacing the placeholder set first.
        /// SetStartButtonStyle reapplies the current style to translate the record button, and
        /// layout runs last.
        /// </summary>
        private void OnLanguageChanged()
        {
            btnAudioInput.TextStr = Lang.Get("rec_record_AudioInput");

            tsmiRecRegion.Text = Lang.Get("rec_Region");
            tsmiRecFullscreen.Text = Lang.Get("rec_RegionFullScreen");
            tsmiRecAroundMouse.Text = Lang.Get("rec_record_AroundMouse");
            tsmiRecWebcam.Text = Lang.Get("rec_record_WebCamera");
            tsmiRecAudio.Text = Lang.Get("rec_record_OnlyAudio");

            tsmiAudioNone.Text = Lang.Get("rec_record_None");
            tsmiAudioSysSound.Text = Lang.Get("rec_record_SystemSound");
            tsmiAudioMicrophone.Text = Lang.Get("rec_record_Microphone");
            tsmiAudioSysAndMic.Text = Lang.Get("rec_record_SysSoundAndMicrophone");

            tsmiListPlay.Text = Lang.Get("play");
            tsmiListConvert.Text = Lang.Get("convert");
            tsmiListRemove.Text = Lang.Get("remove_selected");
            tsmiListClear.Text = Lang.Get("clear_task");
            tsmiListRename.Text = Lang.Get("rec_record_Rename");
            tsmiListOpenFolder.Text = Lang.Get("open_folder");

            btnRemove.TextStr = Lang.Get("remove_selected");
            btnPlay.TextStr = Lang.Get("play");
            btnOpenFolder.TextStr = Lang.Get("open_folder");
            btnConvert.TextStr = Lang.Get("convert");
            colFileName.HeaderText = Lang.Get("download_listheader_filename");
            colSize.HeaderText = Lang.Get("download_listheader_size");
            colDuration.HeaderText = Lang.Get("duration");

            SetStartButtonStyle(currentStartButtonStyle);

            this.UpdateAudioInput(RecordEnv.UsingAudioInput.ToString());
            this.UpdateStatus();
            this.UpdateLayout();
        }
        #endregion

        /// <summary>
        /// Record appears when there is no last record, Start when a last record can be repeated,
        /// and Stop while recording.
        /// </summary>
        public enum StartButtonStyle
        {
            Record,
            Start,
            Stop
        }

        /// <summary>
        /// 用户点击录制意图（快捷键或点按钮
        /// </summary>
        public enum QuickRecordType
        {
            NotCare = 0,

            RepeatLast = 1,

            AllInOne = 2,

            Fullscreen = 3,
        }
    }
}
