/*
 * Hosts a waveform audio editor in a popup window, turning toolbar, menu and button actions into
 * calls on one shared Editor and reflecting the editor's and player's callbacks back into labels,
 * buttons and menu items. Startup is split: the constructor builds the controls, styles and texts;
 * OnLoad starts the recording device, hooks the editor events and fills the menu dispatch table;
 * OnShown loads a preset file. Long operations run through EditorActionWithLoadingForm, which
 * starts the editor call and then blocks on a modal loading dialog. Shutdown reverses OnLoad in
 * two steps: OnClosing unhooks callbacks and sets formClosing, then OnClosed cleans up the editor
 * and releases the device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using log4net;

using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Forms;
using Zenvitor.RecordAudio;
using Zenvitor.AudioEditor;
using Zenvitor.VideoDownloadCapture.Audio;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Zenvitor.VideoDownloadCapture
{
    public partial class AudioEditorForm : PopupFrameForm
    {
        /// <summary>
        /// Parameterless handler stored per EditorMenuCode in menuEventMap, so every menu path ends
        /// in a call with no arguments.
        /// </summary>
        private delegate void MenuItemClickHandler();
        /// <summary>
        /// Editor call passed to EditorActionWithLoadingForm; it runs before the modal loading
        /// dialog opens.
        /// </summary>
        private delegate void SimpleEditorAct();

        /// <summary>
        /// Logger for menu dispatch errors, editor state changes and failed editor actions.
        /// </summary>
        private ILog log = LogManager.GetLogger(typeof(AudioEditorForm));

        /// <summary>
        /// The one editor instance for this form; it owns the waveform drawn into picWave and the
        /// Player driven by the playback buttons.
        /// </summary>
        private Editor editor = new Editor();

        /// <summary>
        /// True from the Loading, Exporting or Analyzing state until AnalyzeEnded, Exported or
        /// Error; UpdateMenuItem uses it alone to enable the overwrite-with-file item.
        /// </summary>
        private bool loadingFile = false;
        /// <summary>
        /// Playback flags set only by OnPlayerStateChanged; at most one of playing-all and
        /// playing-selection is true, and the play buttons read them to choose between start, pause
        /// and resume.
        /// </summary>
        private bool playerPlayingAll = false;
        private bool playerPlayingSel = false;
        private bool playerPaused = false;

        /// <summary>
        /// Counts timerNotify ticks since the last export notice; NotifyFileExported resets it to
        /// 0.
        /// </summary>
        private int notifyTimerTickCount = 0;

        /// <summary>
        /// Selection length in milliseconds, copied from EditorEventArgs.SelectionDurationMS; zero
        /// means no selection.
        /// </summary>
        private long selectionDuration = 0;
        /// <summary>
        /// Setter raises OnSelectionDurationChanged only when the value changes, so repeated
        /// selection events with the same length do not re-run the enable logic.
        /// </summary>
        private long SelectionDuration
        {
            get
            {
                return selectionDuration;
            }
            set
            {
                if (selectionDuration != value)
                {
                    selectionDuration = value;
                    OnSelectionDurationChanged();
                }
            }
        }

        /// <summary>
        /// The current file; it starts as the file to open on show, and after an export it becomes
        /// the exported file, which is what the exported-file link and the loading dialog refer to.
        /// </summary>
        private FileRelatedObject fileObj = null;
        public FileRelatedObject FileObj
        {
            get
            {
                return fileObj;
            }
            // OnFileObjChanged runs only when the new reference differs by the != test, and it
            // toggles the exported-file link.
            set
            {
                if (fileObj != value)
                {
                    fileObj = value;

                    OnFileObjChanged();
                }
            }
        }

        /// <summary>
        /// Most recent availability args from the editor, kept so the menu state reflects the last
        /// report.
        /// </summary>
        private EditorEventArgs LastEditorEventArgs { get; set; }
        /// <summary>
        /// Path of the last file opened through LoadFile; export defaults are built from it, not
        /// from FileObj, so an export does not change the name suggested for the next export.
        /// </summary>
        private string originalFilePath = "";

        /// <summary>
        /// Filled in OnLoad by RegisterMenuEventHandlers; until then, and in design mode, every
        /// menu code falls to the error log in OnMenuItemClicked.
        /// </summary>
        private Dictionary<EditorMenuCode, MenuItemClickHandler> menuEventMap
            = new Dictionary<EditorMenuCode, MenuItemClickHandler>();

        /// <summary>
        /// Set once in OnClosing after callbacks are unhooked; every editor and player callback
        /// checks it first and returns, so no UI updates are queued after close starts.
        /// </summary>
        bool formClosing = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public AudioEditorForm()
            : base()
        {
            // Must run first: the click wiring and style setup below touch controls that this call
            // creates.
            this.InitializeComponent();

            // Attaches the Click lambdas now, while the dispatch table stays empty until OnLoad; a
            // click in between is only logged.
            this.RegisterMenuItemClickEvents();
            this.LoadVisualStyles();

            // Header height is scaled for DPI, and the top padding is set to match so the docked
            // panels begin below the custom header, 42 pixels at a scale of 1.
            this.HeaderHeight = DpiHelper.GetScaledValue(42, ScaleXY.Y);
            this.Padding = new Padding(this.Padding.Left, this.HeaderHeight, this.Padding.Right, this.Padding.Bottom);


            // Sets the localized texts and then runs UpdateLayout, so control widths follow the
            // translated strings.
            this.OnLanguageChanged();

            // The waveform box stays hidden here.
            picWave.Visible = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Device and editor setup is skipped in the designer, and OnClosed skips the matching
            // teardown by the same test.
            if (!this.DesignMode)
            {
                // Order matters: the audio environment is initialized and the device started
                // before the editor is bound to picWave in InitEditor.
                AudioEditorEnv.InitRecAudio();
                RecAudio.StartDevice();
                this.InitEditor();

                // Keeps the static Editor.ExportFolder in step with the output folder setting;
                // OnClosed removes this handler.
                AppSettings.PropertyChanged += this.OnAppSettingsChanged;

                // Menu codes become usable only from here on; Dictionary.Add would throw if this
                // ran a second time for the same form.
                this.RegisterMenuEventHandlers();
                // Shows zero placeholders in every duration label until the editor reports real
                // values.
                this.ResetDurationText();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // A caller can set FileObj before showing the form; the file is then opened as soon as
            // the window is visible, so the loading dialog has an owner on screen.
            if (FileObj != null)
            {
                this.LoadFile();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            // Teardown runs only when no handler cancelled the close. The window hides first, then
            // UnInitEditor unhooks events and stops playback, and only then is formClosing set.
            if (!e.Cancel)
            {
                this.Hide();

                this.UnInitEditor();

                formClosing = true;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Second half of shutdown: editor cleanup, the settings handler, then the device, in
            // reverse of OnLoad.
            if (!this.DesignMode)
            {
                this.editor.CleanUp();

                AppSettings.PropertyChanged -= this.OnAppSettingsChanged;

                RecAudio.StopDevice();
                AudioEditorEnv.ReleaseRecAudio();
            }
        }

        /// <summary>
        /// Title text is drawn in white over the colored header.
        /// </summary>
        protected override Brush WinTitleBrush
        {
            get
            {
                return Brushes.White;
            }
        }

        /// <summary>
        /// Picks each header button image by priority: pressed, then hovered, then normal. The
        /// maximize button shows restore images while the window is maximized, and the minimize and
        /// maximize buttons are drawn only when those boxes are enabled.
        /// </summary>
        protected override void DrawButtons(Graphics graphics)
        {
            Image closeImg = (this.MouseDownBtnClose ? ResMgr.Table.HeaderCloseBtnDown
                : (this.MouseHoverBtnClose ? ResMgr.Table.HeaderCloseBtnHover : ResMgr.Table.AudioToolFormCloseBtnNormal));
            graphics.DrawImage(closeImg, this.GetCloseButtonRect());

            if (this.MaximizeBox)
            {
                bool isMaximized = (this.WindowState == FormWindowState.Maximized);
                Image maxImg = isMaximized ? ResMgr.Table.HeaderRestoreBtnNormal : ResMgr.Table.HeaderMaxBtnNormal;
                if (this.MouseDownBtnMax)
                {
                    maxImg = isMaximized ? ResMgr.Table.HeaderRestoreBtnDown : ResMgr.Table.HeaderMaxBtnDown;
                }
                else if (this.MouseHoverBtnMax)
                {
                    maxImg = isMaximized ? ResMgr.Table.HeaderRestoreBtnHover : ResMgr.Table.HeaderMaxBtnHover;
                }
                graphics.DrawImage(maxImg, this.GetMaxButtonRect());
            }

            if (this.MinimizeBox)
            {
                Image minImg = (this.MouseDownBtnMin ? ResMgr.Table.HeaderMinBtnDown
                    : (this.MouseHoverBtnMin ? ResMgr.Table.HeaderMinBtnHover : ResMgr.Table.HeaderMinBtnNormal));
                graphics.DrawImage(minImg, this.GetMinButtonRect());
            }
        }

        /// <summary>
        /// Maps each menu code to its handler. Every code used in RegisterMenuItemClickEvents has
        /// an entry here, so once OnLoad has run every menu item reaches a handler.
        /// </summary>
        private void RegisterMenuEventHandlers()
        {
            this.menuEventMap.Add(EditorMenuCode.FILE_LOAD, this.OnFileLoad);
            this.menuEventMap.Add(EditorMenuCode.FILE_SAVE_AS, this.OnFileSaveAs);
            this.menuEventMap.Add(EditorMenuCode.FILE_CLOSE, this.OnFileClose);

            this.menuEventMap.Add(EditorMenuCode.EDIT_CUT, this.OnEditCut);
            this.menuEventMap.Add(EditorMenuCode.EDIT_COPY, this.OnEditCopy);
            this.menuEventMap.Add(EditorMenuCode.EDIT_PASTE_APPEND, this.OnEditPasteAppend);
            this.menuEventMap.Add(EditorMenuCode.EDIT_PASTE_INSERT, this.OnEditPasteInsert);
            this.menuEventMap.Add(EditorMenuCode.EDIT_PASTE_MIX, this.OnEditPasteMix);
            this.menuEventMap.Add(EditorMenuCode.EDIT_DELETE_SELECT, this.OnEditDeleteSelect);
            this.menuEventMap.Add(EditorMenuCode.EDIT_REDUCE_TO_SELECT, this.OnEditReduceToSel);
            this.menuEventMap.Add(EditorMenuCode.EDIT_SELECT_ALL, this.OnEditSelAll);
            this.menuEventMap.Add(EditorMenuCode.EDIT_INVERT_SELECT, this.OnEditInvertSel);

            this.menuEventMap.Add(EditorMenuCode.TOOL_INSERT_SILENCE, this.OnToolsInsertSilence);
            this.menuEventMap.Add(EditorMenuCode.TOOL_APPEND_SOUND_FILE, this.OnToolsAppendSounFile);
            this.menuEventMap.Add(EditorMenuCode.TOOL_INSERT_SOUND_FILE, this.OnToolsInserSoundFile);
            this.menuEventMap.Add(EditorMenuCode.TOOL_MIX_SOUND_FILE, this.OnToolsMixSoundFile);
            this.menuEventMap.Add(EditorMenuCode.TOOL_OVERWRITE_WITH_SOUND_FILE, this.OnToolsOverrideSoundFile);

            this.menuEventMap.Add(EditorMenuCode.ZOOM_TO_SELECT, this.OnZoomToSel);
            this.menuEventMap.Add(EditorMenuCode.ZOOM_TO_FULL_WAVE, this.OnZoomToFullWave);
            this.menuEventMap.Add(EditorMenuCode.ZOOM_IN, this.OnZoomIn);
            this.menuEventMap.Add(EditorMenuCode.ZOOM_OUT, this.OnZoomOut);
        }

        /// <summary>
        /// Each item's Click sends a fixed EditorMenuCode to OnMenuItemClicked rather than calling
        /// a handler directly, so the same code path serves menu clicks and any outside caller of
        /// the public OnMenuItemClicked.
        /// </summary>
        private void RegisterMenuItemClickEvents()
        {
            this.tsmiFileLoad.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.FILE_LOAD);
            };
            this.tsmiFileSaveAs.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.FILE_SAVE_AS);
            };
            this.tsmiFileClose.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.FILE_CLOSE);
            };
            this.tsmiEditCut.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.EDIT_CUT);
            };
            this.tsmiEditCopy.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.EDIT_COPY);
            };
            this.tsmiEditInsert.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.EDIT_PASTE_INSERT);
            };
            this.tsmiEditAppend.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.EDIT_PASTE_APPEND);
            };
            this.tsmiEditMix.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.EDIT_PASTE_MIX);
            };
            this.tsmiEditDelSel.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.EDIT_DELETE_SELECT);
            };
            this.tsmiEditReduceSel.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.EDIT_REDUCE_TO_SELECT);
            };
            this.tsmiEditSelAll.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.EDIT_SELECT_ALL);
            };
            this.tsmiEditInvert.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.EDIT_INVERT_SELECT);
            };
            this.tsmiToolsSilence.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.TOOL_INSERT_SILENCE);
            };
            this.tsmiToolsAppend.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.TOOL_APPEND_SOUND_FILE);
            };
            this.tsmiToolsInsert.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.TOOL_INSERT_SOUND_FILE);
            };
            this.tsmiToolsMix.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.TOOL_MIX_SOUND_FILE);
            };
            this.tsmiToolsOverwrite.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.TOOL_OVERWRITE_WITH_SOUND_FILE);
            };
            this.tsmiZoomToSel.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.ZOOM_TO_SELECT);
            };
            this.tsmiZoomToFull.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.ZOOM_TO_FULL_WAVE);
            };
            this.tsmiZoomIn.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.ZOOM_IN);
            };
            this.tsmiZoomOut.Click += (sender, e) =>
            {
                this.OnMenuItemClicked(EditorMenuCode.ZOOM_OUT);
            };
        }

        /// <summary>
        /// Public entry point for menu actions: brings the form forward, then runs the mapped
        /// handler. Unknown codes and null entries are logged as errors and ignored.
        /// </summary>
        public void OnMenuItemClicked(EditorMenuCode emCode)
        {
            this.BringToFront();
            if (this.menuEventMap.ContainsKey(emCode) && this.menuEventMap[emCode] != null)
            {
                this.menuEventMap[emCode]();
            }
            else
            {
                log.ErrorFormat("Unknown menu event, {0}.", emCode.ToString());
            }
        }

        #region Event handlers for menu item

        private void OnFileLoad()
        {
            // File.Exists returns false for a null or empty path, so a cancelled browse falls
            // through with no change.
            string filePath = Editor.BrowseFile();

            if (File.Exists(filePath))
            {
                // Assigning FileObj before LoadFile matters because LoadFile reads the path from
                // it and records originalFilePath.
                this.FileObj = new FileRelatedObject(filePath);
                this.LoadFile();
            }
        }

        private void OnFileSaveAs()
        {
            // Same export path as the Export button, minus the trial check done there.
            this.ExportAudio();
        }

        private void OnFileClose()
        {
            this.Close();
        }

        private void OnEditCut()
        {
            // Cut changes the audio, so it runs under the loading dialog with cancel disabled;
            // copy below only reads the selection and is called directly.
            this.EditorActionWithLoadingForm(() =>
            {
                this.editor.Cut();
            }, false, "cut");
        }

        private void OnEditCopy()
        {
            this.editor.Copy();
        }

        private void OnEditPasteAppend()
        {
            this.EditorActionWithLoadingForm(() =>
            {
                this.editor.PasteInAppendMode();
            },  false, "paste append");
        }

        private void OnEditPasteInsert()
        {
            this.EditorActionWithLoadingForm(() =>
            {
                this.editor.PasteInInsertMode();
            }, false, "paste insert");
        }

        private void OnEditPasteMix()
        {
            this.EditorActionWithLoadingForm(() =>
            {
                this.editor.PasteInMixMode();
            }, false, "paste mix");
        }

        private void OnEditDeleteSelect()
        {
            this.EditorActionWithLoadingForm(() =>
            {
                this.editor.DeleteSelectedSection();
            }, false, "delete select");
        }

        private void OnEditReduceToSel()
        {
            this.EditorActionWithLoadingForm(() =>
            {
                this.editor.ReduceToSelectedSection();
            }, false, "reduce to sel");
        }

        private void OnEditSelAll()
        {
            this.editor.SelectAll();
        }

        private void OnEditInvertSel()
        {
            this.editor.UnSelectAll();
        }

        private void OnToolsInsertSilence()
        {
            // Stays 0 when the dialog is cancelled, so the silence insert below is skipped; a
            // returned length of 0 is skipped the same way.
            long silenceMs = 0;

            using (AudioSilenceForm silenceForm = new AudioSilenceForm())
            {
                if (silenceForm.ShowDialog(this) == DialogResult.OK)
                {
                    silenceMs = silenceForm.SilenceLengthMS;
                }
            }

            if (silenceMs > 0)
            {
                this.EditorActionWithLoadingForm(() =>
                {
                    this.editor.InsertSilent(silenceMs);
                }, false, "insert silence");
            }
        }

        private void OnToolsAppendSounFile()
        {
            // Append, insert, mix and overwrite all share this pattern: browse, check the file
            // exists, then run the editor call under the non-cancellable loading dialog.
            string filePath = Editor.BrowseFile();

            if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
            {
                this.EditorActionWithLoadingForm(() =>
                {
                    this.editor.AppendFile(filePath);
                }, false, "append sound file");
            }
        }

        private void OnToolsInserSoundFile()
        {
            string filePath = Editor.BrowseFile();
            if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
            {
                this.EditorActionWithLoadingForm(() =>
                {
                    this.editor.InsertFile(filePath);
                }, false, "insert sound file");
            }
        }

        private void OnToolsMixSoundFile()
        {
            string filePath = Editor.BrowseFile();
            if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
            {
                this.EditorActionWithLoadingForm(() =>
                {
                    this.editor.MixFile(filePath);
                }, false, "mix sound file");
            }
        }

        private void OnToolsOverrideSoundFile()
        {
            // Replaces the editor contents through editor.LoadFile but leaves FileObj and
            // originalFilePath unchanged, so titles and export defaults still refer to the
            // previously loaded file.
            string filePath = Editor.BrowseFile();
            if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
            {
                this.EditorActionWithLoadingForm(() =>
                {
                    this.editor.LoadFile(filePath);
                }, false, "ovride sound file");
            }
        }

        private void OnZoomToSel()
        {
            // Zoom actions are quick view changes and call the editor directly, without the
            // loading dialog.
            this.editor.ZoomToSelection();
        }

        private void OnZoomToFullWave()
        {
            this.editor.ZoomToFull();
        }

        private void OnZoomIn()
        {
            this.editor.ZoomIn();
        }

        private void OnZoomOut()
        {
            this.editor.ZoomOut();
        }

        #endregion

        #region UI event handlers

        private void pnlBottom_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel line along the panel's top edge; Right - 1 is used because
            // ClientRectangle.Right lies one pixel past the last column.
            using (Pen seperatorPen = new Pen(this.seperatorColor))
            {
                e.Graphics.DrawLine(seperatorPen, this.pnlBottom.ClientRectangle.Left, this.pnlBottom.ClientRectangle.Top,
                                    this.pnlBottom.ClientRectangle.Right - 1, this.pnlBottom.ClientRectangle.Top);
            }
        }

        /// <summary>
        /// Acts as a toggle: while playing all it pauses or resumes based on playerPaused,
        /// otherwise it starts full playback. The button images change later, when the player
        /// reports its new state.
        /// </summary>
        private void btnPlayAll_Click(object sender, EventArgs e)
        {
            if (this.playerPlayingAll)
            {
                if (this.playerPaused)
                {
                    this.editor.Player.Resume();
                }
                else
                {
                    this.editor.Player.Pause();
                }
            }
            else
            {
                this.editor.Player.PlayAllSection();
            }
        }

        /// <summary>
        /// Same toggle as play-all but for the selection; starting selection playback while playing
        /// all is possible, and OnPlayerStateChanged then resets the play-all button.
        /// </summary>
        private void btnPlaySelection_Click(object sender, EventArgs e)
        {
            if (this.playerPlayingSel)
            {
                if (this.playerPaused)
                {
                    this.editor.Player.Resume();
                }
                else
                {
                    this.editor.Player.Pause();
                }
            }
            else
            {
                this.editor.Player.PlaySelectedSection();
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Stopping is expected to produce a PlayEnded report, which clears the flags and
            // images in ResetPlaybackItems.
            this.editor.Player.Stop();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // With the trial limit set, the warning is shown first and the export below runs
            // afterwards.
            if (RegisterMgr.HasTrialLimited)
            {
                RegisterMgr.WarnTrial(this.FindForm());
            }

            this.ExportAudio();
        }

        /// <summary>
        /// Cancels an export in progress; any exception from the editor is logged rather than
        /// shown.
        /// </summary>
        private void btnExportCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.editor.ExportCancel();
                this.log.InfoFormat("Exporting canceled.");
            }
            catch (Exception ex)
            {
                this.log.ErrorFormat("Failed to cancel export, {0}.", ex.Message);
            }
        }

        private void lblStatus_SizeChanged(object sender, EventArgs e)
        {
            // lblStatus auto-sizes, so each text change moves the percentage label to sit right
            // after the status text.
            this.lblStatusProcess.Left = this.lblStatus.Right;
        }

        private void rbtnExportFull_CheckedChanged(object sender, EventArgs e)
        {
            // The duration label beside each export option is enabled only while that option is
            // checked, so the user sees which length will be exported.
            this.lblExportAllDuration.Enabled = this.rbtnExportFull.Checked;
        }

        private void rbtnExportSelection_CheckedChanged(object sender, EventArgs e)
        {
            this.lblExportSelDuration.Enabled = this.rbtnExportSelection.Checked;
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            this.editor.ZoomIn();
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            this.editor.ZoomOut();
        }

        /// <summary>
        /// After an export, FileObj is the exported file, so this opens its folder with that file
        /// passed along.
        /// </summary>
        private void lnkFileExported_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.FileObj != null)
            {
                FileDirectoryHelper.OpenDirectory(this.FileObj.Directory, this.FileObj.FullPath);
            }
        }

        private void lnkFileExported_MouseEnter(object sender, EventArgs e)
        {
            // Hover and leave set the link and visited colors together, so a visited link keeps
            // the same hover look.
            this.lnkFileExported.LinkColor = this.lnkFileExported.VisitedLinkColor = Color.FromArgb(114, 190, 212);
        }

        private void lnkFileExported_MouseLeave(object sender, EventArgs e)
        {
            this.lnkFileExported.LinkColor = this.lnkFileExported.VisitedLinkColor = Color.FromArgb(123, 123, 123);
        }

        private void timerNotify_Tick(object sender, EventArgs e)
        {
            // With the designer interval of 250 ms, the count reaches 24 on the 25th tick, so the
            // exported notice hides about 6.25 seconds after NotifyFileExported starts the timer.
            // The count still increments after the stop.
            if (this.notifyTimerTickCount >= 24)
            {
                this.timerNotify.Stop();
                this.picExported.Visible = this.lnkFileExported.Visible = false;
            }
            this.notifyTimerTickCount++;
        }

        #endregion

        #region Event handlers for top toolbarButtons

        private void btnLoadFile_RegionClick(object sender, EventArgs e)
        {
            // Same as File > Load: a cancelled or missing file leaves the current file untouched.
            string filePath = Editor.BrowseFile();

            if (File.Exists(filePath))
            {
                this.FileObj = new FileRelatedObject(filePath);
                this.LoadFile();
            }
        }

        private void btnFile_RegionClick(object sender, EventArgs e)
        {
            // Opens the drop-down at the button's left edge, 2 scaled pixels below its bottom; the
            // other three top buttons place their menus the same way.
            this.menuFile.Show(btnFile.PointToScreen(
                new Point(0, this.btnFile.Height + DpiHelper.GetScaledValue(2, ScaleXY.Y))));
        }

        private void btnEdit_RegionClick(object sender, EventArgs e)
        {
            this.menuEdit.Show(btnEdit.PointToScreen(
                new Point(0, this.btnEdit.Height + DpiHelper.GetScaledValue(2, ScaleXY.Y))));
        }

        private void btnTools_RegionClick(object sender, EventArgs e)
        {
            this.menuTools.Show(btnTools.PointToScreen(
                new Point(0, this.btnTools.Height + DpiHelper.GetScaledValue(2, ScaleXY.Y))));
        }

        private void btnZoom_RegionClick(object sender, EventArgs e)
        {
            this.menuZoom.Show(btnZoom.PointToScreen(
                new Point(0, this.btnZoom.Height + DpiHelper.GetScaledValue(2, ScaleXY.Y))));
        }

        #endregion

        /// <summary>
        /// Copies the editor's availability flags onto the menu items; a null argument leaves every
        /// item as it was.
        /// </summary>
        private void UpdateMenuItem(EditorEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            this.tsmiFileSaveAs.Enabled = e.IsExportAvailable;

            this.tsmiEditCut.Enabled = e.IsCutAvailable;
            this.tsmiEditCopy.Enabled = e.IsCopyAvailable;
            this.tsmiEditAppend.Enabled = e.IsPasteAppendModeAvailable;
            this.tsmiEditInsert.Enabled = e.IsPasteInsertModeAvailable;
            this.tsmiEditMix.Enabled = e.IsPasteMixModeAvailable;
            this.tsmiEditDelSel.Enabled = e.IsDeleteSelectionAvailable;
            this.tsmiEditReduceSel.Enabled = e.IsReduceToSelectionAvailable;
            this.tsmiEditSelAll.Enabled = e.IsSelectAllAvailable;
            this.tsmiEditInvert.Enabled = e.IsInvertSelectionAvailable;

            this.tsmiToolsSilence.Enabled = e.IsInsertSilenceAvailable;
            this.tsmiToolsAppend.Enabled = e.IsAppendFileAvailable;
            this.tsmiToolsInsert.Enabled = e.IsInsertFileAvailable;
            this.tsmiToolsMix.Enabled = e.IsMixFileAvailable;
            // Overwrite ignores the editor flags and is blocked only while a load, analysis or
            // export is under way.
            this.tsmiToolsOverwrite.Enabled = !this.loadingFile;

            this.tsmiZoomIn.Enabled = e.IsZoomInAvailable;
            this.tsmiZoomOut.Enabled = e.IsZoomOutAvailable;
            this.tsmiZoomToFull.Enabled = e.IsZoomToFullAvailable;
            this.tsmiZoomToSel.Enabled = e.IsZoomToSelectionAvailable;
        }

        #region Editor related

        /// <summary>
        /// Subscribes the form to every editor and player callback before the editor is bound to
        /// picWave, so reports raised during Init are received. UnInitEditor removes exactly this
        /// set of handlers.
        /// </summary>
        private void InitEditor()
        {
            this.editor.onProcessChanged += OnEditorProcessChanged;
            this.editor.onStateChanged += OnEditorStateChanged;
            this.editor.onDurationChanged += OnEditorDurationChanged;
            this.editor.onDisplayRangeChanged += OnEditorDisplayRangeChanged;
            this.editor.onSelectionChanged += OnEditorSelectionChanged;
            this.editor.onOperateAvailableChanged += OnEditorOperateAvailableChanged;

            this.editor.Player.onStateChanged += OnPlayerStateChanged;
            this.editor.Player.onPositionChanged += OnPlayerPositionChanged;

            this.editor.Init(this.picWave, null, null);

            // Export folder is static on Editor and is seeded from settings here;
            // OnAppSettingsChanged keeps it current.
            Editor.ExportFolder = AppSettings.AudioEditorOutputDir;
        }

        /// <summary>
        /// Called from OnClosing: unhooks the same handlers InitEditor added and stops the player,
        /// before formClosing is set.
        /// </summary>
        private void UnInitEditor()
        {
            this.editor.onProcessChanged -= OnEditorProcessChanged;
            this.editor.onStateChanged -= OnEditorStateChanged;
            this.editor.onDurationChanged -= OnEditorDurationChanged;
            this.editor.onDisplayRangeChanged -= OnEditorDisplayRangeChanged;
            this.editor.onSelectionChanged -= OnEditorSelectionChanged;
            this.editor.onOperateAvailableChanged -= OnEditorOperateAvailableChanged;

            this.editor.Player.onStateChanged -= OnPlayerStateChanged;
            this.editor.Player.onPositionChanged -= OnPlayerPositionChanged;

            this.editor.Player.Stop();
        }

        /// <summary>
        /// Progress callbacks go through SafeInvokeCallback before touching controls. At 100 or
        /// more the percentage label is hidden.
        /// </summary>
        private void OnEditorProcessChanged(Editor sender, int process)
        {
            if (formClosing)
            {
                return;
            }

            this.SafeInvokeCallback(() =>
            {
                this.lblStatusProcess.Text = process.ToString() + "%";
                if (process >= 100)
                {
                    this.lblStatusProcess.Visible = false;
                }
            });
        }

        /// <summary>
        /// Maps editor states to UI enablement. Loading and Exporting lock the file-dependent
        /// controls; Analyzing also clears the selection length and resets playback; AnalyzeEnded,
        /// Exported and Error unlock them again.
        /// </summary>
        private void OnEditorStateChanged(Editor sender, EditorEventArgs e)
        {
            if (formClosing)
            {
                return;
            }

            MethodInvoker act = () =>
            {
                this.log.DebugFormat("Editor state changed, {0}.", e.State.ToString());

                this.lblStatus.Text = this.GetEditorStateDescStr(e);
                switch (e.State)
                {
                    case enumEditorState.Loading:
                    case enumEditorState.Exporting:
                        this.loadingFile = true;
                        this.EnableItemsWhenFileLoaded(false);
                        this.lblStatusProcess.Visible = true;
                        break;
                    case enumEditorState.Analyzing:
                        {
                            this.loadingFile = true;
                            this.lblStatusProcess.Visible = true;

                            // Setting the selection length to 0 runs OnSelectionDurationChanged
                            // when it was non-zero, which disables selection playback and forces
                            // the export choice back to All.
                            this.SelectionDuration = 0;
                            this.EnableItemsWhenFileLoaded(false);
                            this.EnableItemsWhenSelectionChanged(false);
                            this.ResetPlaybackItems(false);
                            break;
                        }
                    case enumEditorState.AnalyzeEnded:
                        this.loadingFile = false;
                        this.lblStatusProcess.Visible = false;
                        this.EnableItemsWhenFileLoaded(true);
                        // If Lang.Get returns "Audio Editor" and the file is song.mp3, the title
                        // becomes "Audio Editor  -song.mp3", with two spaces from the format
                        // string and the prefix.
                        this.Text = string.Format("{0} {1}", Lang.Get("audio_editor"),
                            this.FileObj != null ? (" -" + this.FileObj.FileName) : "");
                        break;
                    case enumEditorState.Exported:
                        this.loadingFile = false;
                        // FileObj switches to the exported file before NotifyFileExported, which
                        // reads its path for the link text and tooltip.
                        this.FileObj = new FileRelatedObject(e.ExportedFile);
                        this.EnableItemsWhenFileLoaded(true);
                        this.Text = string.Format("{0} {1}", Lang.Get("audio_editor"),
                            this.FileObj != null ? (" -" + this.FileObj.FileName) : "");
                        this.NotifyFileExported();
                        break;
                    case enumEditorState.Error:
                        this.loadingFile = false;
                        this.lblStatusProcess.Visible = false;
                        this.EnableItemsWhenFileLoaded(true);
                        break;
                    default:
                        // Other states, such as Editing or EditEnded, change only the status text
                        // and hide the percentage.
                        this.lblStatusProcess.Visible = false;
                        break;
                }
            };

            this.SafeInvokeCallback(act);
        }

        private void OnEditorDurationChanged(Editor sender, EditorEventArgs e)
        {
            if (this.formClosing)
            {
                return;
            }
            this.SafeInvokeCallback(() =>
            {
                // The same total duration string feeds both the file-duration label and the export
                // All label.
                this.lblExportAllDuration.Text = e.TotalDuration.Trim();
                this.lblTotalDuration.Text = e.TotalDuration.Trim();
            });
        }

        private void OnEditorDisplayRangeChanged(Editor sender, EditorEventArgs e)
        {
            if (this.formClosing)
            {
                return;
            }
            this.SafeInvokeCallback(() =>
            {
                this.lblRangeBegin.Text = e.VisibleRangeBegin.Trim();
                this.lblRangeEnd.Text = e.VisibleRangeEnd.Trim();
                this.lblRangeDuration.Text = e.VisibleRangeDuration.Trim();
            });
        }

        private void OnEditorSelectionChanged(Editor sender, EditorEventArgs e)
        {
            if (this.formClosing)
            {
                return;
            }
            MethodInvoker act = () =>
            {
                this.lblSelectionBegin.Text = e.SelectionBegin.Trim();
                this.lblSelectionEnd.Text = e.SelectionEnd.Trim();
                this.lblSelectionDuration.Text = e.SelectionDuration.Trim();
                // Going through the property lets a changed length re-run the enable logic for
                // selection playback and selection export.
                this.SelectionDuration = e.SelectionDurationMS;

                this.lblSelectionBegin.Text = e.SelectionBegin.Trim();
                this.lblSelectionEnd.Text = e.SelectionEnd.Trim();
                this.lblSelectionDuration.Text = e.SelectionDuration.Trim();
                // The export Selection label mirrors the selection duration text just set.
                this.lblExportSelDuration.Text = this.lblSelectionDuration.Text;
            };
            this.SafeInvokeCallback(act);
        }

        private void OnEditorOperateAvailableChanged(Editor sender, EditorEventArgs e)
        {
            if (this.formClosing)
            {
                return;
            }
            MethodInvoker act = () =>
            {
                // Kept so the latest availability report is the one applied to the menus.
                this.LastEditorEventArgs = e;

                this.UpdateMenuItem(this.LastEditorEventArgs);
                this.btnZoomIn.Enabled = e.IsZoomInAvailable;
                this.btnZoomOut.Enabled = e.IsZoomOutAvailable;
                this.btnExport.Enabled = e.IsExportAvailable;

                this.rbtnExportFull.Enabled = e.IsExportAvailable;
                // Selection export needs both export availability and a selection longer than 0
                // ms.
                this.rbtnExportSelection.Enabled = e.IsExportAvailable && e.SelectionDurationMS > 0;
            };
            this.SafeInvokeCallback(act);
        }
        /// <summary>
        /// Keeps the flags and button images in step with the player. The button that owns playback
        /// shows pause images; a switch between all and selection restores the other button's play
        /// images. Paused restores the play image on the owning button, and PlayEnded resets
        /// everything.
        /// </summary>
        private void OnPlayerStateChanged(enumPlayerState state)
        {
            if (this.formClosing)
            {
                return;
            }

            MethodInvoker act = () =>
            {
                switch (state)
                {
                    case enumPlayerState.PlayAll:
                        this.playerPaused = false;
                        this.playerPlayingAll = true;

                        if (this.playerPlayingSel)
                        {
                            this.btnPlaySelection.SetImages(ResMgr.Table.AudioEditorPlaySelNormal,
                                                            ResMgr.Table.AudioEditorPlaySelHover,
                                                            ResMgr.Table.AudioEditorPlaySelDown);
                            this.playerPlayingSel = false;
                        }
                        this.btnPlayAll.SetImages(ResMgr.Table.AudioEditorPauseNormal,
                                                  ResMgr.Table.AudioEditorPauseHover,
                                                  ResMgr.Table.AudioEditorPauseDown);
                        this.btnStop.Enabled = true;
                        break;
                    case enumPlayerState.PlaySel:
                        this.playerPaused = false;
                        this.playerPlayingSel = true;

                        if (this.playerPlayingAll)
                        {
                            this.btnPlayAll.SetImages(ResMgr.Table.AudioEditorPlayAllNormal,
                                                      ResMgr.Table.AudioEditorPlayAllHover,
                                                      ResMgr.Table.AudioEditorPlayAllDown);
                            this.playerPlayingAll = false;
                        }
                        this.btnPlaySelection.SetImages(ResMgr.Table.AudioEditorPauseNormal,
                                                        ResMgr.Table.AudioEditorPauseHover,
                                                        ResMgr.Table.AudioEditorPauseDown);
                        this.btnStop.Enabled = true;
                        break;
                    case enumPlayerState.PlayPaused:
                        this.playerPaused = true;
                        if (this.playerPlayingAll)
                        {
                            this.btnPlayAll.SetImages(ResMgr.Table.AudioEditorPlayAllNormal,
                                                      ResMgr.Table.AudioEditorPlayAllHover,
                                                      ResMgr.Table.AudioEditorPlayAllDown);
                        }
                        else if (this.playerPlayingSel)
                        {
                            this.btnPlaySelection.SetImages(ResMgr.Table.AudioEditorPlaySelNormal,
                                                      ResMgr.Table.AudioEditorPlaySelHover,
                                                      ResMgr.Table.AudioEditorPlaySelDown);
                        }
                        break;
                    case enumPlayerState.PlayEnded:
                        this.playerPaused = false;
                        this.playerPlayingAll = false;
                        this.playerPlayingSel = false;

                        // The selection playback button is re-enabled only if a selection of more
                        // than 0 ms exists.
                        this.ResetPlaybackItems(this.SelectionDuration > 0);
                        break;
                }
            };
            this.SafeInvokeCallback(act);
        }

        private void OnPlayerPositionChanged(long positionLong, string positionString)
        {
            if (this.formClosing)
            {
                return;
            }
            this.SafeInvokeCallback(() =>
            {
                // Displays the player's own position string; the numeric position is not used
                // here.
                this.lblPlayerPosition.Text = positionString.Trim();
            });
        }

        #endregion

        private void OnSelectionDurationChanged()
        {
            // Any change in selection length re-evaluates selection playback and selection export.
            this.EnableItemsWhenSelectionChanged(this.SelectionDuration > 0);
        }

        private void OnFileObjChanged()
        {
            // The exported-file link works only while a file is set; clicking it opens that file's
            // folder.
            this.lnkFileExported.Enabled = this.FileObj != null;
        }

        private void OnAppSettingsChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the output folder setting is watched; format and quality are read from settings
            // at each export.
            if (e.PropertyName == "AudioEditorOutputDir")
            {
                Editor.ExportFolder = AppSettings.AudioEditorOutputDir;
            }
        }

        /// <summary>
        /// Load file 
        /// </summary>
        private void LoadFile()
        {
            // Missing FileObj or a path that no longer exists returns without any message.
            if (this.FileObj == null || !File.Exists(this.FileObj.FullPath))
            {
                return;
            }

            // Loading is the one action that offers a Cancel button on the loading dialog.
            this.EditorActionWithLoadingForm(() =>
            {
                this.editor.LoadFile(this.FileObj.FullPath);
            }, true, "loading file");

            // Recorded after the loading dialog closes, even if the load failed, because
            // EditorActionWithLoadingForm catches and logs errors.
            this.originalFilePath = this.FileObj.FullPath;
        }

        /// <summary>
        /// Export audio
        /// </summary>
        private void ExportAudio()
        {
            // Export defaults come from the originally loaded path; with no file set, an empty
            // string is passed and the file-name step works from that.
            string orignalFile = this.FileObj != null ? this.originalFilePath : "";
            string outputFile = this.GetOuptputFilePath(orignalFile);

            // An empty path means the export dialog was cancelled, so nothing is exported.
            if (string.IsNullOrEmpty(outputFile))
            {
                return;
            }
            this.log.InfoFormat("Exporting file, {0}.", outputFile);

            this.EditorActionWithLoadingForm(() =>
            {
                // All takes priority; Selection is exported only when a selection longer than 0 ms
                // exists, otherwise the action does nothing while the dialog still opens.
                if (this.rbtnExportFull.Checked)
                {
                    this.editor.Export(this.GetExportFormat(), this.GetExportQuality(), enumExportRange.All, outputFile);
                }
                else if (this.rbtnExportSelection.Checked && this.SelectionDuration > 0)
                {
                    this.editor.Export(this.GetExportFormat(), this.GetExportQuality(), enumExportRange.Selection, outputFile);
                }
            }, false, "export file", new FileRelatedObject(outputFile));
        }

        /// <summary>
        /// Get the output file path.
        /// </summary>
        private string GetOuptputFilePath(string orignalFile)
        {
            // With Show details checked, the user picks the path in a dialog seeded with the
            // original file; Cancel returns an empty string.
            if (this.chkExportDetail.Checked)
            {
                using (AudioExportForm exportForm = new AudioExportForm())
                {
                    exportForm.FilePath = orignalFile;
                    if (exportForm.ShowDialog(this) != DialogResult.OK)
                    {
                        return "";
                    }
                    return exportForm.FilePath;
                }
            }
            else
            {
                try
                {
                    // Without the dialog, the name is the original file's title plus the
                    // lowercased format: title song, format MP3 and folder D:\out give
                    // D:\out\song.mp3 before Utils.GetNoDuplicateName adjusts it.
                    string title = FileDirectoryHelper.GetFileTitle(orignalFile);
                    string ext = AppSettings.AudioEditorOutputFormat.ToLower();

                    var path = Path.Combine(AppSettings.AudioEditorOutputDir, string.Format("{0}.{1}", title, ext));
                    return Zenvitor.CommUtilities.Utils.GetNoDuplicateName(path);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in get default output path, {0}, {1}.", orignalFile, ex.Message);
                }
                // If building the default path throws, the error is logged and the original path
                // itself is returned as the output.
                return orignalFile;
            }
        }

        private string GetEditorStateDescStr(EditorEventArgs e)
        {
            // Initialized, AnalyzeEnded, EditEnded and Exported all show the idle text; Error
            // shows the editor's own message, and unlisted states show the enum name.
            switch (e.State)
            {
                case enumEditorState.Unknown:
                    return "";
                case enumEditorState.Initialing:
                    return Lang.Get("preparing");
                case enumEditorState.Initialized:
                    return Lang.Get("idle");
                case enumEditorState.Loading:
                    return Lang.Get("loading");
                case enumEditorState.Analyzing:
                    return Lang.Get("analyzing_waveform");
                case enumEditorState.AnalyzeEnded:
                    return Lang.Get("idle");
                case enumEditorState.Editing:
                    return Lang.Get("editing");
                case enumEditorState.EditEnded:
                    return Lang.Get("idle");
                case enumEditorState.Exporting:
                    return Lang.Get("exporting") + "...";
                case enumEditorState.Exported:
                    return Lang.Get("idle");
                case enumEditorState.Error:
                    return e.ErrorMessage;
                default:
                    return e.State.ToString();
            }
        }

        /// <summary>
        /// MP3 is accepted at once. Any other value must match an entry of Editor.ExportFormats
        /// exactly, with case counted; otherwise the setting is rewritten to MP3 and MP3 is used.
        /// </summary>
        private string GetExportFormat()
        {
            if (AppSettings.AudioEditorOutputFormat == "MP3")
            {
                return AppSettings.AudioEditorOutputFormat;
            }

            bool noMatch = true;
            foreach (string item in Editor.ExportFormats)
            {
                if (item == AppSettings.AudioEditorOutputFormat)
                {
                    noMatch = false;
                    break;
                }
            }

            if (noMatch)
            {
                AppSettings.AudioEditorOutputFormat = "MP3";
            }

            return AppSettings.AudioEditorOutputFormat;
        }

        /// <summary>
        /// Only the exact strings Standard, High and Low are recognized; anything else, null
        /// included, is saved back as Standard and used as Standard.
        /// </summary>
        private enumExportQuality GetExportQuality()
        {
            if (AppSettings.AudioEditorOutputQuality == "Standard")
            {
                return enumExportQuality.Standard;
            }
            else if (AppSettings.AudioEditorOutputQuality == "High")
            {
                return enumExportQuality.High;
            }
            else if (AppSettings.AudioEditorOutputQuality == "Low")
            {
                return enumExportQuality.Low;
            }

            AppSettings.AudioEditorOutputQuality = "Standard";
            return enumExportQuality.Standard;
        }

        /// <summary>
        /// Locks or unlocks everything that needs a loaded file; selection playback also requires a
        /// selection longer than 0 ms.
        /// </summary>
        private void EnableItemsWhenFileLoaded(bool enabled)
        {
            this.btnLoadFile.Enabled = enabled;
            this.pnlMiddle.Enabled = enabled;

            this.btnPlayAll.Enabled = enabled;
            this.btnPlaySelection.Enabled = enabled && this.SelectionDuration > 0;
        }

        private void EnableItemsWhenSelectionChanged(bool enable)
        {
            // Selection playback follows play-all, which is enabled only once a file is loaded, so
            // a selection alone is not enough.
            this.btnPlaySelection.Enabled = (this.btnPlayAll.Enabled && enable);

            this.rbtnExportSelection.Enabled = (this.btnPlaySelection.Enabled && enable);
            // Forcing All when there is no selection keeps an export from targeting an empty
            // range; its CheckedChanged also re-enables the All duration label.
            if (this.SelectionDuration <= 0)
            {
                this.rbtnExportFull.Checked = true;
            }
        }

        /// <summary>
        /// Clears all three playback flags and restores both play images, so the next click on
        /// either button starts fresh playback rather than resuming.
        /// </summary>
        private void ResetPlaybackItems(bool hasSelection)
        {
            this.playerPaused = this.playerPlayingAll = this.playerPlayingSel = false;

            this.btnPlayAll.SetImages(ResMgr.Table.AudioEditorPlayAllNormal,
                                      ResMgr.Table.AudioEditorPlayAllHover,
                                      ResMgr.Table.AudioEditorPlayAllDown);

            this.btnPlaySelection.SetImages(ResMgr.Table.AudioEditorPlaySelNormal,
                                      ResMgr.Table.AudioEditorPlaySelHover,
                                      ResMgr.Table.AudioEditorPlaySelDown);
            this.btnPlaySelection.Enabled = hasSelection;

            // Stop stays disabled until a PlayAll or PlaySel report turns it back on.
            this.btnStop.Enabled = false;
        }

        /// <summary>
        /// Shows the exported path at the right of the bottom panel: with a panel width of 1020,
        /// margin 8 and a link 300 wide, the link's left is 712 and the 16-pixel icon's left is
        /// 696.
        /// </summary>
        private void NotifyFileExported()
        {
            if (this.FileObj != null)
            {
                this.lnkFileExported.Text = this.FileObj.FullPath;
                this.lnkFileExported.Enabled = true;
                this.toolTip.SetToolTip(this.lnkFileExported, this.FileObj.FullPath);

                this.SuspendLayout();

                int rightMargin = DpiHelper.GetScaledValue(8, ScaleXY.X);
                this.lnkFileExported.Left = this.pnlBottom.ClientRectangle.Width - rightMargin - this.lnkFileExported.Width;
                this.picExported.Left = this.lnkFileExported.Left - this.picExported.Width;
                this.picExported.Visible = this.lnkFileExported.Visible = true;

                // Restarts the hide countdown, so a second export within the window shows its
                // notice for the full period again.
                this.notifyTimerTickCount = 0;
                this.timerNotify.Start();

                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Placeholder for every duration label until the editor reports real values.
        /// </summary>
        private void ResetDurationText()
        {
            this.lblTotalDuration.Text = this.lblRangeDuration.Text = this.lblRangeEnd.Text = this.lblRangeBegin.Text
                = this.lblSelectionDuration.Text = this.lblSelectionEnd.Text = this.lblSelectionBegin.Text = this.lblExportSelDuration.Text = this.lblExportAllDuration.Text = "00:00:00.000";
        }

        /// <summary>
        /// Fills the loading dialog's file, editor and cancel option, runs the editor call, then
        /// shows the dialog modally, so the call has already returned when the dialog opens.
        /// Exceptions from the call or the dialog are logged with desc and the current file path
        /// and are not rethrown; the dialog is disposed either way.
        /// </summary>
        private void EditorActionWithLoadingForm(SimpleEditorAct act, bool canCancel,
                    string desc, FileRelatedObject fileObject = null)
        {
            using (AudioLoadingForm loadingForm = new AudioLoadingForm())
            {
                try
                {
                    // An explicit file object, as export passes for its output path, wins over
                    // FileObj.
                    loadingForm.FileObject = fileObject != null ? fileObject : this.FileObj;
                    loadingForm.RelatedEditor = this.editor;
                    loadingForm.EnableCancel = canCancel;
                    act();
                    loadingForm.ShowDialog(this);
                }
                catch (Exception ex)
                {
                    this.log.ErrorFormat("Error in {0}: {1}, {2}.", desc, this.FileObj != null ? this.FileObj.FullPath : "", ex.Message);
                }
            }
        }

        #region Visual styles

        private void LoadVisualStyles()
        {
            this.lblPlayerPosition.Font = Fonts.Font14;
            this.lblVSeperator.BackColor = this.seperatorColor;

            // Leaves 16 scaled pixels above and below the waveform scrollbar.
            this.editor.ScrollbarBottomMargin = this.editor.ScrollbarTopMargin = DpiHelper.GetScaledValue(16, ScaleXY.Y);

            // The link starts in gray, and pressing it shows the hover blue.
            this.lnkFileExported.VisitedLinkColor = this.lnkFileExported.LinkColor = Color.FromArgb(123, 123, 123);
            this.lnkFileExported.ActiveLinkColor = Color.FromArgb(114, 190, 212);
            this.picExported.Image = ResMgr.Table.AudioExported;

            this.btnZoomIn.SetImages(ResMgr.Table.AudioEditorZoomInNormal,
                                     ResMgr.Table.AudioEditorZoomInHover,
                                     ResMgr.Table.AudioEditorZoomInDown);
            this.btnZoomOut.SetImages(ResMgr.Table.AudioEditorZoomOutNormal,
                                      ResMgr.Table.AudioEditorZoomOutHover,
                                      ResMgr.Table.AudioEditorZoomOutDown);

            this.picPlayTime.Image = ResMgr.Table.AudioEditorPlayTime;

            this.btnPlayAll.SetImages(ResMgr.Table.AudioEditorPlayAllNormal,
                                      ResMgr.Table.AudioEditorPlayAllHover,
                                      ResMgr.Table.AudioEditorPlayAllDown);
            this.btnPlaySelection.SetImages(ResMgr.Table.AudioEditorPlaySelNormal,
                                            ResMgr.Table.AudioEditorPlaySelHover,
                                            ResMgr.Table.AudioEditorPlaySelDown);
            this.btnStop.SetImages(ResMgr.Table.AudioEditorStopNormal,
                                   ResMgr.Table.AudioEditorStopHover,
                                   ResMgr.Table.AudioEditorStopDown);
            this.btnExport.SetImages(ResMgr.Table.AudioEditorExportNormal,
                                     ResMgr.Table.AudioEditorExportHover,
                                     ResMgr.Table.AudioEditorExportDown);
            
            // All four drop-down menus share one image size and one ContentMenuRender instance, so
            // they look the same.
            this.menuZoom.ImageScalingSize = this.menuTools.ImageScalingSize
                = this.menuEdit.ImageScalingSize = this.menuFile.ImageScalingSize = DpiHelper.GetScaledSize(18, 18);
            
            this.menuZoom.Renderer = this.menuTools.Renderer = this.menuEdit.Renderer = this.menuFile.Renderer = new ContentMenuRender();

            this.tsmiFileLoad.SetImages(ResMgr.Table.AudioEditorLoadFileNormal, ResMgr.Table.AudioEditorLoadFileHover);
            this.tsmiFileSaveAs.SetImages(ResMgr.Table.AudioEditorSaveAsNormal, ResMgr.Table.AudioEditorSaveAsHover);
            this.tsmiFileClose.SetImages(ResMgr.Table.AudioEditorCloseNormal, ResMgr.Table.AudioEditorCloseHover);

            this.tsmiEditCut.SetImages(ResMgr.Table.AudioEditorCutNormal, ResMgr.Table.AudioEditorCutHover);
            this.tsmiEditCopy.SetImages(ResMgr.Table.AudioEditorCopyNormal, ResMgr.Table.AudioEditorCopyHover);
            this.tsmiEditAppend.SetImages(ResMgr.Table.AudioEditorPasteAppendNormal, ResMgr.Table.AudioEditorPasteAppendHover);
            this.tsmiEditInsert.SetImages(ResMgr.Table.AudioEditorPasteInsertNormal, ResMgr.Table.AudioEditorPasteInsertHover);
            this.tsmiEditMix.SetImages(ResMgr.Table.AudioEditorPasteMixNormal, ResMgr.Table.AudioEditorPasteMixHover);
            this.tsmiEditDelSel.SetImages(ResMgr.Table.AudioEditorDeleteSelNormal, ResMgr.Table.AudioEditorDeleteSelHover);
            this.tsmiEditReduceSel.SetImages(ResMgr.Table.AudioEditorReduceToSelNormal, ResMgr.Table.AudioEditorReduceToSelHover);
            this.tsmiEditSelAll.SetImages(ResMgr.Table.AudioEditorSelectAllNormal, ResMgr.Table.AudioEditorSelectAllHover);
            this.tsmiEditInvert.SetImages(ResMgr.Table.AudioEditorInvertSelNormal, ResMgr.Table.AudioEditorInvertSelHover);

            this.tsmiToolsSilence.SetImages(ResMgr.Table.AudioEditorInsertSilenceNormal, ResMgr.Table.AudioEditorInsertSilenceSelHover);
            this.tsmiToolsAppend.SetImages(ResMgr.Table.AudioEditorAppendSoundNormal, ResMgr.Table.AudioEditorAppendSoundHover);
            this.tsmiToolsInsert.SetImages(ResMgr.Table.AudioEditorInsertSoundNormal, ResMgr.Table.AudioEditorInsertSoundHover);
            this.tsmiToolsMix.SetImages(ResMgr.Table.AudioEditorMixSoundNormal, ResMgr.Table.AudioEditorMixSoundHover);
            this.tsmiToolsOverwrite.SetImages(ResMgr.Table.AudioEditorOverwriteSoundNormal, ResMgr.Table.AudioEditorOverwriteSoundHover);

            this.tsmiZoomToSel.SetImages(ResMgr.Table.AudioEditorZoomToSelectionNormal, ResMgr.Table.AudioEditorZoomToSelectionHover);
            this.tsmiZoomToFull.SetImages(ResMgr.Table.AudioEditorZoomToFullWaveNormal, ResMgr.Table.AudioEditorZoomToFullWaveHover);
            this.tsmiZoomIn.SetImages(ResMgr.Table.AudioEditorZoomInNormal, ResMgr.Table.AudioEditorZoomInHover);
            this.tsmiZoomOut.SetImages(ResMgr.Table.AudioEditorZoomOutNormal, ResMgr.Table.AudioEditorZoomOutHover);
        }

        /// <summary>
        /// Sizes the labels for the current DPI and lays out the top buttons from the right edge
        /// leftward in the order Zoom, Tools, Edit, File.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            Size durationLabelSize = DpiHelper.GetScaledSize(108, 22);
            this.lblFileDuration.Size = this.lblVisibleRange.Size = this.lblRange.Size = this.lblSelections.Size = DpiHelper.GetScaledSize(92,24);
            this.lblTotalDuration.Size = this.lblRangeEnd.Size = this.lblRangeBegin.Size = this.lblRangeDuration.Size = this.lblSelectionEnd.Size =
                this.lblSelectionBegin.Size = this.lblSelectionDuration.Size = this.lblEnd.Size = this.lblDuration.Size = this.lblBegin.Size
                = this.lblExportAllDuration.Size = this.lblExportSelDuration.Size
                = durationLabelSize;

            // At a scale of 1 on a 1020-wide panel the start point is 1006; an 89-wide Zoom button
            // sits at 917, and the next button starts at 1006 - (10 + 89) = 907.
            int topRight = this.pnlTop.ClientRectangle.Width - DpiHelper.GetScaledValue(14, ScaleXY.X);
            int hInterval = DpiHelper.GetScaledValue(10, ScaleXY.X);

            RoundButton[] buttons = new RoundButton[] { this.btnZoom, this.btnTools, this.btnEdit, this.btnFile };
            foreach (var button in buttons)
            {
                button.HPadding = DpiHelper.GetScaledValue(20, ScaleXY.X);
                // Width is recomputed from the padding just set before placement, so Left uses the
                // new width.
                button.UpdateWidth();
                button.Left = topRight - button.Width;
                topRight -= (hInterval + button.Width);
            }
            // Load file stays at its designer position on the left; only its width is refreshed.
            this.btnLoadFile.HPadding = DpiHelper.GetScaledValue(20, ScaleXY.X);
            this.btnLoadFile.UpdateWidth();

            this.lblPlayerPosition.Size = DpiHelper.GetScaledSize(92, 24);

            // Caps the auto-sized exported-file link at 400 scaled pixels so a long path is cut
            // off with an ellipsis rather than growing without limit.
            this.lnkFileExported.MaximumSize = DpiHelper.GetScaledSize(400, 24);

            this.chkExportDetail.UpdateWidth();
            this.ResumeLayout();
        }

        #endregion

        /// <summary>
        /// Applies all localized strings; the menu texts set here replace the designer texts.
        /// </summary>
        private void OnLanguageChanged()
        {
            this.Text = Lang.Get("audio_editor");

            this.btnLoadFile.TextStr = Lang.Get("load_audio_file");
            this.btnFile.TextStr = Lang.Get("file");
            this.btnEdit.TextStr = Lang.Get("edit");
            this.btnTools.TextStr = Lang.Get("tools");
            this.btnZoom.TextStr = Lang.Get("zoom");

            this.btnZoomIn.SetToolTipText(Lang.Get("zoom_in"));
            this.btnZoomOut.SetToolTipText(Lang.Get("zoom_out"));

            this.lblPosition.Text = Lang.Get("postions");

            this.lblFileDuration.Text = Lang.Get("duration");

            this.lblBegin.Text = Lang.Get("begin");
            this.lblEnd.Text = Lang.Get("end");
            this.lblDuration.Text = Lang.Get("duration");

            this.lblSelections.Text = Lang.Get("selection");
            this.lblVisibleRange.Text = Lang.Get("visible_range");

            this.lblExport.Text = Lang.Get("export");
            this.lblRange.Text = Lang.Get("export_range");
            this.rbtnExportFull.Text = Lang.Get("full_sound");
            this.rbtnExportSelection.Text = Lang.Get("selection");
            this.chkExportDetail.TextStr = Lang.Get("show_details");            

            this.btnPlayAll.SetToolTipText(Lang.Get("play_all"));
            this.btnPlaySelection.SetToolTipText(Lang.Get("play_selection"));
            this.btnStop.SetToolTipText(Lang.Get("stop"));
            // The export tooltip fills its format placeholder with an ellipsis instead of a real
            // path.
            this.btnExport.SetToolTipText(string.Format(Lang.Get("EditorSoundExportedTo"), "..."));

            this.tsmiFileLoad.Text = Lang.Get("load_file");
            this.tsmiFileSaveAs.Text = Lang.Get("save_as");
            this.tsmiFileClose.Text = Lang.Get("close");

            this.tsmiEditCut.Text = Lang.Get("cut");
            this.tsmiEditCopy.Text = Lang.Get("copy");
            this.tsmiEditInsert.Text = Lang.Get("paste_insert");
            this.tsmiEditAppend.Text = Lang.Get("paste_append");
            this.tsmiEditMix.Text = Lang.Get("paste_mix");
            this.tsmiEditDelSel.Text = Lang.Get("delete_selection");
            this.tsmiEditReduceSel.Text = Lang.Get("reduce_to_slection");
            this.tsmiEditSelAll.Text = Lang.Get("select_all");
            this.tsmiEditInvert.Text = Lang.Get("invert_selection");

            this.tsmiToolsSilence.Text = Lang.Get("insert_silence");
            this.tsmiToolsAppend.Text = Lang.Get("append_sound_file");
            this.tsmiToolsInsert.Text = Lang.Get("insert_sound_file");
            this.tsmiToolsMix.Text = Lang.Get("mix_sound_file");
            this.tsmiToolsOverwrite.Text = Lang.Get("overwrite_with_file");

            this.tsmiZoomToSel.Text = Lang.Get("zoom_to_selection");
            this.tsmiZoomToFull.Text = Lang.Get("zoom_to_full");
            this.tsmiZoomIn.Text = Lang.Get("zoom_in");
            this.tsmiZoomOut.Text = Lang.Get("zoom_out");

            // Runs last so that the UpdateWidth calls see the localized TextStr values.
            this.UpdateLayout();
        }
    }
}
