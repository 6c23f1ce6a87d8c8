/*
 * Drives a single webcam recording window: it lists the cameras, previews the one picked, offers
 * that camera's resolutions, and starts, pauses, resumes and stops a webcam recording through
 * RecordProcessor. Choosing a camera in cboCameras sets SelectedWebCamDevice, which restarts the
 * preview, waits for the device-ready event to enable Start, and refills cboOutputReso. Picking a
 * resolution then changes the device resolution and resizes the form. Recorder events (Rec.on*)
 * drive the recording and Paused state and the button captions, and a stopping event closes the
 * form. The static WebcamToAutoRecord, AutoRecTag and AutoRecDuration fields let a caller make the
 * form start recording by itself once that device is ready.
 */
using Zenvitor.CommUtilities;
using Zenvitor.CommUtilities.Extend;
using Zenvitor.Utils;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.Utils.ScreenRecorder.Controls;
using Zenvitor.VideoDownloadCapture.Controls;
using Zenvitor.VideoDownloadCapture.Recording;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
    /// <summary>
    /// 录摄像机（Web类）窗口
    /// </summary>
    public partial class WebcamRecordForm : RecControlBaseForm
    {
        /// <summary>
        /// Set to true only by OnRecStart and reset by the error and stopping events or the close
        /// button. It blocks camera and resolution changes and selects what the Start button does.
        /// </summary>
        private bool recording;

        private ILog log = LogManager.GetLogger(typeof(WebcamRecordForm));

        /// <summary>
        /// The record object from the last StartRecording call. It stays assigned even when
        /// starting fails, and it is exposed through the static Record property.
        /// </summary>
        private IRecord startedRecord;

        private WebCamDevice selectedWebCamDevice;

        private WebCamDevice.DeviceProperty selectedDevicePropterty;

        /// <summary>
        /// Cache used by GetResolutionText, mapping a device property string to the width-by-height
        /// text taken from it.
        /// </summary>
        private Dictionary<string, string> resolutions = new Dictionary<string, string>();
        #region  Properties

        /// <summary>
        /// Starts with an empty delegate, so raising it in StartRecording needs no null check when
        /// nothing is subscribed.
        /// </summary>
        public static event EventHandler OnRecordStarted = delegate { };

        private static object instMutexObj = new object();

        private static WebcamRecordForm instance = null;

        /// <summary>
        /// Lazily creates the single form under instMutexObj. Because OnClosed sets it back to
        /// null, the next access after a close builds a fresh form.
        /// </summary>
        public static WebcamRecordForm Instance
        {
            get
            {
                lock (instMutexObj)
                {
                    if (instance == null)
                    {
                        instance = new WebcamRecordForm();

                    }

                    return instance;
                }
            }

            private set
            {
                lock (instMutexObj)
                {
                    instance = value;
                }
            }
        }

        /// <summary>
        /// 显示录制摄像头窗口
        /// </summary>

        public static void ShowForm()
        {
            Instance.Show();

            // Use BringToFront instead Activate()( Activate() can't bring window to front when open in timer)
            Instance.BringToFront();
        }

        /// <summary>
        /// 指定摄像头，用以自动开始该摄像头录制
        /// </summary>
        public static WebCamDevice WebcamToAutoRecord
        {
            get;
            set;
        }

        public static string AutoRecTag
        {
            get;
            set;
        }

        public static int AutoRecDuration
        {
            get;
            set;
        }

        /// <summary>
        /// Reads the instance field directly rather than through Instance, so asking for the record
        /// never creates a form. It returns null when no form exists.
        /// </summary>
        internal static IRecord Record
        {
            get
            {
                if (instance != null)
                {
                    return instance.startedRecord;
                }

                return null;
            }
        }

        public WebCamDevice SelectedWebCamDevice
        {
            get
            {
                return selectedWebCamDevice;
            }

            // Fires OnSelectedWebcamDeviceChanged only when the reference actually changes.
            // Selecting the same camera again does not restart its preview.
            private set
            {
                if (selectedWebCamDevice != value)
                {
                    WebCamDevice oldDevice = selectedWebCamDevice;
                    selectedWebCamDevice = value;
                    OnSelectedWebcamDeviceChanged(oldDevice, selectedWebCamDevice);
                }
            }
        }

        private WebCamDevice.DeviceProperty SelectedDevicePropterty
        {
            get
            {
                return selectedDevicePropterty;
            }

            // Like the device setter, this reacts only to a new reference. A null value is stored,
            // but OnSelectedDeviceProptertyChanged then does nothing.
            set
            {
                if (selectedDevicePropterty != value)
                {
                    selectedDevicePropterty = value;
                    OnSelectedDeviceProptertyChanged();
                }
            }
        }
        #endregion

        #region Constructors

        private WebcamRecordForm()
        {
            InitializeComponent();

            // Padding is replaced by a DPI-scaled top inset of WinHeaderHeight, so the designer's
            // fixed 34-pixel top padding is not used at runtime.
            Text = DefaultText;
            Font = Fonts.Font12;
            Padding = DpiHelper.GetScaledPadding(0, WinHeaderHeight, 0, 0);

            lblConnectCam.Font = Fonts.Font18;

            tsOperToolbar.Renderer = new RecControlToolStripRender();

            // This bound is what UpdateFormSizeByResolution clamps to, so a large camera
            // resolution cannot make the form larger than the primary screen's working area.
            MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
            MinimumSize = DpiHelper.GetScaledSize(600, 510);

            // The player added here is the one OnSelectedWebcamDeviceChanged later finds with
            // OfType<UCWebcamPlayer> and hands to the selected device for its preview.
            picCamShow.Controls.Add(new UCWebcamPlayer()
            {
                Dock = DockStyle.Fill,
                Margin = Padding.Empty,
                Padding = Padding.Empty,
                Transparent = true
            });

            // The recorder events are bound for the form's whole lifetime and unbound in
            // OnFormClosing, so a closed form stops receiving recording callbacks.
            BindRecEvents();

            AdjustToolStripItemSizes(tsOperToolbar, true);

            LoadVisualStyle();

            // Paired with the unsubscribe in OnFormClosing. The direct call below applies the
            // current language's texts right away.
            LangHelper.LanguageChanged += OnLanguageChanged;

            OnLanguageChanged();
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The audio feedback box is shown only when an audio input is configured.
            // StartRecording uses the same test to decide whether it gets feedback.
            picAudioShow.Visible = RecordEnv.UsingAudioInput != enumAudioInput.None;
        }

        // Loading webcams after form shown, because we need to hide modal dialog in backgroud.
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Filling the list selects a camera, and the selection change starts its preview.
            LoadWebcmaList();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Forces a full repaint after each resize.
            Refresh();
        }

        /// <summary>
        /// 窗口关闭前
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Cleanup runs only when no handler cancelled the close, so a cancelled close keeps
            // the preview and event bindings alive.
            if (!e.Cancel)
            {
                RecordProcessor.StopWebcamDevicePreview(SelectedWebCamDevice);
                UnBindRecEvents();

                LangHelper.LanguageChanged -= OnLanguageChanged;
            }
        }

        /// <summary>
        /// 被关闭之后
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Clears the singleton so a later Instance access creates a new form instead of
            // returning the closed one.
            Instance = null;
        }

        protected override void OnCloseButtonClicked()
        {
            Close();

            // The recorder is told to stop only if this form had seen a start event.
            if(recording)
            {
                RecordProcessor.StopRecording();
                recording = false;
            }
        }

        #region  Events

        private void ibtnOptions_Click(object sender, EventArgs e)
        {
            if (SelectedWebCamDevice != null)
            {
                SelectedWebCamDevice.DisplayPropertyPage(this);
            }
        }

        /// <summary>
        /// While recording, the button acts as a pause/resume toggle. It is disabled until
        /// OnRecPaused or OnRecResumed re-enables it and changes its caption.
        /// </summary>
        private void tsbtnStart_Click(object sender, EventArgs e)
        {
            if (recording)
            {
                if (Paused)
                {
                    tsbtnStart.Enabled = false;
                    RecordProcessor.ResumeRecording();
                }
                else
                {
                    tsbtnStart.Enabled = false;
                    RecordProcessor.PauseRecording();
                }
            }
            else
            {
                // The trial warning is shown first, and recording still starts after it.
                if (RegisterMgr.HasTrialLimited)
                {
                    RegisterMgr.WarnTrial(FindForm());
                }

                StartRecording();
            }
        }

        private void tsbtnStop_Click(object sender, EventArgs e)
        {
            // Stopping is only requested here. The form is closed later by OnRecStopping when the
            // recorder reports it is stopping.
            if (recording)
            {
                RecordProcessor.StopRecording();
            }
        }

        private void cboCameras_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes are ignored during recording. A cleared selection (index -1) sets
            // the device to null, which stops the old preview.
            if (!recording)
            {
                SelectedWebCamDevice = cboCameras.SelectedIndex != -1 ? cboCameras.SelectedItem as WebCamDevice : null;
            }
        }

        private void cboOutputReso_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While recording, or with no device, a resolution change is ignored. The cast yields
            // null if nothing is selected.
            if (recording || SelectedWebCamDevice == null)
                return;

            SelectedDevicePropterty = cboOutputReso.SelectedItem as WebCamDevice.DeviceProperty;
        }
        #endregion

        #region  Private Method
        #region Rec Event

        /// <summary>
        /// Every handler added here has a matching removal in UnBindRecEvents, so the two lists
        /// must be kept in step.
        /// </summary>
        private void BindRecEvents()
        {
            Rec.onStart += OnRecStart;
            Rec.onError += OnRecError;
            Rec.onRecording += OnRecRecording;

            Rec.onPaused += OnRecPaused;
            Rec.onResume += OnRecResumed;
            Rec.onStopping += OnRecStopping;
        }

        private void UnBindRecEvents()
        {
            Rec.onStart -= OnRecStart;
            Rec.onError -= OnRecError;
            Rec.onRecording -= OnRecRecording;

            Rec.onPaused -= OnRecPaused;
            Rec.onResume -= OnRecResumed;
            Rec.onStopping -= OnRecStopping;
        }

        /// <summary>
        /// 开始录制事件
        /// </summary>
        /// <param name="identify"></param>
        private void OnRecStart(string identify)
        {
            log.DebugFormat("OnRecStart: {0}.", identify);

            // UI state changes are made inside SafeInvokeCallback. After a start the Start button
            // becomes the Pause button and Stop is enabled.
            this.SafeInvokeCallback(() =>
            {
                recording = true;
                Paused = false;

                tsbtnStart.Text = Lang.Get("rec_record_Pause");
                tsbtnStart.SetImages(ResMgr.Table.RecPause24Normal, ResMgr.Table.RecPause24Hover, ResMgr.Table.RecPause24Down);
                tsbtnStop.Enabled = true;
            });
        }

        /// <summary>
        /// 录制错误事件
        /// </summary>
        /// <param name="identify"></param>
        /// <param name="erroCode"></param>
        /// <param name="message"></param>
        private void OnRecError(string identify, enumErrorCode erroCode, string message)
        {
            log.DebugFormat("OnRecError: {0}, {1}, {2}.", identify, erroCode.ToString(), message);

            // An error returns the form to its idle state: Start is enabled with its start caption
            // and images, Stop is disabled, and camera and resolution choices are unlocked.
            this.SafeInvokeCallback(() =>
            {
                recording = false;
                Paused = false;

                tsbtnStart.Enabled = true;
                tsbtnStart.Text = Lang.Get("rec_record_Start");
                tsbtnStart.SetImages(ResMgr.Table.RecStart24Normal, ResMgr.Table.RecStart24Hover, ResMgr.Table.RecStart24Down);
                tsbtnStop.Enabled = false;

                cboCameras.Enabled = true;
                cboOutputReso.Enabled = true;
            });
        }

        private void OnRecRecording(string identify, long millisecond)
        {
            // Only the elapsed time is stored here, without SafeInvokeCallback or any control
            // changes.
            LastUpdateTime = millisecond;
        }

        private void OnRecPaused(string identify, long millisecond)
        {
            log.DebugFormat("OnRecPaused: {0}, {1}.", identify, millisecond);

            this.SafeInvokeCallback(() =>
            {
                // Paused with the reported time, so the displayed time holds at the pause point.
                // The Start button becomes Resume and uses the start images.
                Paused = true;
                LastUpdateTime = millisecond;

                tsbtnStart.Enabled = true;
                tsbtnStart.Text = Lang.Get("rec_record_Resume");
                tsbtnStart.SetImages(ResMgr.Table.RecStart24Normal, ResMgr.Table.RecStart24Hover, ResMgr.Table.RecStart24Down);
            });
        }

        private void OnRecResumed(string identify)
        {
            log.DebugFormat("OnRecResumed: {0}.", identify);

            this.SafeInvokeCallback(() =>
            {
                Paused = false;

                tsbtnStart.Enabled = true;
                tsbtnStart.Text = Lang.Get("rec_record_Pause");
                tsbtnStart.SetImages(ResMgr.Table.RecPause24Normal, ResMgr.Table.RecPause24Hover, ResMgr.Table.RecPause24Down);
            });
        }

        /// <summary>
        /// 录制窗口正在停止事件
        /// </summary>
        /// <param name="sessionID"></param>
        /// <param name="stopType"></param>
        /// <param name="outputFile"></param>
        private void OnRecStopping(string sessionID, enumRecStopType stopType, string outputFile, long millisecond)
        {
            log.DebugFormat("OnRecStopping {0}, {1}, {2}, {3}.", sessionID, stopType, outputFile, millisecond);

            // Every stop, whether by the Stop button or by the duration set in StartRecording,
            // ends with the form closing.
            this.SafeInvokeCallback(() =>
            {
                recording = false;
                Paused = false;

                this.Close();
            });
        }
        #endregion
        #region  Checkbox Combobox related

        private void LoadWebcmaList()
        {
            // Setting SelectedIndex below raises cboCameras_SelectedIndexChanged, which sets
            // SelectedWebCamDevice and starts that camera's preview.
            cboCameras.Items.Clear();
            foreach (var item in RecordEnv.WebCamDevices)
            {
                int index = cboCameras.Items.Add(item);
                // The auto-record camera, if it is in the list, is preselected. Otherwise the
                // first camera is selected below.
                if (WebcamToAutoRecord == item)
                {
                    cboCameras.SelectedIndex = index;
                }
            }

            if (cboCameras.Items.Count > 0)
            {
                lblConnectCam.Visible = false;
                tsbtnStart.Enabled = true;

                if (cboCameras.SelectedIndex == -1)
                {
                    cboCameras.SelectedIndex = 0;
                }
            }
            else
            {
                // With no cameras, all controls stay disabled and the placeholder image is
                // centered rather than zoomed.
                tsbtnStart.Enabled = false;
                lblConnectCam.Visible = true;
                cboCameras.Enabled = ibtnOptions.Enabled = false;

                picCamShow.SizeMode = PictureBoxSizeMode.CenterImage;
                picCamShow.Image = ResMgr.Table.RecConnectWebcam;
            }
        }

        private void OnSelectedWebcamDeviceChanged(WebCamDevice oldDevice, WebCamDevice newDevice)
        {
            // The old device's preview is stopped and its ready event is unhooked, so a late ready
            // event from it cannot enable Start.
            if (oldDevice != null)
            {
                RecordProcessor.StopWebcamDevicePreview(oldDevice);
                oldDevice.onDeviceReady -= OnWebcamDeviceReady;
            }

            // Start stays disabled until the new device raises onDeviceReady and
            // OnWebcamDeviceReady enables it.
            tsbtnStart.Enabled = false;
            tsbtnStop.Enabled = false;
            ibtnOptions.Enabled = false;

            if (newDevice != null)
            {
                ibtnOptions.Enabled = true;

                picCamShow.SizeMode = PictureBoxSizeMode.Zoom;
                // SelectedWebCamDevice already holds newDevice here, because the setter assigns
                // the field before calling this method.
                SelectedWebCamDevice.WebcamPlayer = picCamShow.Controls.OfType<UCWebcamPlayer>().FirstOrDefault();
                RecordProcessor.StartWebcamDevicePreview(newDevice, false);
                newDevice.onDeviceReady += OnWebcamDeviceReady;
            }

            // Runs even when newDevice is null. UpdateResolutionList then clears and disables the
            // resolution list.
            UpdateResolutionList();
        }

        private void OnSelectedDeviceProptertyChanged()
        {
            if (SelectedDevicePropterty != null)
            {
                // The property's Index is passed to the device, and its FrameSize drives the form
                // resize. For example, a 640x480 frame size resizes the form to 640x480, clamped
                // to the size limits.
                SelectedWebCamDevice.ChangeResolution(SelectedDevicePropterty.Index);

                UpdateFormSizeByResolution(SelectedDevicePropterty.FrameSize);
            }
        }
        #endregion

        private void OnWebcamDeviceReady(WebCamDevice webcamDevice)
        {
            this.SafeInvokeCallback(() =>
            {
                tsbtnStart.Enabled = true;
                pnlControl.Refresh();
            });

            // 当从摄像头是调用时，开始默认录制
            if ((WebcamToAutoRecord != null) && (webcamDevice == WebcamToAutoRecord))
            {
                // A separate thread waits one second and then runs StartRecording through
                // SafeInvokeCallback.
                System.Threading.Thread t = new System.Threading.Thread(() =>
                {
                    System.Threading.Thread.Sleep(1000);
                    this.SafeInvokeCallback(() =>
                    {
                        try
                        {
                            StartRecording();

                            // The auto-record settings are cleared after StartRecording reads
                            // them, so later starts are manual. They are cleared even if
                            // StartRecording returned early or failed without throwing.
                            WebcamToAutoRecord = null;
                            AutoRecTag = "";
                            AutoRecDuration = 0;
                        }
                        catch (Exception ex)
                        {
                            log.ErrorFormat("Error in auto start rec, {0}.", ex.Message);
                        }
                    });
                });

                t.Start();
            }
        }

        /// <summary>
        /// 开始录制
        /// </summary>
        private void StartRecording()
        {
            WebCamDevice webcamDevice = SelectedWebCamDevice;

            if (webcamDevice == null)
                return;

            // Camera and resolution are locked before starting, and are unlocked again below only
            // if the start fails.
            cboCameras.Enabled = false;
            cboOutputReso.Enabled = false; // 不能修改窗口大小

            startedRecord = RecordFactory.CreateRecord(enumRecType.Webcam);
            startedRecord.FileFormat = RecorderConfig.OutputVideoFileFormat;
            startedRecord.RecOptions.WebcamDevice = webcamDevice;
            startedRecord.RecOptions.AudioInput = RecordEnv.UsingAudioInput;

            // Spoken audio feedback in picAudioShow is used only for manual recordings that have
            // audio input. Auto recordings and recordings without audio get no feedback.
            if (RecordEnv.UsingAudioInput != enumAudioInput.None && WebcamToAutoRecord == null)
            {
                startedRecord.RecOptions.AudioFeedbackDisplayBox = picAudioShow;
                startedRecord.RecOptions.AudioFeedbackType = enumAudioFeedback.Speaks;
            }
            else
            {
                startedRecord.RecOptions.AudioFeedbackDisplayBox = null;
                startedRecord.RecOptions.AudioFeedbackType = enumAudioFeedback.Disabled;
            }

            // An auto-record tag produces a tagged file name in the configured format. With no tag
            // the default output name is used.
            if (string.IsNullOrEmpty(AutoRecTag))
            {
                startedRecord.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName();
            }
            else
            {
                startedRecord.RecOptions.OutputFile = RecordProcessor.GetDefaultOutputFileName(AutoRecTag, RecorderConfig.OutputVideoFileFormat);
            }

            // Only a positive duration makes the recording stop by itself. Zero or a negative
            // value records until it is stopped.
            if (AutoRecDuration > 0) // 在指定时长后停止
            {
                startedRecord.RecOptions.StopType = enumRecStopType.Duration;
                startedRecord.RecOptions.StopForDuration = AutoRecDuration;
            }
            else  // 不自动停止
            {
                startedRecord.RecOptions.StopType = enumRecStopType.None;
            }

            if (RecordProcessor.StartRecording(startedRecord))
            {
                OnRecordStarted(this, EventArgs.Empty);
            }
            else
            {
                cboCameras.Enabled = true;
                cboOutputReso.Enabled = true;
            }
        }

        private void UpdateResolutionList()
        {
            // Clearing the items can change the selection and so reach
            // cboOutputReso_SelectedIndexChanged before the list is refilled.
            cboOutputReso.Items.Clear();
            if (SelectedWebCamDevice == null)
            {
                cboOutputReso.Enabled = false;
                return;
            }

            WebCamDevice.DeviceProperty[] deviceProperties = SelectedWebCamDevice.DeviceProperties;
            if (deviceProperties != null)
            {
                foreach (var item in deviceProperties)
                {
                    cboOutputReso.Items.Add(item);
                }
            }

            // Selecting index 0 applies the first resolution to the device and resizes the form.
            // If there are none, Enabled is left as it was.
            if (cboOutputReso.Items.Count > 0)
            {
                cboOutputReso.SelectedIndex = 0;
                cboOutputReso.Enabled = true;
            }
        }

        private string GetResolutionText(string devicePropText)
        {
            if (!string.IsNullOrEmpty(devicePropText))
            {
                if (resolutions.ContainsKey(devicePropText))
                {
                    return resolutions[devicePropText];
                }

                // Takes the first digits-x-digits run in the text. For example, "1280x720 MJPG"
                // gives "1280x720", which is cached. Text with no match returns "" and is not
                // cached.
                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"\d*x\d*");
                System.Text.RegularExpressions.Match m = r.Match(devicePropText);
                if (m.Success)
                {
                    var str = devicePropText.Substring(m.Index, m.Length);
                    resolutions.Add(devicePropText, str);
                    return str;
                }
            }

            return "";
        }

        private void UpdateFormSizeByResolution(Size newSize)
        {
            if (newSize == Size.Empty)
                return;

            // If either dimension is below the minimum, the whole size becomes MinimumSize.
            // Otherwise, if either dimension is above the maximum, it becomes MaximumSize. So
            // 320x240 becomes the scaled 600x510.
            if (newSize.Width < this.MinimumSize.Width || newSize.Height < MinimumSize.Height)
            {
                newSize = MinimumSize;
            }
            else if (newSize.Width > MaximumSize.Width || newSize.Height > MaximumSize.Height)
            {
                newSize = MaximumSize;
            }

            // The form is hidden while it is resized and moved, then shown again after layout.
            this.Visible = false;
            this.Size = newSize;

            var workingArea = this.IsHandleCreated ? Screen.FromHandle(this.Handle).WorkingArea : Screen.PrimaryScreen.WorkingArea;

            // Centers the form on its current screen. For example, a working area at (0,0) of
            // 1920x1040 and an 800x622 form give Left 560 and Top 209.
            this.Left = workingArea.Left + workingArea.Width / 2 - this.Width / 2;
            this.Top = workingArea.Top + workingArea.Height / 2 - this.Height / 2;

            picCamShow.Invalidate();
            this.UpdateLayout();
            this.Visible = true;
        }

        private Size GetSizeForResolution(string resolutionText)
        {
            if (string.IsNullOrEmpty(resolutionText))
                return Size.Empty;

            var widthByHeight = resolutionText.Split('x');
            if (widthByHeight.Length < 2)
                return Size.Empty;

            int width;
            int height;
            if (!int.TryParse(widthByHeight[0], out width) || !int.TryParse(widthByHeight[1], out height))
            {
                return Size.Empty;
            }

            // Adds the non-preview height to the frame height. For example, with a form height of
            // 622 and a preview height of 448, "640x480" gives 640x654.
            return new Size(width, height + this.Height - picCamShow.Height);
        }

        private void LoadVisualStyle()
        {
            tsbtnStart.SetImages(ResMgr.Table.RecStart24Normal, ResMgr.Table.RecStart24Hover, ResMgr.Table.RecStart24Down);
            tsbtnStop.SetImages(ResMgr.Table.RecStop24Normal, ResMgr.Table.RecStop24Hover, ResMgr.Table.RecStop24Down);
            ibtnOptions.ImageSize = DpiHelper.GetScaledSize(24, 24);
            // The hover image is also passed as the pressed image.
            ibtnOptions.SetImages(ResMgr.Table.RecCameraOptionsNormal, ResMgr.Table.RecCameraOptionsHover, ResMgr.Table.RecCameraOptionsHover);
        }

        private void UpdateLayout()
        {
            SuspendLayout();

            // Both labels take the wider preferred width. For example, widths of 120 and 134 set
            // both to 134, so the two combo boxes line up at the label's right edge plus 4.
            int lblWidth = Math.Max(lblSelCam.PreferredWidth, lblOutputReso.PreferredWidth);
            lblSelCam.Width = lblOutputReso.Width = lblWidth;

            cboCameras.Left = lblSelCam.Right + 4;

            ibtnOptions.Left = cboCameras.Right + 8;

            // The audio box is only ever narrowed, to the space right of the options button, so it
            // cannot cover that button.
            int audioPicBoxWidth = pnlCtrlTop.ClientSize.Width - ibtnOptions.Right;
            if (picAudioShow.Width > audioPicBoxWidth)
            {
                picAudioShow.Width = audioPicBoxWidth;
            }

            // Centers each combo on its label. For example, with a label at top 0 and height 40
            // and a combo preferred height of 23, the combo top is 20 - 11 = 9.
            cboCameras.Top = (lblSelCam.Top + lblSelCam.Height / 2) - cboCameras.PreferredHeight / 2;
            cboOutputReso.Top = (lblOutputReso.Top + lblOutputReso.Height / 2) - cboOutputReso.PreferredHeight / 2;
            cboOutputReso.Left = lblOutputReso.Right + 4;

            // The toolbar takes the rest of the bottom row, right of the resolution combo with a
            // 4-pixel gap.
            tsOperToolbar.Width = pnlCtrlBottom.ClientSize.Width - cboOutputReso.Right - 4;

            ResumeLayout();
        }
        #endregion

        #region Language

        private void OnLanguageChanged()
        {
            // The window title is left alone while any recording is running.
            if (!RecordProcessor.IsRecording)
                DefaultText = Lang.Get("rec_record_WebCamera");

            UpdateRecordingTime();

            // Picks the caption from the state: Resume when paused, Pause while recording, and
            // Start when idle.
            tsbtnStart.Text = recording && Paused ? Lang.Get("rec_record_Resume") : (recording && !Paused ? Lang.Get("rec_record_Pause") : Lang.Get("rec_record_Start"));
            tsbtnStop.Text = Lang.Get("rec_record_Stop");

            lblConnectCam.Text = Lang.Get("rec_record_ConnectCameraTip");
            lblSelCam.Text = Lang.Get("rec_record_SelectCamera");
            lblOutputReso.Text = Lang.Get("rec_record_OutputResolution");

            // Relayout is needed because translated label texts change their preferred widths.
            UpdateLayout();
        }

        #endregion
    }
}
