/*
 * A small always-on-top recording control bar: pause/resume and stop go to RecordProcessor, a
 * split button turns a webcam on or off, two sliders set system-sound and microphone volume, and
 * an Edit toggle grows the form to show drawing toolbars. Recording progress arrives through
 * static Rec events, and the handlers that touch controls run their updates through
 * SafeInvokeCallback. In edit mode a separate RecEditForm overlay spans all screens and does the
 * drawing. This form pushes the tool choice into it as EditMode, and the overlay reports changes
 * back through EditModeChanged, which re-syncs the buttons. Line width, colors and font size are
 * written straight into EditConfig. The constructor subscribes to static events, OnLoad fills in
 * state from config and the environment, and OnFormClosing undoes the subscriptions and closes the
 * overlay.
 */
using System;
using Zenvitor.CommUtilities;
using System.Windows.Forms;
using System.Drawing;
using Zenvitor.Utils.ScreenRecorder;
using log4net;
using Zenvitor.Utils.Record;
using Zenvitor.VideoDownloadCapture.Recording;
using Zenvitor.Utils.ScreenRecorder.Recording.Edit;
using Zenvitor.VideoDownloadCapture.Properties;
using Zenvitor.VideoDownloadCapture.Controls;
using Zenvitor.Utils.ScreenRecorder.Controls;

namespace Zenvitor.VideoDownloadCapture
{
    public partial class VideoRecControlForm : RecControlBaseForm
    {
        #region events and args
        /// <summary>
        /// Carries the previous and the new webcam. Either may be null, because the webcam button
        /// toggles the selection between a device and null.
        /// </summary>
        public class SelectedWebcamChangedEventArgs : EventArgs
        {
            public WebCamDevice OldDevice { get; private set; }
            public WebCamDevice NewDevice { get; private set; }
            public SelectedWebcamChangedEventArgs(WebCamDevice oldDevice, WebCamDevice newDevice)
            { OldDevice = oldDevice; NewDevice = newDevice; }
        }

        public delegate void SelectedWebcamChangedEventHandler(object sender, SelectedWebcamChangedEventArgs args);
        /// <summary>
        /// Starts with an empty handler so OnSelectedWebcamChanged can raise it without a null
        /// check.
        /// </summary>
        public event SelectedWebcamChangedEventHandler SelectedWebcamChanged = (sender, e) => { };

        /// <summary>
        /// Raised at the end of OnEditingChanged, both when edit mode turns on and when it turns
        /// off.
        /// </summary>
        public event EventHandler EditingStateChanged = (sender, e) => { };
        #endregion events and args

        /// <summary>
        /// Form heights with and without the edit panels, DPI-scaled on the vertical axis: 168 and
        /// 88 at the base DPI.
        /// </summary>
        private readonly int EDITING_HEIGHT = DpiHelper.GetScaledValue(168, ScaleXY.Y);
        private readonly int UNEDITING_HEIGHT = DpiHelper.GetScaledValue(88, ScaleXY.Y);
        /// <summary>
        /// Created with the form and set to null in OnFormClosing, which is why every use below
        /// checks for null.
        /// </summary>
        private RecEditForm editForm = new RecEditForm();
        private ILog log = LogManager.GetLogger(typeof(VideoRecControlForm));
        private WebCamDevice selectedWebcam = null;
        /// <summary>
        /// The setter raises the change only when the reference differs, so assigning the same
        /// device again does nothing.
        /// </summary>
        public WebCamDevice SelectedWebcam
        {
            get { return selectedWebcam; }
            set
            {
                if (selectedWebcam != value)
                {
                    WebCamDevice oldDevice = selectedWebcam;
                    selectedWebcam = value;
                    OnSelectedWebcamChanged(oldDevice, selectedWebcam);
                }
            }
        }
        /// <summary>
        /// Starts true so that the constructor's Editing = false is a real change and runs
        /// OnEditingChanged, which hides the edit panels and sets the collapsed height.
        /// </summary>
        private bool editing = true;
        public bool Editing
        {
            get { return editing; }
            set
            {
                if (editing != value)
                {
                    editing = value;
                    OnEditingChanged();
                }
            }
        }

        private Rectangle editRegion = Rectangle.Empty;
        /// <summary>
        /// The value is forwarded to the overlay at once, and again each time edit mode is entered.
        /// </summary>
        public Rectangle EditRegion
        {
            get { return editRegion; }
            set
            {
                editRegion = value;
                if (editForm != null) editForm.EditRegion = editRegion;
            }
        }

        /// <summary>
        /// InitializeComponent must come first because the DPI and style steps work on the
        /// designer's controls. The LangHelper and Rec subscriptions are to static events and are
        /// removed again in OnFormClosing.
        /// </summary>
        public VideoRecControlForm()
        {
            InitializeComponent();
            TopMost = true;
            Font = Fonts.Font12;
            AdjustDpiSettings();
            LoadVisualStyle();
            Editing = false;
            DisableUserClose = true;
            EditRegion = Rectangle.Empty;

            LangHelper.LanguageChanged += new LangHelper.LangChangedEventHandler(OnLanguageChanged);
            BindRecEvents();
            RegisterOperButtonCheckedEventHandlers();
            RegisterEditFormEvents();
        }

