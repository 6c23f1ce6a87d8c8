/*
 * A confirmation dialog shown with OK and Back buttons that reports whether microphone input is on
 * and which recording hotkeys are set. The constructor builds the controls, sets a DPI-scaled
 * minimum size and applies fonts. OnLoad then greys the hotkey labels when hotkeys are off and
 * calls OnLanguageChanged, which fills every text and finishes with UpdateLayout. Layout must come
 * last because it measures the auto-sized labels after their text changes. The "don't show again"
 * checkbox writes its setting the moment it is toggled, whichever button later closes the dialog.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;
using Zenvitor.Utils.Record;
using Zenvitor.VideoDownloadCapture.Controls;
using Zenvitor.CommUtilities;
using Zenvitor.Utils.ScreenRecorder;

namespace Zenvitor.VideoDownloadCapture
{
    public class RecConfirmForm : PopupFrameForm
    {
        public RecConfirmForm()
        {
            InitializeComponent();

            // 492x262 is in 96-DPI pixels and is scaled to the current DPI, so the size limit is
            // the same physical size on high-DPI screens.
            this.MinimumSize = DpiHelper.GetScaledSize(492, 262);
            LoadVisualStyle();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Only the Enabled state depends on the setting, so the hotkey text is still filled in
            // and shown greyed out.
            lblHotkeyTitle.Enabled = lblHotkeyDetail.Enabled = AppSettings.HotkeyEnabled;
            OnLanguageChanged();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and returns this
            // value to the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void chkNotShowAgain_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is the inverse of the box: checked means the reminder is suppressed. It
            // is saved immediately, so pressing Back afterwards does not undo it.
            RecorderConfig.RecShowHotkeyReminder = !chkNotShowAgain.Checked;
        }

        private void LoadVisualStyle()
        {
            lblHotkeyTitle.Font = lblMicrophoneTitle.Font = Fonts.Font12Bold;
            lblHotkeyDetail.Font = lblMicrophoneDetail.Font = Fonts.Font12;
            lblReady.Font = Fonts.Font18Bold;
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();

            // The 20-pixel gap is used both between the columns and as the right and bottom
            // margins.
            int hSpacing = DpiHelper.GetScaledValue(20, ScaleXY.X);
            // Detail labels line up just past the wider of the two title labels. For example,
            // title rights of 92 and 110 give contentLeft 110 and detail Left 130 at 96 DPI.
            int contentLeft = lblHotkeyTitle.Right > lblMicrophoneTitle.Right ? lblHotkeyTitle.Right : lblMicrophoneTitle.Right;

            lblMicrophoneDetail.Left = lblHotkeyDetail.Left = contentLeft + hSpacing;

            // The form size comes only from the hotkey detail label, which is the lowest of the
            // labels and the widest text.
            this.Size = new Size(lblHotkeyDetail.Right + hSpacing, lblHotkeyDetail.Bottom + hSpacing + pnlButtons.Height);

            // Centering uses PreferredWidth, the width the current text needs. For example, (568 -
            // 96) / 2 puts the label at 236.
            lblReady.Left = (this.Width - lblReady.PreferredWidth) / 2;
            lblReady.Top = DpiHelper.GetScaledValue(56, ScaleXY.Y);
            lblMicrophoneTitle.Top = lblMicrophoneDetail.Top = DpiHelper.GetScaledValue(108, ScaleXY.Y);
            lblHotkeyTitle.Top = lblHotkeyDetail.Top = DpiHelper.GetScaledValue(148, ScaleXY.Y);

            chkNotShowAgain.UpdateWidth();
            // The checkbox and btnBack both sit in pnlButtons, so matching bottoms lines the
            // checkbox up with the button row.
            chkNotShowAgain.Top = btnBack.Bottom - chkNotShowAgain.Height;

            this.ResumeLayout();
        }

        /// <summary>
        /// Each hotkey that is set adds one line of "label key". Empty settings are skipped, and
        /// only the toolbar line has no trailing newline.
        /// </summary>
        private string GetHotkeyDetailText()
        {
            StringBuilder sb = new StringBuilder();

            if (AppSettings.HotkeyRecPauseResume != "")
            {
                sb.Append(Lang.Get("rec_options_HotkeyPauseRecording", false, false));
                sb.Append(" ");
                sb.Append(AppSettings.HotkeyRecPauseResume);
                sb.Append("\n");
            }

            if (AppSettings.HotkeyRecStop != "")
            {
                sb.Append(Lang.Get("rec_options_HotkeyStopRecording", false, false));
                sb.Append(" ");
                sb.Append(AppSettings.HotkeyRecStop);
                sb.Append("\n");
            }

            if (AppSettings.HotkeyRecToolbarShowHide != "")
            {
                sb.Append(Lang.Get("rec_options_HotkeyShowRecToolbar", false, false));
                sb.Append(" ");
                sb.Append(AppSettings.HotkeyRecToolbarShowHide);
            }

            return sb.ToString();
        }

        private void OnLanguageChanged()
        {
            this.Text = App.Name;
            lblReady.Text = Lang.Get("are_you_ready", false, false);
            lblMicrophoneTitle.Text = Lang.Get("rec_record_Microphone", false, false) + " :";
            // "On" is shown for both microphone-only and mixed system-plus-microphone input.
            lblMicrophoneDetail.Text = RecordEnv.UsingAudioInput == enumAudioInput.Microphone ||
                RecordEnv.UsingAudioInput == enumAudioInput.SystemSoundAndMicrophone ? Lang.Get("on", false, false) : Lang.Get("off", false, false);
            lblHotkeyTitle.Text = Lang.Get("hotkey", false, false) + " :";
            lblHotkeyDetail.Text = GetHotkeyDetailText();

            chkNotShowAgain.TextStr = Lang.Get("dont_show_again", false, false);
            btnOk.TextStr = Lang.Get("ok", false, false);
            btnBack.TextStr = Lang.Get("back", false, false);
            // This runs after every Text assignment because UpdateLayout measures the resized
            // auto-size labels.
            UpdateLayout();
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
        private Panel pnlButtons;
        private CustomCheckBox chkNotShowAgain;
        private RoundButton btnBack;
        private RoundButton btnOk;
        private Label lblMicrophoneTitle;
        private Label lblMicrophoneDetail;
        private Label lblReady;
        private Label lblHotkeyTitle;
        private Label lblHotkeyDetail;

        private void InitializeComponent()
        {
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.chkNotShowAgain = new Zenvitor.VideoDownloadCapture.Controls.CustomCheckBox();
            this.btnBack = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnOk = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.lblMicrophoneTitle = new System.Windows.Forms.Label();
            this.lblMicrophoneDetail = new System.Windows.Forms.Label();
            this.lblReady = new System.Windows.Forms.Label();
            this.lblHotkeyTitle = new System.Windows.Forms.Label();
            this.lblHotkeyDetail = new System.Windows.Forms.Label();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.White;
            this.pnlButtons.Controls.Add(this.chkNotShowAgain);
            this.pnlButtons.Controls.Add(this.btnBack);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 206);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(568, 56);
            this.pnlButtons.TabIndex = 9;
            // 
            // chkNotShowAgain
            // 
            this.chkNotShowAgain.AutoSize = true;
            this.chkNotShowAgain.BackColor = System.Drawing.Color.Transparent;
            this.chkNotShowAgain.Checked = false;
            this.chkNotShowAgain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkNotShowAgain.Location = new System.Drawing.Point(20, 12);
            this.chkNotShowAgain.Name = "chkNotShowAgain";
            this.chkNotShowAgain.Size = new System.Drawing.Size(131, 19);
            this.chkNotShowAgain.TabIndex = 8;
            this.chkNotShowAgain.TextStr = "Don\'t show again";
            this.chkNotShowAgain.TooltipText = "";
            this.chkNotShowAgain.UseVisualStyleBackColor = false;
            this.chkNotShowAgain.CheckedChanged += new System.EventHandler(this.chkNotShowAgain_CheckedChanged);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.AutoSize = true;
            this.btnBack.AutoWidth = false;
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.HollowedCancel;
            this.btnBack.DownImage = null;
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnBack.HoverImage = null;
            this.btnBack.HPadding = 32;
            this.btnBack.ImageSize = new System.Drawing.Size(0, 0);
            this.btnBack.Location = new System.Drawing.Point(296, 11);
            this.btnBack.Name = "btnBack";
            this.btnBack.NormalImage = null;
            this.btnBack.Size = new System.Drawing.Size(124, 34);
            this.btnBack.TabIndex = 7;
            this.btnBack.TextStr = "Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.AutoSize = true;
            this.btnOk.AutoWidth = false;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidBlue;
            this.btnOk.DownImage = null;
            this.btnOk.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnOk.HoverImage = null;
            this.btnOk.HPadding = 32;
            this.btnOk.ImageSize = new System.Drawing.Size(0, 0);
            this.btnOk.Location = new System.Drawing.Point(430, 11);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = null;
            this.btnOk.Size = new System.Drawing.Size(124, 34);
            this.btnOk.TabIndex = 6;
            this.btnOk.TextStr = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblMicrophoneTitle
            // 
            this.lblMicrophoneTitle.AutoSize = true;
            this.lblMicrophoneTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblMicrophoneTitle.Location = new System.Drawing.Point(60, 108);
            this.lblMicrophoneTitle.Name = "lblMicrophoneTitle";
            this.lblMicrophoneTitle.Size = new System.Drawing.Size(32, 17);
            this.lblMicrophoneTitle.TabIndex = 14;
            this.lblMicrophoneTitle.Text = "Title";
            // 
            // lblMicrophoneDetail
            // 
            this.lblMicrophoneDetail.AutoSize = true;
            this.lblMicrophoneDetail.BackColor = System.Drawing.Color.Transparent;
            this.lblMicrophoneDetail.Location = new System.Drawing.Point(132, 108);
            this.lblMicrophoneDetail.Name = "lblMicrophoneDetail";
            this.lblMicrophoneDetail.Size = new System.Drawing.Size(86, 17);
            this.lblMicrophoneDetail.TabIndex = 13;
            this.lblMicrophoneDetail.Text = "Message text";
            // 
            // lblReady
            // 
            this.lblReady.AutoSize = true;
            this.lblReady.BackColor = System.Drawing.Color.Transparent;
            this.lblReady.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(145)))), ((int)(((byte)(211)))));
            this.lblReady.Location = new System.Drawing.Point(182, 56);
            this.lblReady.Name = "lblReady";
            this.lblReady.Size = new System.Drawing.Size(96, 17);
            this.lblReady.TabIndex = 12;
            this.lblReady.Text = "Are you ready?";
            this.lblReady.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblHotkeyTitle
            // 
            this.lblHotkeyTitle.AutoSize = true;
            this.lblHotkeyTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblHotkeyTitle.Location = new System.Drawing.Point(60, 148);
            this.lblHotkeyTitle.Name = "lblHotkeyTitle";
            this.lblHotkeyTitle.Size = new System.Drawing.Size(32, 17);
            this.lblHotkeyTitle.TabIndex = 11;
            this.lblHotkeyTitle.Text = "Title";
            // 
            // lblHotkeyDetail
            // 
            this.lblHotkeyDetail.AutoSize = true;
            this.lblHotkeyDetail.BackColor = System.Drawing.Color.Transparent;
            this.lblHotkeyDetail.Location = new System.Drawing.Point(132, 148);
            this.lblHotkeyDetail.Name = "lblHotkeyDetail";
            this.lblHotkeyDetail.Size = new System.Drawing.Size(86, 17);
            this.lblHotkeyDetail.TabIndex = 10;
            this.lblHotkeyDetail.Text = "Message text";
            // 
            // RecConfirmForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(568, 262);
            this.Controls.Add(this.lblMicrophoneTitle);
            this.Controls.Add(this.lblMicrophoneDetail);
            this.Controls.Add(this.lblReady);
            this.Controls.Add(this.lblHotkeyTitle);
            this.Controls.Add(this.lblHotkeyDetail);
            this.Controls.Add(this.pnlButtons);
            this.DisableUserClose = true;
            this.Name = "RecConfirmForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RecConfirmForm";
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
