using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Zenvitor.CommUtilities;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;
using IContainer = System.ComponentModel.IContainer;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
	public class VideoSettingForm : PopupFrameForm
    {
        private IContainer components = null;
        private GroupBox gpboxVideoFormat;
        private Label lblFrameRate;
        private Label lblKbps;
        private Label lblBitrate;
        private Label lblVideoCodec;
        private Controls.RoundDropDown cboFrameRate;
        private Controls.RoundDropDown cboBitrate;
        private Controls.RoundButton btnCancel;
        private Controls.RoundButton btnOk;
        private Panel pnlBottom;
        private GroupBox gpboxOptimizeVideo;
        private Controls.CustomCheckBox chkHideSysTaskbar;
        private Controls.CustomCheckBox chkHideDesktopIcons;
        private Controls.CustomCheckBox chkDisableScreenSaver;
        private Label lblFormat;
        private Controls.RoundDropDownList cboVideoFileFormats;
        readonly int MIN_BITRATE = 512;
        readonly int MAX_BITRATE = 20000;
        readonly float MIN_FRAMERATE = 5;
        readonly float MAX_FRAMERATE = 60;


		private Controls.RoundDropDownList cboAccessibleModeCodecs;



		private Controls.CustomCheckBox chkEnableMoveRegion;
		#region "Performance"
		private Label lblPerfMode;
		private Controls.RoundDropDownList cboPerfMode;
		readonly string[] videoPrioritys = new string[] { "Performance", "Quality", "Balance" };
		#endregion
		Dictionary<string, string> tempPreferedCodecs = new Dictionary<string, string>();

		private Controls.CustomCheckBox chkEditQuick;
        private Controls.CustomCheckBox chkCaptureBlt;

        public VideoSettingForm()
        {
            InitializeComponent();
			cboVideoFileFormats.ComboBox.SelectedIndexChanged += new EventHandler(this.cboVideoFileFormats_SelectedIndexChanged);
			cboAccessibleModeCodecs.ComboBox.SelectedIndexChanged += new EventHandler(this.cboAccessibleModeCodecs_SelectedIndexChanged);
        }

        #region override functions

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadConfigs();
            OnLanguageChanged();
        }
        #endregion

        #region button click
        void btnOk_Click(object sender, EventArgs e)
        {
            SaveConfigs();
            DialogResult = DialogResult.OK;
        }
        void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region comboBox key pressed
        void cboFrameRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8 || e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }
        void cboBitrate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8))
            {
                e.Handled = true;
            }
        }
        #endregion

	    private void cboVideoFileFormats_SelectedIndexChanged(object sender, EventArgs e)
	    {
			cboAccessibleModeCodecs.ComboBox.Items.Clear();
		    if (cboVideoFileFormats.ComboBox.SelectedItem == null)
		    {
			    cboAccessibleModeCodecs.Enabled = false;
			    return;
		    }

			var selFormat = cboVideoFileFormats.ComboBox.SelectedItem.ToString();
			var codecs = RecVideo.GetVideoCodecs(selFormat.ToLower());
			if (codecs != null && codecs.Length > 0)
			{
			    var defaultCodec = codecs[0];
				string preferred = "";
				if (tempPreferedCodecs.ContainsKey(selFormat))
				{
					preferred = tempPreferedCodecs[selFormat];
				}
				if (string.IsNullOrEmpty(preferred))
				{
					preferred = CodecProcessor.GetPreferredCodec(selFormat);
				}
				var codecCombo = cboAccessibleModeCodecs.ComboBox;
				var result = OptionsForm.LoadItemsWithFix(ref codecCombo, codecs, preferred,
					defaultCodec, null, true);
				if (result != preferred)
				{
					CodecProcessor.SetPreferredCodec(selFormat, result);
				}
			}
		    cboAccessibleModeCodecs.Enabled = cboAccessibleModeCodecs.ComboBox.Items.Count > 0;
	    }

		private void cboAccessibleModeCodecs_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cboAccessibleModeCodecs.ComboBox.SelectedItem != null && cboVideoFileFormats.ComboBox.SelectedItem != null)
			{
				var format = cboVideoFileFormats.ComboBox.SelectedItem.ToString();
				var preferedCodec = cboAccessibleModeCodecs.ComboBox.SelectedItem.ToString();
				if (tempPreferedCodecs.ContainsKey(format))
				{
					tempPreferedCodecs[format] = preferedCodec;
				}
				else
				{
					tempPreferedCodecs.Add(format, preferedCodec);
				}
			}
		}

        void LoadConfigs()
        {
            chkEnableMoveRegion.Checked = RecorderConfig.RecEnableMoveRegion;
            chkDisableScreenSaver.Checked = RecorderConfig.RecDisableScreenSaver;
            chkHideDesktopIcons.Checked = RecorderConfig.RecHideDesktopIcons;
            chkHideSysTaskbar.Checked = RecorderConfig.RecHideSystemTaskbar;
            chkCaptureBlt.Checked = RecorderConfig.RecCaptureBlt;
            chkEditQuick.Checked = RecorderConfig.RecEditQuick;

            var cbo = cboVideoFileFormats.ComboBox;
			RecorderConfig.OutputVideoFileFormat = OptionsForm.LoadItemsWithFix(ref cbo, RecordEnv.VideoFileFormats, RecorderConfig.OutputVideoFileFormat, "WMV", null, true);

            var cbo2 = cboBitrate.ListBox;
            if (RecorderConfig.RecVideoBitrate < MIN_BITRATE || RecorderConfig.RecVideoBitrate > MAX_BITRATE)
                RecorderConfig.RecVideoBitrate = RecVideo.DefaultOptions.Bitrate;
            RecorderConfig.RecVideoBitrate = OptionsForm.LoadItemsWithFix(ref cbo2, RecordEnv.Bitrates, RecorderConfig.RecVideoBitrate, RecVideo.DefaultOptions.Bitrate, null, false);
            cboBitrate.Text = RecorderConfig.RecVideoBitrate.ToString();

            cbo2 = cboFrameRate.ListBox;
            if (RecorderConfig.RecVideoFrameRate < MIN_FRAMERATE || RecorderConfig.RecVideoFrameRate > MAX_FRAMERATE)
                RecorderConfig.RecVideoFrameRate = RecVideo.DefaultOptions.FrameRate;
            RecorderConfig.RecVideoFrameRate = OptionsForm.LoadItemsWithFix(ref cbo2, RecordEnv.FrameRates, RecorderConfig.RecVideoFrameRate, RecVideo.DefaultOptions.FrameRate, null, false);
            cboFrameRate.Text = RecorderConfig.RecVideoFrameRate.ToString();

			{
				var cbo3 = this.cboPerfMode.ComboBox;
				var displayItems = new[]
				{
					Lang.Get("performance_priority", false, false),
					Lang.Get("quality_priority", false, false),
					Lang.Get("balance", false, false),
				};
				RecorderConfig.RecPriority = OptionsForm.LoadItemsWithFix(ref cbo3, videoPrioritys, RecorderConfig.RecPriority, "Balance", displayItems, true);
			}
		}
        void SaveConfigs()
        {
            RecorderConfig.RecEnableMoveRegion = chkEnableMoveRegion.Checked;
            RecorderConfig.RecDisableScreenSaver = chkDisableScreenSaver.Checked;
            RecorderConfig.RecHideDesktopIcons = chkHideDesktopIcons.Checked;
            RecorderConfig.RecHideSystemTaskbar = chkHideSysTaskbar.Checked;
            RecorderConfig.RecCaptureBlt = chkCaptureBlt.Checked;
            RecorderConfig.RecEditQuick = chkEditQuick.Checked;
            if (cboVideoFileFormats.ComboBox.SelectedItem != null)
                RecorderConfig.OutputVideoFileFormat = cboVideoFileFormats.ComboBox.SelectedItem.ToString();

            var bitrate = 0;
            if (Int32.TryParse(cboBitrate.Text, out bitrate))
            {
                if (bitrate < MIN_BITRATE || bitrate > MAX_BITRATE)
                    bitrate = RecVideo.DefaultOptions.Bitrate;
                RecorderConfig.RecVideoBitrate = bitrate;
            }

            float frameRate = 0f;
            if (Single.TryParse(cboFrameRate.Text, out frameRate))
            {
                if (frameRate < MIN_FRAMERATE || frameRate > MAX_FRAMERATE)
                    frameRate = RecVideo.DefaultOptions.FrameRate;
                RecorderConfig.RecVideoFrameRate = frameRate;
            }

			#region prior
			if (cboPerfMode.ComboBox.SelectedIndex >= 0 && cboPerfMode.ComboBox.SelectedIndex < videoPrioritys.Length)
			{
				RecorderConfig.RecPriority = videoPrioritys[cboPerfMode.ComboBox.SelectedIndex];
			}
			#endregion

			foreach (var kv in tempPreferedCodecs)
			{
				CodecProcessor.SetPreferredCodec(kv.Key, kv.Value);
			}
		}

        void UpdateLayout()
        {
            SuspendLayout();

            //labels relating width
            lblFormat.Size =
                lblVideoCodec.Size =
                lblBitrate.Size =
                lblFrameRate.Size =
                lblPerfMode.Size = DpiHelper.GetScaledSize(140, 24);
            lblKbps.Size = DpiHelper.GetScaledSize(60, 24);

            //combobox vertical relating
            cboVideoFileFormats.Top = lblFormat.Top + (lblFormat.Height - cboVideoFileFormats.Height) / 2;
            cboAccessibleModeCodecs.Top = lblVideoCodec.Top + (lblVideoCodec.Height - cboAccessibleModeCodecs.Height) / 2;
            cboFrameRate.Top = lblFrameRate.Top + (lblFrameRate.Height - cboFrameRate.Height) / 2;
            cboBitrate.Top = lblBitrate.Top + (lblBitrate.Height - cboBitrate.Height) / 2;
            cboPerfMode.Top = lblPerfMode.Top + (lblPerfMode.Height - cboPerfMode.Height) / 2;
            
            chkEnableMoveRegion.UpdateWidth();
            chkDisableScreenSaver.UpdateWidth();
            chkHideDesktopIcons.UpdateWidth();
            chkHideSysTaskbar.UpdateWidth();
            chkEditQuick.UpdateWidth();
            chkCaptureBlt.UpdateWidth();

            var maxCaptureBltWidth = DpiHelper.GetScaledValue(440, ScaleXY.X);
            if (chkCaptureBlt.Width > maxCaptureBltWidth)
                chkCaptureBlt.Width = maxCaptureBltWidth;

            ResumeLayout();
        }
        private void OnLanguageChanged()
        {
            Text = Lang.Get("rec_video_settings");

            chkEnableMoveRegion.TextStr = Lang.Get("enable_move_region");
            gpboxOptimizeVideo.Text = Lang.Get("options_optimize_video");
            chkDisableScreenSaver.TextStr = Lang.Get("rec_options_DisableScreenSaver");
            chkHideDesktopIcons.TextStr = Lang.Get("rec_options_HideDesktopIcons");
            chkHideSysTaskbar.TextStr = Lang.Get("rec_options_HideTaskbar");
            chkCaptureBlt.TextStr = Lang.Get("improve_for_translucent");
            chkCaptureBlt.TooltipText = Lang.Get("improve_for_translucent");

            lblFormat.Text = gpboxVideoFormat.Text = Lang.Get("rec_options_Format");
            lblVideoCodec.Text = Lang.Get("rec_options_Codec");
            lblBitrate.Text = Lang.Get("rec_options_Bitrate");
            lblFrameRate.Text = Lang.Get("rec_options_FrameRate");
            lblPerfMode.Text = Lang.Get("priority_mode");
            chkEditQuick.TextStr = Lang.Get("rec_edit_quick");
            chkEditQuick.TooltipText = Lang.Get("rec_edit_quick_tip");
            

            btnOk.TextStr = Lang.Get("ok");
            btnCancel.TextStr = Lang.Get("cancel");

            UpdateLayout();
        }

        #region IDisposable support
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region init ui
        private void InitializeComponent()
        {
			gpboxVideoFormat = new GroupBox();
			cboPerfMode = new Controls.RoundDropDownList();
			lblPerfMode = new Label();
			cboAccessibleModeCodecs = new Controls.RoundDropDownList();
			cboVideoFileFormats = new Controls.RoundDropDownList();
			lblFormat = new Label();
			lblFrameRate = new Label();
			lblKbps = new Label();
			lblBitrate = new Label();
			lblVideoCodec = new Label();
			cboFrameRate = new Controls.RoundDropDown();
			cboBitrate = new Controls.RoundDropDown();
			btnCancel = new Controls.RoundButton();
			btnOk = new Controls.RoundButton();
			pnlBottom = new Panel();
			gpboxOptimizeVideo = new GroupBox();
			chkHideSysTaskbar = new Controls.CustomCheckBox();
			chkHideDesktopIcons = new Controls.CustomCheckBox();
			chkDisableScreenSaver = new Controls.CustomCheckBox();
			chkEnableMoveRegion = new Controls.CustomCheckBox();
			chkEditQuick = new Controls.CustomCheckBox();
			chkCaptureBlt = new Controls.CustomCheckBox();
			gpboxVideoFormat.SuspendLayout();
			pnlBottom.SuspendLayout();
			gpboxOptimizeVideo.SuspendLayout();
			SuspendLayout();
			// 
			// gpboxVideoFormat
			// 
			gpboxVideoFormat.Controls.Add(cboPerfMode);
			gpboxVideoFormat.Controls.Add(lblPerfMode);
			gpboxVideoFormat.Controls.Add(cboAccessibleModeCodecs);
			gpboxVideoFormat.Controls.Add(cboVideoFileFormats);
			gpboxVideoFormat.Controls.Add(lblFormat);
			gpboxVideoFormat.Controls.Add(lblFrameRate);
			gpboxVideoFormat.Controls.Add(lblKbps);
			gpboxVideoFormat.Controls.Add(lblBitrate);
			gpboxVideoFormat.Controls.Add(lblVideoCodec);
			gpboxVideoFormat.Controls.Add(cboFrameRate);
			gpboxVideoFormat.Controls.Add(cboBitrate);
			gpboxVideoFormat.Location = new Point(18, 236);
			gpboxVideoFormat.Name = "gpboxVideoFormat";
			gpboxVideoFormat.Size = new Size(467, 228);
			gpboxVideoFormat.TabIndex = 9;
			gpboxVideoFormat.TabStop = false;
			gpboxVideoFormat.Text = "Format";
			// 
			// cboPerfMode
			// 
			cboPerfMode.Font = new Font("Segoe UI", 9F);
			cboPerfMode.Location = new Point(152, 186);
			cboPerfMode.Name = "cboPerfMode";
			cboPerfMode.Size = new Size(304, 28);
			cboPerfMode.TabIndex = 25;
			// 
			// lblPerfMode
			// 
			lblPerfMode.AutoEllipsis = true;
			lblPerfMode.Location = new Point(6, 186);
			lblPerfMode.Name = "lblPerfMode";
			lblPerfMode.Size = new Size(140, 24);
			lblPerfMode.TabIndex = 24;
			lblPerfMode.Text = "Mode:";
			lblPerfMode.TextAlign = ContentAlignment.MiddleRight;
			// 
			// cboAccessibleModeCodecs
			// 
			cboAccessibleModeCodecs.Enabled = false;
			cboAccessibleModeCodecs.Font = new Font("Segoe UI", 9F);
			cboAccessibleModeCodecs.Location = new Point(152, 63);
			cboAccessibleModeCodecs.Name = "cboAccessibleModeCodecs";
			cboAccessibleModeCodecs.Size = new Size(304, 28);
			cboAccessibleModeCodecs.TabIndex = 23;
			// 
			// cboVideoFileFormats
			// 
			cboVideoFileFormats.Font = new Font("Segoe UI", 9F);
			cboVideoFileFormats.Location = new Point(152, 22);
			cboVideoFileFormats.Margin = new Padding(2);
			cboVideoFileFormats.Name = "cboVideoFileFormats";
			cboVideoFileFormats.Size = new Size(100, 28);
			cboVideoFileFormats.TabIndex = 22;
			// 
			// lblFormat
			// 
			lblFormat.AutoEllipsis = true;
			lblFormat.Location = new Point(6, 22);
			lblFormat.Name = "lblFormat";
			lblFormat.Size = new Size(140, 24);
			lblFormat.TabIndex = 19;
			lblFormat.Text = "Format:";
			lblFormat.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblFrameRate
			// 
			lblFrameRate.AutoEllipsis = true;
			lblFrameRate.Location = new Point(6, 145);
			lblFrameRate.Name = "lblFrameRate";
			lblFrameRate.Size = new Size(140, 24);
			lblFrameRate.TabIndex = 17;
			lblFrameRate.Text = "Frame rate:";
			lblFrameRate.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblKbps
			// 
			lblKbps.Location = new Point(258, 101);
			lblKbps.Name = "lblKbps";
			lblKbps.Size = new Size(60, 24);
			lblKbps.TabIndex = 16;
			lblKbps.Text = "Kbps";
			lblKbps.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblBitrate
			// 
			lblBitrate.AutoEllipsis = true;
			lblBitrate.Location = new Point(6, 104);
			lblBitrate.Name = "lblBitrate";
			lblBitrate.Size = new Size(140, 24);
			lblBitrate.TabIndex = 15;
			lblBitrate.Text = "Bitrate:";
			lblBitrate.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblVideoCodec
			// 
			lblVideoCodec.AutoEllipsis = true;
			lblVideoCodec.Location = new Point(6, 63);
			lblVideoCodec.Name = "lblVideoCodec";
			lblVideoCodec.Size = new Size(140, 24);
			lblVideoCodec.TabIndex = 14;
			lblVideoCodec.Text = "Codec:";
			lblVideoCodec.TextAlign = ContentAlignment.MiddleRight;
			// 
			// cboFrameRate
			// 
			cboFrameRate.BackColor = Color.Transparent;
			cboFrameRate.Font = new Font("Segoe UI", 9F);
			cboFrameRate.Location = new Point(152, 145);
			cboFrameRate.Name = "cboFrameRate";
			cboFrameRate.ReadOnly = false;
			cboFrameRate.Size = new Size(100, 28);
			cboFrameRate.TabIndex = 13;
			cboFrameRate.KeyPress += cboFrameRate_KeyPress;
			// 
			// cboBitrate
			// 
			cboBitrate.BackColor = Color.Transparent;
			cboBitrate.Font = new Font("Segoe UI", 9F);
			cboBitrate.Location = new Point(152, 104);
			cboBitrate.Name = "cboBitrate";
			cboBitrate.ReadOnly = false;
			cboBitrate.Size = new Size(100, 28);
			cboBitrate.TabIndex = 12;
			cboBitrate.KeyPress += cboBitrate_KeyPress;
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.AutoWidth = false;
			btnCancel.BackColor = Color.Transparent;
			btnCancel.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.HollowedCancel;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.DownImage = null;
			btnCancel.Font = new Font("Microsoft YaHei", 9F);
			btnCancel.HoverImage = null;
			btnCancel.HPadding = 32;
			btnCancel.ImageSize = new Size(0, 0);
			btnCancel.Location = new Point(366, 11);
			btnCancel.Name = "btnCancel";
			btnCancel.NormalImage = null;
			btnCancel.Size = new Size(124, 34);
			btnCancel.TabIndex = 11;
			btnCancel.TextStr = "Cancel";
			btnCancel.Click += btnCancel_Click;
			// 
			// btnOk
			// 
			btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOk.AutoWidth = false;
			btnOk.BackColor = Color.Transparent;
			btnOk.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidBlue;
			btnOk.DownImage = null;
			btnOk.Font = new Font("Microsoft YaHei", 9F);
			btnOk.HoverImage = null;
			btnOk.HPadding = 32;
			btnOk.ImageSize = new Size(0, 0);
			btnOk.Location = new Point(232, 11);
			btnOk.Name = "btnOk";
			btnOk.NormalImage = null;
			btnOk.Size = new Size(124, 34);
			btnOk.TabIndex = 10;
			btnOk.TextStr = "OK";
			btnOk.Click += btnOk_Click;
			// 
			// pnlBottom
			// 
			pnlBottom.BackColor = Color.FromArgb(249, 249, 249);
			pnlBottom.Controls.Add(btnOk);
			pnlBottom.Controls.Add(btnCancel);
			pnlBottom.Dock = DockStyle.Bottom;
			pnlBottom.Location = new Point(0, 508);
			pnlBottom.Name = "pnlBottom";
			pnlBottom.Size = new Size(506, 56);
			pnlBottom.TabIndex = 13;
			// 
			// gpboxOptimizeVideo
			// 
			gpboxOptimizeVideo.Controls.Add(chkCaptureBlt);
			gpboxOptimizeVideo.Controls.Add(chkHideSysTaskbar);
			gpboxOptimizeVideo.Controls.Add(chkHideDesktopIcons);
			gpboxOptimizeVideo.Controls.Add(chkDisableScreenSaver);
			gpboxOptimizeVideo.Location = new Point(18, 68);
			gpboxOptimizeVideo.Name = "gpboxOptimizeVideo";
			gpboxOptimizeVideo.Size = new Size(467, 156);
			gpboxOptimizeVideo.TabIndex = 23;
			gpboxOptimizeVideo.TabStop = false;
			gpboxOptimizeVideo.Text = "Optimize video";
			// 
			// chkHideSysTaskbar
			// 
			chkHideSysTaskbar.AutoSize = true;
			chkHideSysTaskbar.BackColor = Color.Transparent;
			chkHideSysTaskbar.Checked = false;
			chkHideSysTaskbar.Font = new Font("Microsoft YaHei", 9F);
			chkHideSysTaskbar.Location = new Point(15, 86);
			chkHideSysTaskbar.Name = "chkHideSysTaskbar";
			chkHideSysTaskbar.Size = new Size(165, 19);
			chkHideSysTaskbar.TabIndex = 10;
			chkHideSysTaskbar.TextStr = "Auto hide the taskbar";
			chkHideSysTaskbar.TooltipText = "";
			chkHideSysTaskbar.UseVisualStyleBackColor = true;
			// 
			// chkHideDesktopIcons
			// 
			chkHideDesktopIcons.AutoSize = true;
			chkHideDesktopIcons.BackColor = Color.Transparent;
			chkHideDesktopIcons.Checked = false;
			chkHideDesktopIcons.Font = new Font("Microsoft YaHei", 9F);
			chkHideDesktopIcons.Location = new Point(15, 54);
			chkHideDesktopIcons.Name = "chkHideDesktopIcons";
			chkHideDesktopIcons.Size = new Size(150, 19);
			chkHideDesktopIcons.TabIndex = 9;
			chkHideDesktopIcons.TextStr = "Hide desktop icons";
			chkHideDesktopIcons.TooltipText = "";
			chkHideDesktopIcons.UseVisualStyleBackColor = true;
			// 
			// chkDisableScreenSaver
			// 
			chkDisableScreenSaver.AutoSize = true;
			chkDisableScreenSaver.BackColor = Color.Transparent;
			chkDisableScreenSaver.Checked = false;
			chkDisableScreenSaver.Font = new Font("Microsoft YaHei", 9F);
			chkDisableScreenSaver.Location = new Point(15, 22);
			chkDisableScreenSaver.Name = "chkDisableScreenSaver";
			chkDisableScreenSaver.Size = new Size(156, 19);
			chkDisableScreenSaver.TabIndex = 8;
			chkDisableScreenSaver.TextStr = "Disable screen saver";
			chkDisableScreenSaver.TooltipText = "";
			chkDisableScreenSaver.UseVisualStyleBackColor = true;
			// 
			// chkEnableMoveRegion
			// 
			chkEnableMoveRegion.AutoSize = true;
			chkEnableMoveRegion.BackColor = Color.Transparent;
			chkEnableMoveRegion.Checked = false;
			chkEnableMoveRegion.Font = new Font("Microsoft YaHei", 9F);
			chkEnableMoveRegion.Location = new Point(18, 36);
			chkEnableMoveRegion.Name = "chkEnableMoveRegion";
			chkEnableMoveRegion.Size = new Size(155, 19);
			chkEnableMoveRegion.TabIndex = 25;
			chkEnableMoveRegion.TextStr = "Enable move region";
			chkEnableMoveRegion.TooltipText = "";
			chkEnableMoveRegion.UseVisualStyleBackColor = true;
			// 
			// chkEditQuick
			// 
			chkEditQuick.AutoSize = true;
			chkEditQuick.BackColor = Color.Transparent;
			chkEditQuick.Checked = false;
			chkEditQuick.Font = new Font("Microsoft YaHei", 9F);
			chkEditQuick.Location = new Point(18, 477);
			chkEditQuick.Margin = new Padding(2);
			chkEditQuick.Name = "chkEditQuick";
			chkEditQuick.Size = new Size(269, 19);
			chkEditQuick.TabIndex = 29;
			chkEditQuick.TextStr = "Improve the performance when editing";
			chkEditQuick.TooltipText = "";
			chkEditQuick.UseVisualStyleBackColor = true;
			// 
			// chkCaptureBlt
			// 
			chkCaptureBlt.AutoSize = true;
			chkCaptureBlt.BackColor = Color.Transparent;
			chkCaptureBlt.Checked = false;
			chkCaptureBlt.Font = new Font("Microsoft YaHei", 9F);
			chkCaptureBlt.Location = new Point(15, 118);
			chkCaptureBlt.Name = "chkCaptureBlt";
			chkCaptureBlt.Size = new Size(231, 19);
			chkCaptureBlt.TabIndex = 11;
			chkCaptureBlt.TextStr = "Improve for translucent windows";
			chkCaptureBlt.TooltipText = "";
			chkCaptureBlt.UseVisualStyleBackColor = true;
			// 
			// VideoSettingForm
			// 
			AcceptButton = btnOk;
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			CancelButton = btnCancel;
			ClientSize = new Size(506, 564);
			Controls.Add(chkEditQuick);
			Controls.Add(chkEnableMoveRegion);
			Controls.Add(gpboxOptimizeVideo);
			Controls.Add(pnlBottom);
			Controls.Add(gpboxVideoFormat);
			Name = "VideoSettingForm";
			StartPosition = FormStartPosition.CenterParent;
			Text = "VideoSettingForm";
			gpboxVideoFormat.ResumeLayout(false);
			pnlBottom.ResumeLayout(false);
			gpboxOptimizeVideo.ResumeLayout(false);
			gpboxOptimizeVideo.PerformLayout();
			ResumeLayout(false);
			PerformLayout();

        }
        #endregion
    }
}
