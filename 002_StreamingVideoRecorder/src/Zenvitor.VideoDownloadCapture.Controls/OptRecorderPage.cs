using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 选项 - 录制：输出目录、录制时的界面、热键，以及打开视频、音频输入、鼠标、临时文件设置
    /// </summary>
    public class OptRecorderPage : OptionsTabPage
    {
        private Label lblOutputFolder;
        private RoundTextBox txtOutputFolder;
        private RoundImageButton btnBrowseOutput;
        private RoundImageButton btnOpenOutput;
        private CustomCheckBox chkShowBoundary;
        private CustomCheckBox chkShowCountdown;
        private CustomCheckBox chkShowToolbar;
        private CustomCheckBox chkHideInterface;
        private CustomCheckBox chkBeepOnStartStop;
        private CustomCheckBox chkIncludeMouse;
        private Label lblAnimateDuration;
        private NumericUpDown nudAnimateDuration;
        private CustomCheckBox chkCompatibleMode;
        private Label lblCodec;
        private ComboBox cboCodec;
        private Label lblLineWidths;
        private NumericUpDown nudThinLine;
        private NumericUpDown nudMiddleLine;
        private NumericUpDown nudThickLine;
        private CustomCheckBox chkHotkeyEnabled;
        private CustomCheckBox chkHotkeyShowErrorTip;
        private Label[] lblHotkeys;
        private TextBox[] txtHotkeys;
        private RoundButton btnVideoSettings;
        private RoundButton btnAudioInputSettings;
        private RoundButton btnMouseSettings;
        private RoundButton btnTempFileSettings;

        public OptRecorderPage()
        {
            this.InitializeComponent();
            this.LoadVisualStyles();
        }

        public override void UpdateLanguage()
        {
            this.lblOutputFolder.Text = Lang.Get("output_folder", false, false);
            this.btnBrowseOutput.SetToolTipText(Lang.Get("select_output_folder", false, false));
            this.btnOpenOutput.SetToolTipText(Lang.Get("open_folder", false, false));
            this.chkShowBoundary.TextStr = Lang.Get("rec_options_ShowBoundary", false, false);
            this.chkShowCountdown.TextStr = Lang.Get("rec_options_ShowCountdown", false, false);
            this.chkShowToolbar.TextStr = Lang.Get("rec_options_ShowToolbar", false, false);
            this.chkHideInterface.TextStr = Lang.Get("rec_options_HideInterface", false, false);
            this.chkBeepOnStartStop.TextStr = Lang.Get("rec_options_BeepOnStartStop", false, false);
            this.chkIncludeMouse.TextStr = Lang.Get("rec_options_IncludeMouse", false, false);
            this.lblAnimateDuration.Text = Lang.Get("rec_options_AnimateDuration", false, false);
            this.chkCompatibleMode.TextStr = Lang.Get("rec_options_CompatibleMode", false, false);
            this.lblCodec.Text = Lang.Get("rec_options_Codec", false, false);
            this.lblLineWidths.Text = Lang.Get("rec_options_LineWidths", false, false);
            this.chkHotkeyEnabled.TextStr = Lang.Get("rec_options_HotkeyEnabled", false, false);
            this.chkHotkeyShowErrorTip.TextStr = Lang.Get("rec_options_HotkeyShowErrorTip", false, false);
            this.lblHotkeys[0].Text = Lang.Get("rec_options_HotkeyStartRecording", false, false);
            this.lblHotkeys[1].Text = Lang.Get("rec_options_HotkeyStopRecording", false, false);
            this.lblHotkeys[2].Text = Lang.Get("rec_options_HotkeyPauseRecording", false, false);
            this.lblHotkeys[3].Text = Lang.Get("rec_options_HotkeyShowRecToolbar", false, false);
            this.btnVideoSettings.TextStr = Lang.Get("rec_video_settings", false, false);
            this.btnAudioInputSettings.TextStr = Lang.Get("rec_audio_input_settings", false, false);
            this.btnMouseSettings.TextStr = Lang.Get("rec_mouse_settings", false, false);
            this.btnTempFileSettings.TextStr = Lang.Get("rec_temp_file_settings", false, false);
            this.UpdateLayout();
        }

        protected override void LoadConfigs()
        {
            this.txtOutputFolder.Text = RecorderConfig.OutputAutoSaveDir;
            this.chkShowBoundary.Checked = RecorderConfig.RecShowBoundary;
            this.chkShowCountdown.Checked = RecorderConfig.RecShowCountdown;
            this.chkShowToolbar.Checked = RecorderConfig.RecShowRecordingToolbar;
            this.chkHideInterface.Checked = RecorderConfig.RecHideInterface;
            this.chkBeepOnStartStop.Checked = RecorderConfig.RecBeepOnStartStop;
            this.chkIncludeMouse.Checked = RecorderConfig.RecIncludeMouse;
            this.nudAnimateDuration.Value = Math.Max(this.nudAnimateDuration.Minimum, Math.Min(this.nudAnimateDuration.Maximum, RecorderConfig.RecAnimateDuration));
            this.chkCompatibleMode.Checked = RecorderConfig.RecCompatibleMode;
            this.cboCodec.Items.Clear();
            this.cboCodec.Items.Add("");
            this.cboCodec.Items.AddRange(RecVideo.GetVideoCodecs(RecorderConfig.OutputVideoFileFormat.ToLower()));
            this.cboCodec.SelectedIndex = Math.Max(0, this.cboCodec.Items.IndexOf(RecorderConfig.RecVideoCodec ?? ""));
            this.nudThinLine.Value = Math.Max(1, Math.Min(this.nudThinLine.Maximum, RecorderConfig.EditThinLineWidth));
            this.nudMiddleLine.Value = Math.Max(1, Math.Min(this.nudMiddleLine.Maximum, RecorderConfig.EditMiddleLineWidth));
            this.nudThickLine.Value = Math.Max(1, Math.Min(this.nudThickLine.Maximum, RecorderConfig.EditThickLineWidth));
            this.chkHotkeyEnabled.Checked = AppSettings.HotkeyEnabled;
            this.chkHotkeyShowErrorTip.Checked = AppSettings.HotkeyShowErrorTip;
            this.txtHotkeys[0].Text = AppSettings.HotkeyRecStart;
            this.txtHotkeys[1].Text = AppSettings.HotkeyRecStop;
            this.txtHotkeys[2].Text = AppSettings.HotkeyRecPauseResume;
            this.txtHotkeys[3].Text = AppSettings.HotkeyRecToolbarShowHide;
        }

        public override bool SaveConfigs()
        {
            if (!string.IsNullOrEmpty(this.txtOutputFolder.Text))
                RecorderConfig.OutputAutoSaveDir = this.txtOutputFolder.Text;
            RecorderConfig.RecShowBoundary = this.chkShowBoundary.Checked;
            RecorderConfig.RecShowCountdown = this.chkShowCountdown.Checked;
            RecorderConfig.RecShowRecordingToolbar = this.chkShowToolbar.Checked;
            RecorderConfig.RecHideInterface = this.chkHideInterface.Checked;
            RecorderConfig.RecBeepOnStartStop = this.chkBeepOnStartStop.Checked;
            RecorderConfig.RecIncludeMouse = this.chkIncludeMouse.Checked;
            RecorderConfig.RecAnimateDuration = (int)this.nudAnimateDuration.Value;
            RecorderConfig.RecCompatibleMode = this.chkCompatibleMode.Checked;
            RecorderConfig.RecVideoCodec = this.cboCodec.SelectedItem as string ?? "";
            RecorderConfig.EditThinLineWidth = (int)this.nudThinLine.Value;
            RecorderConfig.EditMiddleLineWidth = (int)this.nudMiddleLine.Value;
            RecorderConfig.EditThickLineWidth = (int)this.nudThickLine.Value;

            bool hotkeysChanged = AppSettings.HotkeyEnabled != this.chkHotkeyEnabled.Checked
                || AppSettings.HotkeyRecStart != this.txtHotkeys[0].Text
                || AppSettings.HotkeyRecStop != this.txtHotkeys[1].Text
                || AppSettings.HotkeyRecPauseResume != this.txtHotkeys[2].Text
                || AppSettings.HotkeyRecToolbarShowHide != this.txtHotkeys[3].Text;
            AppSettings.HotkeyEnabled = this.chkHotkeyEnabled.Checked;
            AppSettings.HotkeyShowErrorTip = this.chkHotkeyShowErrorTip.Checked;
            AppSettings.HotkeyRecStart = this.txtHotkeys[0].Text;
            AppSettings.HotkeyRecStop = this.txtHotkeys[1].Text;
            AppSettings.HotkeyRecPauseResume = this.txtHotkeys[2].Text;
            AppSettings.HotkeyRecToolbarShowHide = this.txtHotkeys[3].Text;
            if (hotkeysChanged)
                VDCMainForm.UpdateHotkeys();
            return true;
        }

        private void LoadVisualStyles()
        {
            this.btnBrowseOutput.ImageSize = this.btnOpenOutput.ImageSize = DpiHelper.GetScaledSize(18, 18);
            this.btnBrowseOutput.SetImages(ResMgr.Table.BrowseDirBtnNormal, ResMgr.Table.BrowseDirBtnHover, ResMgr.Table.BrowseDirBtnDown);
            this.btnOpenOutput.SetImages(ResMgr.Table.OpenDirBtnNormal, ResMgr.Table.OpenDirBtnHover, ResMgr.Table.OpenDirBtnDown);
        }

        private void UpdateLayout()
        {
            int spacing = DpiHelper.GetScaledValue(8, ScaleXY.X);
            foreach (Control ctrl in this.Controls)
            {
                CustomCheckBox chk = ctrl as CustomCheckBox;
                if (chk != null)
                    chk.UpdateWidth();
                RoundButton btn = ctrl as RoundButton;
                if (btn != null)
                    btn.UpdateWidth();
            }
            this.nudAnimateDuration.Left = this.lblAnimateDuration.Right + spacing;
            this.cboCodec.Left = this.lblCodec.Right + spacing;
            this.nudThinLine.Left = this.lblLineWidths.Right + spacing;
            this.nudMiddleLine.Left = this.nudThinLine.Right + spacing;
            this.nudThickLine.Left = this.nudMiddleLine.Right + spacing;
            int hotkeyLeft = 0;
            foreach (Label lbl in this.lblHotkeys)
                hotkeyLeft = Math.Max(hotkeyLeft, lbl.Right + spacing);
            foreach (TextBox txt in this.txtHotkeys)
                txt.Left = hotkeyLeft;
            this.btnAudioInputSettings.Left = this.btnVideoSettings.Right + spacing;
            this.btnTempFileSettings.Left = this.btnMouseSettings.Right + spacing;
        }

        private void btnBrowseOutput_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog()
            {
                SelectedPath = this.txtOutputFolder.Text,
                Description = Lang.Get("choose_folder", false, false)
            })
            {
                if (folderBrowserDialog.ShowDialog(this.FindForm()) != DialogResult.OK)
                    return;
                this.txtOutputFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void btnOpenOutput_Click(object sender, EventArgs e)
        {
            FileDirectoryProcessor.OpenDirectory(this.txtOutputFolder.Text, null);
        }

        private void ShowSettingForm(Form form)
        {
            using (form)
                form.ShowDialog(this.FindForm());
        }

        /// <summary>
        /// 在热键框中按下组合键，记为 "Ctrl+Alt+Shift+键"；Delete/Backspace 清除
        /// </summary>
        private void txtHotkey_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
            TextBox txt = (TextBox)sender;
            Keys key = e.KeyCode;
            if ((key == Keys.Delete || key == Keys.Back) && e.Modifiers == Keys.None)
            {
                txt.Text = "";
                return;
            }
            if (key == Keys.ControlKey || key == Keys.ShiftKey || key == Keys.Menu || key == Keys.LWin || key == Keys.RWin)
                return;
            bool isFunctionKey = key >= Keys.F1 && key <= Keys.F24;
            if (e.Modifiers == Keys.None && !isFunctionKey)
                return;
            txt.Text = (e.Control ? "Ctrl+" : "") + (e.Alt ? "Alt+" : "") + (e.Shift ? "Shift+" : "") + key.ToString();
        }

        private CustomCheckBox AddCheckBox(int top)
        {
            var chk = new CustomCheckBox() { AutoSize = true, BackColor = Color.Transparent, Checked = false, Location = new Point(30, top), Margin = new Padding(6), TooltipText = "" };
            this.Controls.Add(chk);
            return chk;
        }

        private Label AddLabel(int left, int top)
        {
            var lbl = new Label() { AutoSize = true, Location = new Point(left, top) };
            this.Controls.Add(lbl);
            return lbl;
        }

        private NumericUpDown AddNumber(int top, int min, int max)
        {
            var nud = new NumericUpDown() { Location = new Point(0, top - 3), Minimum = min, Maximum = max, Size = new Size(60, 23) };
            this.Controls.Add(nud);
            return nud;
        }

        private RoundButton AddButton(int left, int top, EventHandler click)
        {
            var btn = new RoundButton() { AutoWidth = true, BackColor = Color.Transparent, ColorStyle = RoundButton.ButtonColorStyle.SolidBlue, Location = new Point(left, top), Size = new Size(100, 28) };
            btn.RegionClick += click;
            this.Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font("Segoe UI", 9f);
            this.AutoScroll = true;
            this.lblOutputFolder = this.AddLabel(30, 14);
            this.txtOutputFolder = new RoundTextBox() { BackColor = Color.Transparent, Location = new Point(30, 34), ReadOnly = false, Size = new Size(300, 26) };
            this.btnBrowseOutput = new RoundImageButton() { Location = new Point(338, 34), Size = new Size(28, 26) };
            this.btnOpenOutput = new RoundImageButton() { Location = new Point(372, 34), Size = new Size(28, 26) };
            this.btnBrowseOutput.Click += new EventHandler(this.btnBrowseOutput_Click);
            this.btnOpenOutput.Click += new EventHandler(this.btnOpenOutput_Click);
            this.Controls.Add(this.txtOutputFolder);
            this.Controls.Add(this.btnBrowseOutput);
            this.Controls.Add(this.btnOpenOutput);

            this.chkShowBoundary = this.AddCheckBox(74);
            this.chkShowCountdown = this.AddCheckBox(98);
            this.chkShowToolbar = this.AddCheckBox(122);
            this.chkHideInterface = this.AddCheckBox(146);
            this.chkBeepOnStartStop = this.AddCheckBox(170);
            this.chkIncludeMouse = this.AddCheckBox(194);
            this.lblAnimateDuration = this.AddLabel(30, 220);
            this.nudAnimateDuration = this.AddNumber(220, 0, 5000);
            this.nudAnimateDuration.Increment = 100;
            this.chkCompatibleMode = this.AddCheckBox(246);
            this.lblCodec = this.AddLabel(30, 272);
            this.cboCodec = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(0, 268), Size = new Size(120, 23) };
            this.Controls.Add(this.cboCodec);
            this.lblLineWidths = this.AddLabel(30, 302);
            this.nudThinLine = this.AddNumber(302, 1, 50);
            this.nudMiddleLine = this.AddNumber(302, 1, 50);
            this.nudThickLine = this.AddNumber(302, 1, 50);

            this.chkHotkeyEnabled = this.AddCheckBox(336);
            this.chkHotkeyShowErrorTip = this.AddCheckBox(360);
            this.lblHotkeys = new Label[4];
            this.txtHotkeys = new TextBox[4];
            for (int i = 0; i < 4; i++)
            {
                this.lblHotkeys[i] = this.AddLabel(46, 390 + i * 28);
                this.txtHotkeys[i] = new TextBox() { Location = new Point(0, 387 + i * 28), Size = new Size(140, 23), ReadOnly = true, BackColor = Color.White };
                this.txtHotkeys[i].KeyDown += new KeyEventHandler(this.txtHotkey_KeyDown);
                this.Controls.Add(this.txtHotkeys[i]);
            }

            this.btnVideoSettings = this.AddButton(30, 508, (sender, e) => this.ShowSettingForm(new VideoSettingForm()));
            this.btnAudioInputSettings = this.AddButton(0, 508, (sender, e) => this.ShowSettingForm(new AudioInputSettingForm()));
            this.btnMouseSettings = this.AddButton(30, 544, (sender, e) => this.ShowSettingForm(new MouseSettingForm()));
            this.btnTempFileSettings = this.AddButton(0, 544, (sender, e) => this.ShowSettingForm(new TempFileSettingForm()));
            this.Name = "OptRecorderPage";
            this.Size = new Size(460, 586);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
