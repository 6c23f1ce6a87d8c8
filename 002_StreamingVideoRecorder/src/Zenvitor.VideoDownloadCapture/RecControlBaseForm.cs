/*
 * Base form for the recording control windows. It paints its own header, a theme-coloured strip
 * with the title centred and a close square at the top right, and uses the title to show elapsed
 * recording time. The header height, brush and text format are built once in the static
 * constructor and shared by every instance. Derived forms set LastUpdateTime and Paused. A real
 * change to either runs a virtual hook that by default rebuilds the title through
 * UpdateRecordingTime. Protected helpers also scale ToolStrip items for DPI and read or set the
 * volume of the audio device currently in use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.ComponentModel;
using Zenvitor.CommUtilities;
using Zenvitor.Utils.Record;
using log4net;
using Zenvitor.Utils.ScreenRecorder;

namespace Zenvitor.VideoDownloadCapture
{
    public class RecControlBaseForm : PopupFrameForm
    {
        /// <summary>
        /// This is the scaled header height, which is also the side length of the square close
        /// button.
        /// </summary>
        private static readonly int winHeaderHeight;
        private static readonly Brush winHeaderBrush;
        private static readonly StringFormat winHeaderTextFormat;

        static RecControlBaseForm()
        {
            winHeaderHeight = DpiHelper.GetScaledValue(34, ScaleXY.Y);
            winHeaderBrush = new SolidBrush(ResMgr.Table.MainThemeColor);
            // NoWrap and NoClip keep the title on one line. Centred alignment places it in the
            // middle of the title rectangle both ways.
            winHeaderTextFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
            winHeaderTextFormat.Alignment = StringAlignment.Center;
            winHeaderTextFormat.LineAlignment = StringAlignment.Center;
        }

        public RecControlBaseForm()
        {
            InitializeComponent();
            // With an empty default, the header shows no title until a recording time is set.
            DefaultText = "";
        }

        protected static int WinHeaderHeight
        {
            get { return winHeaderHeight; }
        }

        /// <summary>
        /// The hook runs only when the value actually changes, so setting the same time repeatedly
        /// does not redraw the title. Any negative value means no time yet.
        /// </summary>
        protected long LastUpdateTime
        {
            get { return lastUpdateTime; }
            set
            {
                if (lastUpdateTime != value)
                {
                    lastUpdateTime = value;
                    OnLastUpdateTimeChanged();
                }
            }
        }

        protected bool Paused
        {
            get { return paused; }
            set
            {
                if (paused != value)
                {
                    paused = value;
                    OnPausedChanged();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Paint handlers are raised first and the header is drawn afterwards, so the header
            // covers anything they draw in the top strip.
            this.RaisePaintEvent(this, e);
            DrawHeaderBackground(e.Graphics);
            DrawHeaderIconText(e.Graphics);
        }

        protected void UpdateRecordingTime()
        {
            // A negative time keeps DefaultText. Otherwise the output of MillisecondToHourMinSec,
            // for example 1, 2 and 3, becomes the localized Paused or Recording word followed by
            // 01:02:03.
            string text = DefaultText;
            if (lastUpdateTime >= 0)
            {
                long hour, min, ms;
                TimeProcessor.MillisecondToHourMinSec(lastUpdateTime, out hour, out min, out ms);
                text = string.Format("{0} {1:d2}:{2:d2}:{3:d2}", paused ? Lang.Get("rec_record_Paused", false, false) : Lang.Get("rec_record_Recording", false, false), hour, min, ms);
            }
            // The string is built before the callback, and only the Text assignment goes through
            // SafeInvokeCallback.
            ControlExtensions.SafeInvokeCallback(this, delegate
            {
                Text = text;
            });
        }

        private long lastUpdateTime = -1L;
        private bool paused;

        protected string DefaultText { get; set; }

        protected virtual void OnLastUpdateTimeChanged()
        {
            UpdateRecordingTime();
        }

        protected virtual void OnPausedChanged()
        {
            UpdateRecordingTime();
        }

        protected void AdjustToolStripItemSizes(ToolStrip toolstrip, bool imageScalingSize)
        {
            // Nothing is scaled when DpiHelper reports no DPI adjustment is needed, so calling
            // this at 96 DPI leaves sizes untouched.
            if (!DpiHelper.NeedDpiAdjust || toolstrip == null)
                return;

            if (imageScalingSize)
                toolstrip.ImageScalingSize = DpiHelper.GetScaledSize(toolstrip.ImageScalingSize);

            foreach (ToolStripItem item in toolstrip.Items)
            {
                // Items that size themselves automatically are left alone
                if (!item.AutoSize)
                    item.Size = DpiHelper.GetScaledSize(item.Size);
            }
        }

        /// <summary>
        /// The result is 0 when the requested side is not part of the current input. For example,
        /// asking for the microphone while only system sound is recorded returns 0 without touching
        /// any device.
        /// </summary>
        protected int GetAudioVolume(bool getMicrophone)
        {
            if (RecordEnv.UsingAudioInput == enumAudioInput.None ||
                getMicrophone && RecordEnv.UsingAudioInput == enumAudioInput.SystemSound ||
                !getMicrophone && RecordEnv.UsingAudioInput == enumAudioInput.Microphone)
            {
                return 0;
            }
            var type = getMicrophone ? enumAudioDeviceType.Microphone : enumAudioDeviceType.SystemSound;
            var device = getMicrophone ? RecordEnv.UsingMicrophoneDevice : RecordEnv.UsingSystemSoundDevice;

            // A read has a side effect: a muted device is unmuted before its volume is returned.
            if (RecAudio.MuteGet(type, device))
            {
                RecAudio.MuteSet(type, false, device);
            }
            return RecAudio.VolumeGet(type, device);
        }

        protected void SetAudioVolume(int volume, bool setMicrophone, ILog log)
        {
            // Values outside 0 to 100 are ignored silently, and so are requests for a side that is
            // not being recorded.
            if (volume < 0 || volume > 100)
                return;

            if (RecordEnv.UsingAudioInput == enumAudioInput.None ||
                setMicrophone && RecordEnv.UsingAudioInput == enumAudioInput.SystemSound ||
                !setMicrophone && RecordEnv.UsingAudioInput == enumAudioInput.Microphone)
            {
                return;
            }

            try
            {
                if (setMicrophone)
                    RecAudio.VolumeSet(enumAudioDeviceType.Microphone, volume, RecordEnv.UsingMicrophoneDevice);
                else
                    RecAudio.VolumeSet(enumAudioDeviceType.SystemSound, volume, RecordEnv.UsingSystemSoundDevice);
            }
            catch (Exception ex)
            {
                // A failed VolumeSet is swallowed. It is logged only when a logger is passed.
                if (log != null)
                    log.ErrorFormat("Error in setting volume, {0}.", ex.Message);
            }
        }

        private void DrawHeaderBackground(Graphics graphics)
        {
            graphics.FillRectangle(winHeaderBrush, 0, 0, Width, winHeaderHeight);

            Rectangle closeRect = GetCloseButtonRect();

            // The close square is red only while hovered or pressed, and a darker red while
            // pressed.
            if (MouseDownBtnClose || MouseHoverBtnClose)
            {
                using (var fillBrush = new SolidBrush(MouseDownBtnClose ?
                    Color.FromArgb(195, 8, 8) :
                    Color.FromArgb(235, 9, 9)))
                {
                    graphics.FillRectangle(fillBrush, closeRect);
                }
            }

            Size closeSize = DpiHelper.GetScaledSize(10, 10);
            // The 10x10 glyph is centred in the close square. With a 34-pixel header, the offset
            // is (34 - 10) / 2 = 12 on each axis.
            graphics.DrawImage(ResMgr.Table.RecWindowClose,
                closeRect.Left + (closeRect.Width - closeSize.Width) / 2,
                closeRect.Top + (closeRect.Height - closeSize.Height) / 2,
                closeSize.Width, closeSize.Height);
        }

        private void DrawHeaderIconText(Graphics graphics)
        {
            if (!string.IsNullOrEmpty(Text))
            {
                // The title rectangle stops at the close square, so centred text never runs under
                // the button.
                graphics.DrawString(Text, Fonts.Font12, Brushes.White, GetTitleRect(), winHeaderTextFormat);
            }
        }

        protected override Rectangle GetCloseButtonRect()
        {
            return new Rectangle(Width - winHeaderHeight, 0, winHeaderHeight, winHeaderHeight);
        }

        protected override Rectangle GetTitleRect()
        {
            return new Rectangle(0, 0, Width - winHeaderHeight, winHeaderHeight);
        }

        #region [Windows Form Designer generated code]

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RecControlBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(278, 244);
            this.Name = "RecControlBaseForm";
            this.ShowIcon = true;
            this.Text = "RecControlBaseForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