        /// <summary>
        /// Texts and images are set before UpdateLayout runs last, because the triangle positions
        /// are computed from button bounds. Setting tsbtnEditCfgThin.Checked here already fires its
        /// CheckedChanged handler. When the stored width equals the thin width, that handler writes
        /// the same value back.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLanguageChanged();
            UpdateEditCfgTriLocation(null);
            tsbtnEditCfgThin.Checked = EditConfig.LineWidth == RecorderConfig.EditThinLineWidth;
            UpdateRecordingTime();
            InitVolume();
            InitEdit();
            UpdateWebcamList();
            LoadFontSizes();
            UpdateLayout();
        }

        /// <summary>
        /// Cleanup runs only when no handler cancelled the close. The removals use new delegate
        /// instances, which still match because delegate equality compares the target and the
        /// method.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel)
            {
                LangHelper.LanguageChanged -= new LangHelper.LangChangedEventHandler(OnLanguageChanged);
                UnBindRecEvents();
                if (editForm != null)
                {
                    editForm.DoClose();
                    editForm = null;
                }
            }
        }

        /// <summary>
        /// The close button does not close the form. It turns editing off, which clears and hides
        /// the overlay, and then only hides this form.
        /// </summary>
        protected override void OnCloseButtonClicked()
        {
            tsbtnEdit.Checked = false;
            Editing = false;
            this.Visible = false;
        }

        /// <summary>
        /// Returns null when no audio input is in use, so callers must handle a missing meter.
        /// </summary>
        public PictureBox AudioVuMeter
        {
            get { 
                if (RecordEnv.UsingAudioInput == enumAudioInput.None)
                    return null;
                else
                    return this.picVuMeter; 
            }
        }

        /// <summary>
        /// Refreshes the overlay only while it is shown.
        /// </summary>
        public void UpdateEditingShow()
        {
            if (editForm != null && editForm.Visible)
                editForm.UpdateShow();
        }

        /// <summary>
        /// The button stays disabled until OnRecPaused or OnRecResume re-enables it. Paused itself
        /// is flipped only by those callbacks, so a second click before they arrive cannot send a
        /// second request.
        /// </summary>
        private void tsbtnPause_Click(object sender, EventArgs e)
        {
            tsbtnPause.Enabled = false;
            if (Paused)
                RecordProcessor.ResumeRecording();
            else
                RecordProcessor.PauseRecording();
        }

        /// <summary>
        /// Both buttons are disabled at once, and OnRecStopping keeps them off.
        /// </summary>
        private void tsbtnStop_Click(object sender, EventArgs e)
        {
            tsbtnStop.Enabled = tsbtnPause.Enabled = false;
            RecordProcessor.StopRecording();
        }

        /// <summary>
        /// Both assignments use the old Editing value, so the button's check and the edit state
        /// flip together. Focus is requested after the overlay has been shown or hidden.
        /// </summary>
        private void tsbtnEdit_Click(object sender, EventArgs e)
        {
            tsbtnEdit.Checked = !Editing;
            this.Editing = !Editing;
            Focus();
        }

        /// <summary>
        /// With no webcam on, this turns on the checked menu entry, which is the first device after
        /// UpdateWebcamList. With one on, it turns it off. If no entry is checked,
        /// GetSelectedCamera returns null and nothing changes.
        /// </summary>
        private void tsbtnWebcams_ButtonClick(object sender, EventArgs e)
        {
            SelectedWebcam = SelectedWebcam == null ? GetSelectedCamera() : null;
        }

        /// <summary>
        /// The false flag goes with the system-sound slider and true with the microphone one,
        /// matching the GetAudioVolume calls in InitVolume.
        /// </summary>
        private void tkbSystemSound_ValueChanged(object sender, EventArgs e)
        {
            SetAudioVolume(tkbSystemSound.Value, false, log);
        }

        private void tkbMicrophone_ValueChanged(object sender, EventArgs e)
        {
            SetAudioVolume(tkbMicrophone.Value, true, log);
        }

        /// <summary>
        /// Makes the menu behave like a radio group: only the clicked entry stays checked. Picking
        /// an entry only moves the check mark; SelectedWebcam picks it up the next time the main
        /// button turns a webcam on.
        /// </summary>
        void OnWebcamItemClick(object sender, EventArgs e)
        {
            foreach (ToolStripItem item in tsbtnWebcams.DropDownItems)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem != null)
                    menuItem.Checked = menuItem == sender;
            }
        }

        void BindRecEvents()
        {
            Rec.onStart += new Rec.onStartEventHandler(OnRecStart);
            Rec.onRecording += new Rec.onRecordingEventHandler(OnRecRecording);
            Rec.onResume += new Rec.onResumeEventHandler(OnRecResume);
            Rec.onPaused += new Rec.onPausedEventHandler(OnRecPaused);
            Rec.onStopping += new Rec.onStoppingEventHandler(OnRecStopping);
        }

        void UnBindRecEvents()
        {
            Rec.onStart -= new Rec.onStartEventHandler(OnRecStart);
            Rec.onRecording -= new Rec.onRecordingEventHandler(OnRecRecording);
            Rec.onResume -= new Rec.onResumeEventHandler(OnRecResume);
            Rec.onPaused -= new Rec.onPausedEventHandler(OnRecPaused);
            Rec.onStopping -= new Rec.onStoppingEventHandler(OnRecStopping);
        }

        /// <summary>
        /// Enables and relabels the pause button and enables only the volume sliders that match the
        /// active audio input. For example, SystemSoundAndMicrophone enables both sliders, while
        /// Microphone enables only tkbMicrophone.
        /// </summary>
        private void OnRecStart(string identify)
        {
            log.DebugFormat("OnRecStart: {0}.", identify);
            this.SafeInvokeCallback(() =>
            {
                tsbtnPause.Enabled = true;
                tsbtnPause.Text = Lang.Get("rec_record_Pause");
                tsbtnPause.SetImages(ResMgr.Table.RecPause18Normal, ResMgr.Table.RecPause18Hover, ResMgr.Table.RecPause18Down);
                Paused = false;
                tkbSystemSound.Enabled = RecordEnv.UsingAudioInput == enumAudioInput.SystemSound || RecordEnv.UsingAudioInput == enumAudioInput.SystemSoundAndMicrophone;
                tkbMicrophone.Enabled = RecordEnv.UsingAudioInput == enumAudioInput.Microphone || RecordEnv.UsingAudioInput == enumAudioInput.SystemSoundAndMicrophone;
                UpdateLayout();
            });
        }

        /// <summary>
        /// Only stores the elapsed time. No control is touched, so there is no SafeInvokeCallback
        /// here.
        /// </summary>
        private void OnRecRecording(string identify, long millisecond)
        {
            this.LastUpdateTime = millisecond;
        }

        /// <summary>
        /// Acts only when the form thinks it is paused, so a resume event arriving while not paused
        /// changes nothing.
        /// </summary>
        private void OnRecResume(string identify)
        {
            log.DebugFormat("OnRecResumed: {0}.", identify);
            this.SafeInvokeCallback(() =>
            {
                if (Paused) 
                {
                    Paused = false;
                    tsbtnPause.Enabled = true;
                    tsbtnPause.Text = Lang.Get("rec_record_Pause");
                    tsbtnPause.SetImages(ResMgr.Table.RecPause18Normal, ResMgr.Table.RecPause18Hover, ResMgr.Table.RecPause18Down);
                    UpdateLayout();
                }
            });
        }

        /// <summary>
        /// Switches the button to the start images and the Resume text, and re-enables it after the
        /// click handler disabled it.
        /// </summary>
        private void OnRecPaused(string identify, long millisecond)
        {
            log.DebugFormat("OnRecPaused: {0}, {1}.", identify, millisecond);
            this.SafeInvokeCallback(() =>
            {
                Paused = true;
                tsbtnPause.Enabled = true;
                tsbtnPause.Text = Lang.Get("rec_record_Resume");
                tsbtnPause.SetImages(ResMgr.Table.RecStart18Normal, ResMgr.Table.RecStart18Hover, ResMgr.Table.RecStart18Down);
                UpdateLayout();
            });
        }

        /// <summary>
        /// Unbinds so no further Rec callbacks reach this form. OnFormClosing unbinds again later,
        /// and removing a handler that is no longer attached has no effect.
        /// </summary>
        private void OnRecStopping(string sessionID, enumRecStopType stopType, string outputFile, long millisecond)
        {
            log.DebugFormat("OnRecStopping {0}, {1}, {2}, {3}.", sessionID, stopType, outputFile, millisecond);
            this.SafeInvokeCallback(() =>
            {
                tsbtnPause.Enabled = false;
                tsbtnStop.Enabled = false;
                UnBindRecEvents();
            });
        }

        /// <summary>
        /// Selects a width button from the stored width. Any width that is neither the middle nor
        /// the thick one falls back to Thin. In that case Thin goes from unchecked to checked, so
        /// its CheckedChanged handler overwrites EditConfig.LineWidth with the thin width.
        /// </summary>
        void InitEdit()
        {
            #region button states
            if (EditConfig.LineWidth == RecorderConfig.EditMiddleLineWidth)
                tsbtnEditCfgMiddle.Checked = true;
            else if (EditConfig.LineWidth == RecorderConfig.EditThickLineWidth)
                tsbtnEditCfgThick.Checked = true;
            else
                tsbtnEditCfgThin.Checked = true;

            tsColorEditCfg.SelectedColor = EditConfig.LineColor;
            #endregion button states

            // The overlay starts hidden and owned by this form. Its EditModeChanged is hooked here
            // in OnLoad rather than in the constructor.
            if (editForm != null)
            {
                editForm.Visible = false;
                editForm.Owner = this;
                editForm.EditModeChanged += new EventHandler(OnEditModeChanged);
            }
        }

        void LoadFontSizes()
        {
            // Items.Clear makes the method safe to call again. If EditConfig.FontSize is not in
            // the list, for example 13, nothing gets selected and the index stays -1. Both the
            // combo and the config are then reset to 18.
            int[] sizes = new int[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 28, 32, 36, 40, 44, 48, 56, 64, 72, 96 };
            tscboFontSize.Items.Clear();
            for (int i = 0; i < sizes.Length; i++)
            {
                int index = tscboFontSize.Items.Add(sizes[i]); // 后面会用到Combobox的Text属性来求选择框中的值，所以此处应该直接使用index
                if (sizes[i] == EditConfig.FontSize)  // 使用配置文件中原来的值
                    tscboFontSize.SelectedIndex = index;
            }

            if (tscboFontSize.SelectedIndex == -1) // 这时应该是使用默认值了.
                tscboFontSize.SelectedNum = EditConfig.FontSize = 18;
        }

        /// <summary>
        /// Events from any sender other than the current overlay are ignored. The seven tool
        /// buttons are re-checked from the overlay's mode, so at most one stays checked. The config
        /// triangle shows whenever a mode is active. Text mode swaps the three width buttons for
        /// the font label and the size list. Setting SelectedColor fires the color box handler,
        /// which writes the color back to the same EditConfig field it was just read from.
        /// </summary>
        void OnEditModeChanged(object sender, EventArgs e)
        {
            if (editForm == null || sender != editForm)
                return;

            tsbtnEditRect.Checked = editForm.EditMode == EditMode.ShapeRectangle;
            tsbtnEditEllipse.Checked = editForm.EditMode == EditMode.ShapeEllipse;
            tsbtnEditLine.Checked = editForm.EditMode == EditMode.Line;
            tsbtnEditArrow.Checked = editForm.EditMode == EditMode.Arrow;
            tsbtnEditBrush.Checked = editForm.EditMode == EditMode.Brush;
            tsbtnEditHighlighter.Checked = editForm.EditMode == EditMode.Highlighter;
            tsbtnEditText.Checked = editForm.EditMode == EditMode.Text;

            picEditCfgTri.Visible = editForm.EditMode != EditMode.None;
            if (editForm.EditMode != EditMode.None)
            {
                tsbtnEditCfgThin.Visible = tsbtnEditCfgMiddle.Visible = tsbtnEditCfgThick.Visible
                    = editForm.EditMode != EditMode.Text;
                tslblA.Visible = tscboFontSize.Visible = editForm.EditMode == EditMode.Text;

                // 更改编辑模式的时候，改变配置框中选中的颜色值
                tsColorEditCfg.SelectedColor = editForm.EditMode == EditMode.Highlighter ?
                                                    EditConfig.HighlightColor : EditConfig.LineColor;
            }
        }

        /// <summary>
        /// The tool buttons show their hover image while checked and their normal image otherwise.
        /// For the width buttons, only the one turning on stores its width, so unchecking one never
        /// changes EditConfig.LineWidth.
        /// </summary>
        void RegisterOperButtonCheckedEventHandlers()
        {
            tsbtnEditRect.CheckedChanged += (sender, e) =>
                { tsbtnEditRect.Image = tsbtnEditRect.Checked ? ResMgr.Table.RecEditRectHover : ResMgr.Table.RecEditRectNormal; };
            tsbtnEditEllipse.CheckedChanged += (sender, e) =>
                { tsbtnEditEllipse.Image = tsbtnEditEllipse.Checked ? ResMgr.Table.RecEditEllipseHover : ResMgr.Table.RecEditEllipseNormal; };
            tsbtnEditLine.CheckedChanged += (sender, e) =>
                { tsbtnEditLine.Image = tsbtnEditLine.Checked ? ResMgr.Table.RecEditLineHover : ResMgr.Table.RecEditLineNormal; };
            tsbtnEditArrow.CheckedChanged += (sender, e) =>
                { tsbtnEditArrow.Image = tsbtnEditArrow.Checked ? ResMgr.Table.RecEditArrowHover : ResMgr.Table.RecEditArrowNormal; };
            tsbtnEditBrush.CheckedChanged += (sender, e) =>
                { tsbtnEditBrush.Image = tsbtnEditBrush.Checked ? ResMgr.Table.RecEditBrushHover : ResMgr.Table.RecEditBrushNormal; };
            tsbtnEditHighlighter.CheckedChanged += (sender, e) =>
                { tsbtnEditHighlighter.Image = tsbtnEditHighlighter.Checked ? ResMgr.Table.RecEditHighlighterHover : ResMgr.Table.RecEditHighlighterNormal; };
            tsbtnEditText.CheckedChanged += (sender, e) =>
                { tsbtnEditText.Image = tsbtnEditText.Checked ? ResMgr.Table.RecEditTextHover : ResMgr.Table.RecEditTextNormal; };

            tsbtnEditCfgThin.CheckedChanged += (sender, e) =>
            {
                tsbtnEditCfgThin.Image = tsbtnEditCfgThin.Checked ? ResMgr.Table.RecEditSmallHover : ResMgr.Table.RecEditSmallNormal;

                if (tsbtnEditCfgThin.Checked)
                    EditConfig.LineWidth = RecorderConfig.EditThinLineWidth;
            };
            tsbtnEditCfgMiddle.CheckedChanged += (sender, e) =>
            {
                tsbtnEditCfgMiddle.Image = tsbtnEditCfgMiddle.Checked ? ResMgr.Table.RecEditMiddleHover : ResMgr.Table.RecEditMiddleNormal;
                if (tsbtnEditCfgMiddle.Checked)
                    EditConfig.LineWidth = RecorderConfig.EditMiddleLineWidth;
            };
            tsbtnEditCfgThick.CheckedChanged += (sender, e) =>
            {
                tsbtnEditCfgThick.Image = tsbtnEditCfgThick.Checked ? ResMgr.Table.RecEditLargeHover : ResMgr.Table.RecEditLargeNormal;
                if (tsbtnEditCfgThick.Checked)
                    EditConfig.LineWidth = RecorderConfig.EditThickLineWidth;
            };

            // The picked color goes to HighlightColor only in highlighter mode. In every other
            // mode, including None or with no overlay, it goes to LineColor.
            tsColorEditCfg.PropertyChanged += delegate(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                if (e.PropertyName == "SelectedColor")
                {
                    if (editForm != null && editForm.EditMode == EditMode.Highlighter)
                        EditConfig.HighlightColor = tsColorEditCfg.SelectedColor;
                    else
                        EditConfig.LineColor = tsColorEditCfg.SelectedColor;
                }
            };
            // Drawing on the overlay is switched off while the color picker or the font list is
            // open, and back on when it closes.
            tsColorEditCfg.BeginChoosingColor += (sender, e) => { if (editForm != null) editForm.EnableEditOperation = false; };
            tsColorEditCfg.EndChoosingColor += (sender, e) => { if (editForm != null) editForm.EnableEditOperation = true; };

            tscboFontSize.PropertyChanged += delegate(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                if (e.PropertyName == "SelectedNum")
                    EditConfig.FontSize = tscboFontSize.SelectedNum;
            };
            tscboFontSize.DropDown += (sender, e) => { if (editForm != null) editForm.EnableEditOperation = false; };
            tscboFontSize.DropDownClosed += (sender, e) => { if (editForm != null) editForm.EnableEditOperation = true; };
        }

        /// <summary>
        /// Keeps the overlay informed of this form's screen rectangle as it moves, resizes or
        /// changes visibility. While the form is hidden the overlay receives Rectangle.Empty.
        /// </summary>
        void RegisterEditFormEvents()
        {
            if (editForm == null) return;
            this.LocationChanged += (sender, e) => 
            {
                if (editForm != null) editForm.ControlRegion = new Rectangle(Location, Size);
            };
            this.SizeChanged += (sender, e) => 
            {
                if (editForm != null) editForm.ControlRegion = new Rectangle(Location, Size);
            };
            this.VisibleChanged += (sender, e) =>
            {
                if (editForm != null) editForm.ControlRegion = 
                    Visible ? new Rectangle(Location, Size) : Rectangle.Empty;
            };
        }

        /// <summary>
        /// Unchecks the six other drawing buttons, then sets the target button and moves the config
        /// triangle under it. If the target ends up unchecked, the triangle is hidden. For example,
        /// clicking an already checked Rectangle passes check = false, which clears every button
        /// and hides the triangle.
        /// </summary>
        void CheckDrawButton(ToolStripButton btnSetting, bool check)
        {
            ToolStripButton[] btns = new ToolStripButton[] {
                tsbtnEditRect, tsbtnEditEllipse, tsbtnEditLine, tsbtnEditArrow,
                tsbtnEditBrush, tsbtnEditHighlighter, tsbtnEditText
            };
            foreach (ToolStripButton btn in btns)
            {
                if (btn != null && btn != btnSetting)
                    btn.Checked = false;
            }

            if (btnSetting != null)
            {
                btnSetting.Checked = check;
                UpdateEditCfgTriLocation(btnSetting.Checked ? btnSetting : null);
            }
            else
                UpdateEditCfgTriLocation(null);
        }

        /// <summary>
        /// Reads Checked after CheckDrawButton has toggled it, so the overlay gets the tool's mode
        /// or None when the tool was switched off. Each drawing tool's click handler below follows
        /// the same pattern.
        /// </summary>
        private void tsbtnEditRect_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditRect, !tsbtnEditRect.Checked);
            ChangeEditMode(tsbtnEditRect.Checked ? EditMode.ShapeRectangle : EditMode.None);
        }

        private void tsbtnEditEllipse_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditEllipse, !tsbtnEditEllipse.Checked);
            ChangeEditMode(tsbtnEditEllipse.Checked ? EditMode.ShapeEllipse : EditMode.None);
        }

        private void tsbtnEditLine_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditLine, !tsbtnEditLine.Checked);
            ChangeEditMode(tsbtnEditLine.Checked ? EditMode.Line : EditMode.None);
        }

        private void tsbtnEditArrow_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditArrow, !tsbtnEditArrow.Checked);
            ChangeEditMode(tsbtnEditArrow.Checked ? EditMode.Arrow : EditMode.None);
        }

        private void tsbtnEditBrush_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditBrush, !tsbtnEditBrush.Checked);
            ChangeEditMode(tsbtnEditBrush.Checked ? EditMode.Brush : EditMode.None);
        }

        private void tsbtnEditHighlighter_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditHighlighter, !tsbtnEditHighlighter.Checked);
            ChangeEditMode(tsbtnEditHighlighter.Checked ? EditMode.Highlighter : EditMode.None);
        }

        private void tsbtnEditText_Click(object sender, EventArgs e)
        {
            CheckDrawButton(tsbtnEditText, !tsbtnEditText.Checked);
            ChangeEditMode(tsbtnEditText.Checked ? EditMode.Text : EditMode.None);
        }

        private void tsbtnEditUndo_Click(object sender, EventArgs e)
        {
            if (editForm != null)
                editForm.Undo();
        }

        private void tsbtnEditClear_Click(object sender, EventArgs e)
        {
            if (editForm != null)
                editForm.RemoveAllElements(true);
        }

        /// <summary>
        /// The three width buttons are kept mutually exclusive by hand. The CheckedChanged handler
        /// of the one turning on stores its width.
        /// </summary>
        void tsbtnEditCfgThin_Click(object sender, EventArgs e)
        {
            tsbtnEditCfgThin.Checked = true;
            tsbtnEditCfgMiddle.Checked = tsbtnEditCfgThick.Checked = false;
        }

        void tsbtnEditCfgMiddle_Click(object sender, EventArgs e)
        {
            tsbtnEditCfgMiddle.Checked = true;
            tsbtnEditCfgThin.Checked = tsbtnEditCfgThick.Checked = false;
        }

        void tsbtnEditCfgThick_Click(object sender, EventArgs e)
        {
            tsbtnEditCfgThick.Checked = true;
            tsbtnEditCfgMiddle.Checked = tsbtnEditCfgThin.Checked = false;
        }

        /// <summary>
        /// Forwards the mode to the overlay. With no overlay this does nothing, and the buttons
        /// keep whatever CheckDrawButton set.
        /// </summary>
        void ChangeEditMode(EditMode mode)
        {
            if (editForm != null)
                editForm.EditMode = mode;
        }

        /// <summary>
        /// Entering edit mode grows the form, shows the panels and paints them at once with Update.
        /// The overlay then gets the current regions, is shown, and is stretched over every screen.
        /// Leaving edit mode clears the overlay's drawings and undo history before hiding it, so a
        /// later session starts empty.
        /// </summary>
        void OnEditingChanged()
        {
            if (Editing)
            {
                Height = EDITING_HEIGHT;
                pnlEditTri.Visible = true;
                pnlEdit.Visible = true;
                pnlEdit.Update();
                if (editForm != null)
                {
                    editForm.EditRegion = EditRegion;
                    editForm.ControlRegion = new Rectangle(Location, Size);
                    editForm.Show();
                    editForm.Bounds = ScreenHelper.GetAllScreenBounds();
                }
            }
            else
            {
                if (editForm != null)
                {
                    editForm.RemoveAllElements(false);
                    editForm.ClearUndoRedoState();
                    editForm.Hide();
                }
                pnlEditTri.Visible = false;
                pnlEdit.Visible = false;
                Height = UNEDITING_HEIGHT;
            }
            EditingStateChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The button shows remove-camera images while a device is selected and add-camera images
        /// otherwise. The log names the device, or uses a placeholder when its name is empty.
        /// </summary>
        void OnSelectedWebcamChanged(WebCamDevice oldDevice, WebCamDevice newDevice)
        {
            
            if (SelectedWebcam != null)
                tsbtnWebcams.SetImages(ResMgr.Table.RecRemoveCameraNormal, ResMgr.Table.RecRemoveCameraHover, ResMgr.Table.RecRemoveCameraDown);
            else
                tsbtnWebcams.SetImages(ResMgr.Table.RecAddCameraNormal, ResMgr.Table.RecAddCameraHover, ResMgr.Table.RecAddCameraDown);
            log.InfoFormat("SelectedWebcam changed to: {0}", selectedWebcam == null ? "null" : string.IsNullOrEmpty(selectedWebcam.Name) ? "Unnamed webcam" : selectedWebcam.Name);
            SelectedWebcamChanged(this, new SelectedWebcamChangedEventArgs(oldDevice, newDevice));
        }

        /// <summary>
        /// Rebuilds the menu from scratch and resets the button to add-camera images. With no
        /// devices the button is disabled. Otherwise the first device is pre-checked, so the main
        /// button picks it by default.
        /// </summary>
        void UpdateWebcamList()
        {
            tsbtnWebcams.DropDown.Items.Clear();
            tsbtnWebcams.SetImages(ResMgr.Table.RecAddCameraNormal, ResMgr.Table.RecAddCameraHover, ResMgr.Table.RecAddCameraDown);
            WebCamDevice[] devices = RecordEnv.WebCamDevices;
            if (devices.Length == 0)
            {
                tsbtnWebcams.Enabled = false;
                return;
            }

            for (int i = 0; i < devices.Length; ++i)
            {
                WebCamDevice device = devices[i];
                ToolStripMenuItemEx menuItem = new ToolStripMenuItemEx();
                menuItem.Text = device.Name;
                menuItem.Tag = device;
                menuItem.SetImages(Resources.blank_transparent, Resources.blank_transparent);
                tsbtnWebcams.DropDownItems.Add(menuItem);
                menuItem.Click += OnWebcamItemClick;
                menuItem.Checked = i == 0;
            }
            tsbtnWebcams.Enabled = true;
        }

        /// <summary>
        /// Returns the device in the first checked entry that holds one in its Tag, or null.
        /// </summary>
        WebCamDevice GetSelectedCamera()
        {
            foreach (ToolStripItem item in tsbtnWebcams.DropDownItems)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem != null && menuItem.Checked)
                {
                    WebCamDevice device = menuItem.Tag as WebCamDevice;
                    if (device != null)
                        return device;
                }
            }
            return null;
        }

        /// <summary>
        /// Each slider is shown and enabled only for its active input. A hidden slider's width is
        /// taken off the left-docked volume panel, so the filled right toolbar takes the space. At
        /// designer sizes the panel is 90 wide with 20-wide sliders: microphone only gives 70, and
        /// no input gives 50 plus the no-sound meter image.
        /// </summary>
        void InitVolume()
        {
            tkbSystemSound.Visible = tkbSystemSound.Enabled = RecordEnv.UsingAudioInput == enumAudioInput.SystemSound || RecordEnv.UsingAudioInput == enumAudioInput.SystemSoundAndMicrophone;
            tkbMicrophone.Visible = tkbMicrophone.Enabled = RecordEnv.UsingAudioInput == enumAudioInput.Microphone || RecordEnv.UsingAudioInput == enumAudioInput.SystemSoundAndMicrophone;
            if (tkbSystemSound.Visible)
                SetVolueTrackbarValue(tkbSystemSound, GetAudioVolume(false));
            else
                pnlVolume.Width -= tkbSystemSound.Width; 
            
            if (tkbMicrophone.Visible)
                SetVolueTrackbarValue(tkbMicrophone, GetAudioVolume(true));
            else
                pnlVolume.Width -= tkbMicrophone.Width;

            if (RecordEnv.UsingAudioInput == enumAudioInput.None)
            {
                //failure or NONE,set UI
                picVuMeter.Image = ResMgr.Table.RecSoundNone;

            }
        }

        /// <summary>
        /// Out-of-range readings are clamped with a warning. A value below Minimum becomes Minimum,
        /// and a value above Maximum becomes Maximum.
        /// </summary>
        void SetVolueTrackbarValue(Zenvitor.Utils.ScreenRecorder.Controls.VVolumeBar trackbar, int volume)
        {
            if (trackbar == null) return;
            if (volume < trackbar.Minimum)
            {
                log.WarnFormat("Volume got is smaller than min, {0}, {1}, {2}.", volume, trackbar.Minimum, trackbar.Name);
                trackbar.Value = trackbar.Minimum;
            }
            else if (volume > trackbar.Maximum)
            {
                log.WarnFormat("Volume got is larger than min, {0}, {1}, {2}.", volume, trackbar.Maximum, trackbar.Name);
                trackbar.Value = trackbar.Maximum;
            }
            else
                trackbar.Value = volume;
        }

        /// <summary>
        /// One renderer instance is shared by the two recording strips and another by the two edit
        /// strips. The DPI-scaled image sizes replace the designer's, so the left strip's 18x28
        /// becomes a scaled 18x18. The pause button starts with the start images until OnRecStart
        /// swaps them.
        /// </summary>
        void LoadVisualStyle()
        {
            tsRecCtrlLeft.Renderer = tsRecCtrlRight.Renderer = new RecControlToolStripRender();
            tsEditOper.Renderer = tsEditCfg.Renderer = new RecCtrlEditToolStripRender();

            #region set sizes
            tsRecCtrlLeft.ImageScalingSize = DpiHelper.GetScaledSize(new Size(18, 18));
            tsRecCtrlRight.ImageScalingSize = DpiHelper.GetScaledSize(new Size(20, 20));
            tsEditOper.ImageScalingSize = DpiHelper.GetScaledSize(new Size(18, 18));
            tsEditCfg.ImageScalingSize = DpiHelper.GetScaledSize(new Size(18, 18));
            #endregion set sizes

            #region set images
            tsbtnPause.SetImages(ResMgr.Table.RecStart18Normal, ResMgr.Table.RecStart18Hover, ResMgr.Table.RecStart18Down);
            tsbtnStop.SetImages(ResMgr.Table.RecStop24Normal, ResMgr.Table.RecStop24Hover, ResMgr.Table.RecStop24Down);
            tsbtnWebcams.SetImages(ResMgr.Table.RecAddCameraNormal, ResMgr.Table.RecAddCameraHover, ResMgr.Table.RecAddCameraDown);
            tsbtnEdit.SetImages(ResMgr.Table.RecEditNormal, ResMgr.Table.RecEditHover, ResMgr.Table.RecEditDown);
            tsbtnEditRect.SetImages(ResMgr.Table.RecEditRectNormal, ResMgr.Table.RecEditRectHover, ResMgr.Table.RecEditRectDown);
            tsbtnEditEllipse.SetImages(ResMgr.Table.RecEditEllipseNormal, ResMgr.Table.RecEditEllipseHover, ResMgr.Table.RecEditEllipseDown);
            tsbtnEditLine.SetImages(ResMgr.Table.RecEditLineNormal, ResMgr.Table.RecEditLineHover, ResMgr.Table.RecEditLineDown);
            tsbtnEditArrow.SetImages(ResMgr.Table.RecEditArrowNormal, ResMgr.Table.RecEditArrowHover, ResMgr.Table.RecEditArrowDown);
            tsbtnEditBrush.SetImages(ResMgr.Table.RecEditBrushNormal, ResMgr.Table.RecEditBrushHover, ResMgr.Table.RecEditBrushDown);
            tsbtnEditHighlighter.SetImages(ResMgr.Table.RecEditHighlighterNormal, ResMgr.Table.RecEditHighlighterHover, ResMgr.Table.RecEditHighlighterDown);
            tsbtnEditText.SetImages(ResMgr.Table.RecEditTextNormal, ResMgr.Table.RecEditTextHover, ResMgr.Table.RecEditTextDown);
            tsbtnEditUndo.SetImages(ResMgr.Table.RecEditUndoNormal, ResMgr.Table.RecEditUndoHover, ResMgr.Table.RecEditUndoDown);
            tsbtnEditClear.SetImages(ResMgr.Table.RecEditEraseNormal, ResMgr.Table.RecEditEraseHover, ResMgr.Table.RecEditEraseDown);
            tsbtnEditCfgThin.SetImages(ResMgr.Table.RecEditSmallNormal, ResMgr.Table.RecEditSmallHover, ResMgr.Table.RecEditSmallDown);
            tsbtnEditCfgMiddle.SetImages(ResMgr.Table.RecEditMiddleNormal, ResMgr.Table.RecEditMiddleHover, ResMgr.Table.RecEditMiddleDown);
            tsbtnEditCfgThick.SetImages(ResMgr.Table.RecEditLargeNormal, ResMgr.Table.RecEditLargeHover, ResMgr.Table.RecEditLargeDown);
            tslblA.Image = ResMgr.Table.RecEditFontLabel;

           
            picEditOperTri.Image = ResMgr.Table.RecEditOperTriangle;
            picEditCfgTri.Image = ResMgr.Table.RecEditConfigTrigangle;
            #endregion set images
        }

        /// <summary>
        /// Does nothing unless DpiHelper reports that scaling is needed. Otherwise it widens the
        /// webcam drop-down arrow and resizes the items of all four strips.
        /// </summary>
        void AdjustDpiSettings()
        {
            if (!DpiHelper.NeedDpiAdjust) return;
            tsbtnWebcams.DropDownButtonWidth = DpiHelper.GetScaledValue(20, ScaleXY.X);
            AdjustToolStripItemSizes(tsRecCtrlLeft, true);
            AdjustToolStripItemSizes(tsRecCtrlRight, true);
            AdjustToolStripItemSizes(tsEditOper, true);
            AdjustToolStripItemSizes(tsEditCfg, true);
        }

        /// <summary>
        /// Centers the triangle under the checked button. The position is strip left + button left
        /// + half the button width − half the triangle width. For example, 7 + 2 + 30/2 − 5/2 = 7 +
        /// 2 + 15 − 2 = 22 with integer division.
        /// </summary>
        void UpdateEditCfgTriLocation(ToolStripButton drawBtnChecked)
        {
            if (drawBtnChecked == null)
            {
                picEditCfgTri.Visible = false;
                return;
            }

            picEditCfgTri.Left = tsEditOper.Left + drawBtnChecked.Bounds.Left + drawBtnChecked.Width / 2 - picEditCfgTri.Width / 2;
            picEditCfgTri.Visible = true;
        }

        /// <summary>
        /// Places the edit-panel triangle under the Edit button by summing the offsets noted below.
        /// With the designer values this is 242 + the button's left + 40/2 − 12/2. Both edit strips
        /// are then inset by a scaled 7 pixels on each side, so a 360-wide panel gives 346-wide
        /// strips at base DPI.
        /// </summary>
        void UpdateLayout()
        { 
            SuspendLayout();

            picEditOperTri.Left = pnlToolbar.Left - pnlEdit.Left // toolbar左边到pnl左边的距离 
                + tsRecCtrlRight.Left // ts在toolbar内部的偏移量
                + tsbtnEdit.Bounds.Left // 按钮在ts内部的偏移量
                + tsbtnEdit.Size.Width / 2 - picEditOperTri.Width / 2; // 小三角箭头的偏移量.

            int left = DpiHelper.GetScaledValue(7, ScaleXY.X);
            tsEditCfg.Left = tsEditOper.Left = left;
            tsEditCfg.Width = tsEditOper.Width = pnlEdit.ClientSize.Width - left * 2;

            ResumeLayout();
        }

        /// <summary>
        /// Runs from OnLoad and on every language change. The pause text follows Paused, so the
        /// button reads Resume while recording is paused. The layout is redone after the texts
        /// change.
        /// </summary>
        void OnLanguageChanged()
        {
            UpdateRecordingTime();
            toolTip.SetToolTip(tkbSystemSound, Lang.Get("rec_record_SystemSound"));
            toolTip.SetToolTip(tkbMicrophone, Lang.Get("rec_record_Microphone"));
            toolTip.ToolTipTitle = Lang.Get("rec_record_Volume");
            tsbtnPause.Text = Paused ? Lang.Get("rec_record_Resume") : Lang.Get("rec_record_Pause");
            tsbtnStop.Text = Lang.Get("rec_record_Stop");
            tsbtnEdit.Text = Lang.Get("edit");
            tsbtnWebcams.Text = Lang.Get("rec_record_WebCamera");
            tsbtnEditRect.Text = Lang.Get("rec_paint_edit_Rectangle");
            tsbtnEditEllipse.Text = Lang.Get("rec_paint_edit_Ellipse");
            tsbtnEditLine.Text = Lang.Get("rec_paint_edit_Line");
            tsbtnEditArrow.Text = Lang.Get("rec_paint_edit_Arrow");
            tsbtnEditBrush.Text = Lang.Get("rec_paint_edit_Pencil");
            tsbtnEditHighlighter.Text = Lang.Get("rec_paint_edit_HighLight");
            tsbtnEditText.Text = Lang.Get("rec_paint_edit_Text");
            tsbtnEditUndo.Text = Lang.Get("rec_paint_edit_Undo");
            tsbtnEditClear.Text = Lang.Get("rec_paint_edit_Clear");
            tsbtnEditCfgThin.Text = Lang.Get("rec_paint_edit_Thin");
            tsbtnEditCfgMiddle.Text = Lang.Get("rec_paint_edit_Medium");
            tsbtnEditCfgThick.Text = Lang.Get("rec_paint_edit_Thick");
            UpdateLayout();
        }
    }
}
