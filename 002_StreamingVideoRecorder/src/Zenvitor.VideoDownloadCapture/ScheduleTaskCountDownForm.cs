/*
 * Shows a topmost countdown dialog before an action that runs after downloading finishes. The
 * timer starts once the form is shown. Each tick advances tickCount and redraws the description
 * with the remaining seconds highlighted. When the count reaches countDown, or the user presses
 * OK, exeTask is set and the form closes. Cancel and the close button clear exeTask and stop the
 * timer. OnClosed then carries out the action chosen by AppSettings.DownloadFinishTask. The
 * constructor subscribes to language changes and OnClosed unsubscribes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;


using Zenvitor.CommUtilities.Extension;
using Zenvitor.VideoDownloadCapture.Controls;
using Zenvitor.VideoDownloadCapture.Download;
using Zenvitor.CommUtilities;

namespace Zenvitor.VideoDownloadCapture
{
    public partial class ScheduleTaskCountDownForm : PopupFrameForm
    {
        /// <summary>
        /// Ticks elapsed since the form was shown; the seconds left are countDown minus this value.
        /// </summary>
        private int tickCount;
        /// <summary>
        /// Ten ticks at a 1000 ms interval gives a ten-second countdown.
        /// </summary>
        private readonly int countDown = 10;
        /// <summary>
        /// Read in OnClosed to decide whether the action runs. OK and timer expiry set it true;
        /// Cancel and the close button set it false.
        /// </summary>
        private bool exeTask;

        /// <summary>
        /// Selects only the description and icon. The action itself is taken from AppSettings in
        /// OnClosed. The default None leaves both empty.
        /// </summary>
        public DownloadFinishTask FinishTask { get; private set; }

        public ScheduleTaskCountDownForm()
        {
            InitializeComponent();
            this.FinishTask = DownloadFinishTask.None;
            // Replaces the fixed 24 and 42 pixel values with DPI-scaled ones.
            this.TitleLeftSpacing = DpiHelper.GetScaledValue(24, ScaleXY.X);
            this.HeaderHeight = DpiHelper.GetScaledValue(42, ScaleXY.Y);

            lblDesc.BorderStyle = BorderStyle.None;
            lblDesc.Font = Fonts.Font18;

            OnLanguageChanged();
            // Removed again in OnClosed, so the static event does not keep a closed form
            // reachable.
            LangHelper.LanguageChanged += OnLanguageChanged;
        }

        public ScheduleTaskCountDownForm(DownloadFinishTask task)
            : this()
        {
            this.FinishTask = task;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // tickCount is still 0 here, so the label shows the full 10.
            UpdateDesc();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Starting here rather than in the constructor means the count begins only when the
            // dialog is visible.
            timer.Start();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            LangHelper.LanguageChanged -= OnLanguageChanged;

            if (exeTask)
            {
                if (AppSettings.DownloadFinishTask == (int)DownloadFinishTask.Shutdown)
                {
                    // The app is quit before the system shutdown is requested.
                    VDCMainForm.QuitApp();
                    SystemOperations.Shutdown();
                }
                else if (AppSettings.DownloadFinishTask == (int)DownloadFinishTask.Sleep)
                    SystemOperations.Sleep();
                else if (AppSettings.DownloadFinishTask == (int)DownloadFinishTask.Lock)
                    SystemOperations.Lock();
                else if (AppSettings.DownloadFinishTask == (int)DownloadFinishTask.Quit)
                    VDCMainForm.QuitApp();
            }
        }

        protected override void OnCloseButtonClicked()
        {
            // Stopping the timer keeps a later tick from setting exeTask to true again.
            exeTask = false;
            timer.Stop();
            this.DoClose();
        }

        private void btnOk_RegionClick(object sender, EventArgs e)
        {
            exeTask = true;
            this.DoClose();
        }

        private void btnCancel_RegionClick(object sender, EventArgs e)
        {
            exeTask = false;
            timer.Stop();
            this.DoClose();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Example: tick 1 shows 9 seconds, and tick 10 reaches countDown and closes the form
            // with exeTask true.
            tickCount += 1;
            if (tickCount >= countDown)
            {
                exeTask = true;
                timer.Stop();
                this.DoClose();
            }
            else
                UpdateDesc();
        }

        private void UpdateDesc()
        {
            string text;
            switch (FinishTask)
            {
                case DownloadFinishTask.Shutdown:
                    text = Lang.Get("download_finish_shutdown_desc");
                    picIcon.Image = ResMgr.Table.TaskShutdown;
                    break;
                case DownloadFinishTask.Sleep:
                    text = Lang.Get("download_finish_sleep_desc");
                    picIcon.Image = ResMgr.Table.TaskSleep;
                    break;
                case DownloadFinishTask.Lock:
                    text = Lang.Get("download_finish_lock_desc");
                    picIcon.Image = ResMgr.Table.TaskLock;
                    break;
                case DownloadFinishTask.Quit:
                    text = Lang.Get("download_finish_quit_desc");
                    picIcon.Image = ResMgr.Table.TaskQuit;
                    break;
                default:
                    text = "";
                    picIcon.Image = null;
                    break;
            }

            // This covers None and any unlisted value; the label is cleared.
            if (string.IsNullOrEmpty(text))
            {
                lblDesc.Text = "";
                return;
            }

            // Highlight the remaining seconds
            string specifier = "{0}";
            // Text before "{0}" is copied unchanged by Format, so the number starts at this same
            // offset. A template without "{0}" returns early and leaves the previous label text in
            // place.
            var specifierIndex = text.IndexOf(specifier);
            if (specifierIndex == -1)
                return;
            // Example: tickCount 0 gives "10" (length 2), and tickCount 3 gives "7" (length 1).
            var secondsLeft = (countDown - tickCount).ToString();
            lblDesc.Text = string.Format(text, secondsLeft);
            lblDesc.Select(specifierIndex, secondsLeft.Length);
            lblDesc.SelectionColor = Color.Red;
            lblDesc.SelectionFont = Fonts.Font30;
        }

        private void OnLanguageChanged()
        {
            // This stays empty for None or any other value, so the title is just the
            // after_download text.
            string taskStr = "";
            if (AppSettings.DownloadFinishTask == (int)DownloadFinishTask.Shutdown)
            {
                taskStr = Lang.Get("shutdown_computer");
            }
            else if (AppSettings.DownloadFinishTask == (int)DownloadFinishTask.Sleep)
            {
                taskStr = Lang.Get("sleep_computer");
            }
            else if (AppSettings.DownloadFinishTask == (int)DownloadFinishTask.Lock)
            {
                taskStr = Lang.Get("lock_computer");
            }
            else if (AppSettings.DownloadFinishTask == (int)DownloadFinishTask.Quit)
            {
                taskStr = Lang.Get("quit_program");
            }
            this.Text = Lang.Get("after_download") + taskStr;

            btnOk.TextStr = Lang.Get("ok");
            btnCancel.TextStr = Lang.Get("cancel");
        }

    }
}
