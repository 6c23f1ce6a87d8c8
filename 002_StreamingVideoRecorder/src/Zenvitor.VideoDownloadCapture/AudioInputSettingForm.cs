/*
 * Shows a dialog for choosing the system-sound device, the microphone device and the audio quality
 * used for recording. On load the lists are filled from RecordEnv and RecorderConfig first. Only
 * then are localized texts set and the drop-downs re-centred on their labels, because new label
 * text can change label size. OK writes the choices back through SaveConfigs before closing, while
 * Cancel closes without saving. In both device lists index 0 is a default entry, which is saved as
 * null.
 */
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Zenvitor.VideoDownloadCapture
{
    public partial class AudioInputSettingForm : PopupFrameForm
    {
        public AudioInputSettingForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            LoadConfigs();
            OnLanguageChanged();
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            SaveConfigs();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void lnkOpenSoundDlg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the Windows Sound control panel through rundll32. If the process can't be
            // started, the Win32Exception is swallowed and the dialog stays open.
            try { System.Diagnostics.Process.Start("rundll32.exe", "shell32.dll,Control_RunDLL mmsys.cpl @1"); }
            catch (System.ComponentModel.Win32Exception) { }
        }

        private void LoadConfigs()
        {
            //音频输入设备
            LoadAudioDevices();

            //音频质量
            string[] audioQualityNames = new string[] {
                Lang.Get("rec_record_AudioQualityHigh"),
                Lang.Get("rec_record_AudioQualityStandard"),
                Lang.Get("rec_record_AudioQualityLow")
            };
            var comboBox = this.cboAudioQuality.ComboBox;
            // The value returned by LoadItemsWithFix is stored in RecorderConfig right away,
            // during load, so this write happens even if the user later cancels.
            RecorderConfig.RecAudioQuality = OptionsForm.LoadItemsWithFix(ref comboBox, RecordEnv.AudioQualities,
                RecorderConfig.RecAudioQuality,
                Zenvitor.Utils.Record.RecAudio.DefaultOptions.Quality.ToString(), audioQualityNames, true);
        }

        private void LoadAudioDevices()
        {
            // Both lists are rebuilt from scratch so the default entry always sits at index 0,
            // which SaveConfigs relies on to map index 0 to null.
            cboSysSound.ComboBox.Items.Clear();
            cboMicrophone.ComboBox.Items.Clear();

            //默认
            cboSysSound.ComboBox.Items.Add(Lang.Get("default"));
            cboMicrophone.ComboBox.Items.Add(Lang.Get("default"));

            //检索所有设备
            foreach (AudioDevice device in RecordEnv.AudioDevices)
            {
                // Null entries are skipped, and devices whose type is neither SystemSound nor
                // Microphone match neither branch and are not listed.
                if (device == null)
                {
                    continue;
                }
                if (device.Type == enumAudioDeviceType.SystemSound)
                {
                    var index = cboSysSound.ComboBox.Items.Add(device);
                    // A device is preselected only when a custom device is in use and it equals
                    // the one currently set in RecordEnv; otherwise the default entry is chosen
                    // below.
                    if (RecordEnv.IsUsingCustomSystemSoundDevice && RecordEnv.UsingSystemSoundDevice == device)
                    {
                        cboSysSound.ComboBox.SelectedIndex = index;
                    }
                }
                else if (device.Type == enumAudioDeviceType.Microphone)
                {
                    var index = cboMicrophone.ComboBox.Items.Add(device);
                    if (RecordEnv.IsUsingCustomMicrophoneDevice && RecordEnv.UsingMicrophoneDevice == device)
                    {
                        cboMicrophone.ComboBox.SelectedIndex = index;
                    }
                }
            }
            if (cboSysSound.ComboBox.SelectedIndex == -1)
            {
                cboSysSound.ComboBox.SelectedIndex = 0;
            }
            if (cboMicrophone.ComboBox.SelectedIndex == -1)
            {
                cboMicrophone.ComboBox.SelectedIndex = 0;
            }
            // The designer starts both lists disabled; a list is enabled only when at least one
            // real device follows the default entry, e.g. 2 items for one microphone.
            cboSysSound.Enabled = cboSysSound.ComboBox.Items.Count > 1;
            cboMicrophone.Enabled = cboMicrophone.ComboBox.Items.Count > 1;
        }

        private void SaveConfigs()
        {
            // Index 0 (default) and -1 both save null; any higher index saves the chosen
            // AudioDevice.
            RecordEnv.UsingSystemSoundDevice = cboSysSound.ComboBox.SelectedIndex > 0 ? (cboSysSound.ComboBox.SelectedItem as AudioDevice) : null;
            RecordEnv.UsingMicrophoneDevice = cboMicrophone.ComboBox.SelectedIndex > 0 ? (cboMicrophone.ComboBox.SelectedItem as AudioDevice) : null;

            //音频质量
            if (cboAudioQuality.ComboBox.SelectedIndex != -1)
            {
                // The selected index is used directly on RecordEnv.AudioQualities, so the items
                // must stay in the order they were loaded from that collection. With no selection
                // the config is left unchanged.
                RecorderConfig.RecAudioQuality = RecordEnv.AudioQualities[cboAudioQuality.ComboBox.SelectedIndex];
            }
        }

        private void UpdateLayout()
        {
            // Centres each drop-down vertically on its label: with label Top 26, label height 14
            // and combo height 28, Top = 26 + (14 - 28) / 2 = 19.
            cboSysSound.Top = lblSysSound.Top + (lblSysSound.Height - cboSysSound.Height) / 2;
            cboMicrophone.Top = lblMicrophone.Top + (lblMicrophone.Height - cboMicrophone.Height) / 2;
            cboAudioQuality.Top = lblAudioQuality.Top + (lblAudioQuality.Height - cboAudioQuality.Height) / 2;
        }

        private void OnLanguageChanged()
        {
            this.Text = Lang.Get("rec_audio_input_settings");
            lblSysSound.Text = Lang.Get("rec_options_SystemSound");
            lblMicrophone.Text = Lang.Get("rec_options_Microphone");
            lnkOpenSoundDlg.Text = Lang.Get("rec_options_OpenSoundDialog");
            lblAudioQuality.Text = Lang.Get("rec_options_AudioQuality");

            btnOk.TextStr = Lang.Get("ok");
            btnCancel.TextStr = Lang.Get("cancel");

            UpdateLayout();
        }
    }
}
