/*
 * Provides a small always-on-top control window for an audio recording: its pause and stop buttons
 * drive RecordProcessor, and its two volume bars pass the system-sound and microphone levels to
 * SetAudioVolume. On load it subscribes to the static events of Rec and updates buttons, pause
 * state and elapsed time from them, then unsubscribes when a close goes ahead. A recorder error or
 * a stop closes the window through DoClose, while the title-bar close button only hides it.
 */
using Zenvitor.CommUtilities;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.VideoDownloadCapture.Recording;
using log4net;
using System;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
    internal partial class AudioRecControlForm : RecControlBaseForm
    {
        static readonly ILog log = LogManager.GetLogger(typeof(AudioRecControlForm));

        public AudioRecControlForm()
        {
            InitializeComponent();

            // Replaces the designer's fixed 36-pixel top padding, which reserves the strip above
            // the filled toolbar panel, with a value from DpiHelper for the current DPI.
            Padding = DpiHelper.GetScaledPadding(0, 36, 0, 0);

            DisableUserClose = true;

            LoadVisualStyle();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Events are bound before the volume bars and texts are set up, so recorder updates
            // raised from here on reach this form.
            BindRecEvents();

            InitVolumeTrackbars();

            OnLanguageChanged();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Unbinding only when the close is not cancelled keeps the form subscribed if it stays
            // open; a subscription left on the static events of Rec would keep the form referenced
            // after it closes.
            if (!e.Cancel)
            {
                UnBindRecEvents();
            }
        }

        protected override void OnCloseButtonClicked()
        {
            // With DisableUserClose set, the close button hides the window instead of closing it,
            // so the recording keeps running.
            Visible = false;
        }

        private void tsbtnPause_Click(object sender, EventArgs e)
        {
            // Paused is flipped before the processor call; OnRecPaused and OnRecResumed set it
            // again once the recorder reports the change.
            if (Paused)
            {
                Paused = false;

                RecordProcessor.ResumeRecording();
            }
            else
            {
                Paused = true;

                RecordProcessor.PauseRecording();
            }
        }

        private void tsbtnStop_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled so a second click cannot issue another stop; OnRecStart is
            // the handler here that enables them again.
            tsbtnPause.Enabled = tsbtnStop.Enabled = false;

            RecordProcessor.StopRecording();
        }

        private void btnSetClose_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void tkbSystemSound_ValueChanged(object sender, EventArgs e)
        {
            SetAudioVolume(tkbSystemSound.Value, false, log);
        }

        private void tkbMicrophone_ValueChanged(object sender, EventArgs e)
        {
            SetAudioVolume(tkbMicrophone.Value, true, log);
        }

        void BindRecEvents()
        {
            Rec.onStart += new Rec.onStartEventHandler(OnRecStart);
            Rec.onError += new Rec.onErrorEventHandler(OnRecError);
            Rec.onRecording += new Rec.onRecordingEventHandler(OnRecRecording);
            Rec.onPaused += new Rec.onPausedEventHandler(OnRecPaused);
            Rec.onResume += new Rec.onResumeEventHandler(OnRecResumed);
            Rec.onStopping += new Rec.onStoppingEventHandler(OnRecStopping);
        }

        /// <summary>
        /// Removal matches handlers by target and method, so new delegate instances detach the ones
        /// added in BindRecEvents.
        /// </summary>
        void UnBindRecEvents()
        {
            Rec.onStart -= new Rec.onStartEventHandler(OnRecStart);
            Rec.onError -= new Rec.onErrorEventHandler(OnRecError);
            Rec.onRecording -= new Rec.onRecordingEventHandler(OnRecRecording);
            Rec.onPaused -= new Rec.onPausedEventHandler(OnRecPaused);
            Rec.onResume -= new Rec.onResumeEventHandler(OnRecResumed);
            Rec.onStopping -= new Rec.onStoppingEventHandler(OnRecStopping);
        }

        void OnRecStart(string identify)
        {
            log.DebugFormat("OnRecStart: {0}.", identify);

            this.SafeInvokeCallback(new MethodInvoker(() =>
            {
                tsbtnPause.Enabled = tsbtnStop.Enabled = true;
            }));
        }

        void OnRecError(string identify, enumErrorCode erroCode, string message)
        {
            log.DebugFormat("OnRecError: {0}, {1}, {2}.", identify, erroCode.ToString(), message);

            this.SafeInvokeCallback(new MethodInvoker(() =>
            {
                DoClose();
            }));
        }

        void OnRecRecording(string identify, long millisecond)
        {
            // Stores the elapsed recording time in milliseconds reported by the recorder; unlike
            // the other handlers it assigns directly rather than through SafeInvokeCallback.
            LastUpdateTime = millisecond;
        }

        void OnRecStopping(string sessionID, enumRecStopType stopType, string outputFile, long millisecond)
        {
            log.DebugFormat("OnRecStopping {0}, {1}, {2}, {3}.", sessionID, stopType, outputFile, millisecond);

            this.SafeInvokeCallback(new MethodInvoker(() =>
            {
                // Paused is cleared before closing so the form does not stay in the paused state.
                Paused = false;

                DoClose();
            }));
        }

        void OnRecResumed(string identify)
        {
            log.DebugFormat("OnRecResumed: {0}.", identify);

            this.SafeInvokeCallback(new MethodInvoker(() =>
            {
                Paused = false;
            }));
        }

        void OnRecPaused(string identify, long millisecond)
        {
            log.DebugFormat("OnRecPaused: {0}, {1}.", identify, millisecond);

            this.SafeInvokeCallback(new MethodInvoker(() =>
            {
                Paused = true;

                LastUpdateTime = millisecond;
            }));
        }

        protected override void OnPausedChanged()
        {
            base.OnPausedChanged();

            // While paused the button shows the start images and the resume text, because the next
            // click resumes; otherwise it shows the pause images.
            if (Paused)
            {
                tsbtnPause.Text = Lang.Get("rec_record_Resume");
                tsbtnPause.SetImages(ResMgr.Table.RecStart24Normal, ResMgr.Table.RecStart24Hover, ResMgr.Table.RecStart24Down);
            }
            else
            {
                tsbtnPause.Text = Lang.Get("rec_record_Pause");
                tsbtnPause.SetImages(ResMgr.Table.RecPause24Normal, ResMgr.Table.RecPause24Hover, ResMgr.Table.RecPause24Down);
            }

            UpdateLayout();
        }

        void InitVolumeTrackbars()
        {
            // A bar is shown and enabled only when the chosen audio input includes its source;
            // SystemSoundAndMicrophone enables both.
            tkbSystemSound.Visible = tkbSystemSound.Enabled
                = (RecordEnv.UsingAudioInput == enumAudioInput.SystemSound
                || RecordEnv.UsingAudioInput == enumAudioInput.SystemSoundAndMicrophone);
            tkbMicrophone.Visible = tkbMicrophone.Enabled
                = (RecordEnv.UsingAudioInput == enumAudioInput.Microphone
                || RecordEnv.UsingAudioInput == enumAudioInput.SystemSoundAndMicrophone);

            if (tkbSystemSound.Visible)
            {
                SetVolueTrackbarValue(tkbSystemSound, GetAudioVolume(false));
            }
            else
            {
                // Each hidden bar takes its width off the panel; at design sizes, input Microphone
                // alone leaves pnlVolume at 90 - 24 = 66 pixels, and no matching input leaves 42.
                pnlVolume.Width -= tkbSystemSound.Width;
            }

            if (tkbMicrophone.Visible)
            {
                SetVolueTrackbarValue(tkbMicrophone, GetAudioVolume(true));
            }
            else
            {
                pnlVolume.Width -= tkbMicrophone.Width;
            }
        }

        private void SetVolueTrackbarValue(Zenvitor.Utils.ScreenRecorder.Controls.VVolumeBar trackbar, int volume)
        {
            // A null trackbar is skipped without logging.
            if (trackbar == null)
            {
                return;
            }

            // Out-of-range volumes are clamped and logged rather than assigned; a volume below
            // Minimum stores Minimum, and one above Maximum stores Maximum.
            if (volume < trackbar.Minimum)
            {
                log.WarnFormat("Volume got is smaller than min, {0}, {1}, {2}.", volume, trackbar.Minimum, trackbar.Name);

                trackbar.Value = trackbar.Minimum;
                return;
            }
            else if (volume > trackbar.Maximum)
            {
                log.WarnFormat("Volume got is larger than min, {0}, {1}, {2}.", volume, trackbar.Maximum, trackbar.Name);

                trackbar.Value = trackbar.Maximum;
                return;
            }

            trackbar.Value = volume;
        }

        void LoadVisualStyle()
        {
            // Sets the initial button images; OnPausedChanged swaps the pause button's images
            // afterwards.
            Font = Fonts.Font12;

            tsbtnPause.SetImages(ResMgr.Table.RecPause24Normal, ResMgr.Table.RecPause24Hover, ResMgr.Table.RecPause24Down);
            tsbtnStop.SetImages(ResMgr.Table.RecStop24Normal, ResMgr.Table.RecStop24Hover, ResMgr.Table.RecStop24Down);
        }

        void UpdateLayout()
        {
        }

        void OnLanguageChanged()
        {
            UpdateRecordingTime();

            // The pause tooltip follows the current Paused state, so calling this while paused
            // shows the resume text.
            tsbtnPause.SetToolTipText(Paused ? Lang.Get("rec_record_Resume") : Lang.Get("rec_record_Pause"));
            tsbtnStop.SetToolTipText(Lang.Get("rec_record_Stop"));

            // Both volume bars share one ToolTip, whose title is set once for both.
            toolTip.SetToolTip(tkbSystemSound, Lang.Get("rec_record_SystemSound"));
            toolTip.SetToolTip(tkbMicrophone, Lang.Get("rec_record_Microphone"));
            toolTip.ToolTipTitle = Lang.Get("rec_record_Volume");

            UpdateLayout();
        }
    }
}
