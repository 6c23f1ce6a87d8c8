/*
 * Lets the user edit two recorder settings, whether temporary recording files are deleted and
 * which directory holds them. OnLoad copies the values from RecorderConfig into the controls, and
 * btnOk_RegionClick writes them back. Reset and the folder browser change only the controls, so
 * the stored settings change only when OK is pressed. The constructor sets the browse button's
 * images, then calls OnLanguageChanged to fill in localized texts and realign the controls.
 */
using Zenvitor.CommUtilities;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.VideoDownloadCapture.Controls;
using Zenvitor.WinAPI;
using log4net;
using System;
using System.ComponentModel;
using System.IO;

using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
    public partial class TempFileSettingForm : PopupFrameForm
    {
        private IContainer components = null;

        private ILog log = LogManager.GetLogger(typeof(TempFileSettingForm));

        public TempFileSettingForm()
        {
            this.InitializeComponent();
            // OnLanguageChanged must run after InitializeComponent because it writes text into
            // these controls and repositions them using their widths.
            this.btnSelectTempDir.SetImages(ResMgr.Table.BrowseDirBtnNormal, ResMgr.Table.BrowseDirBtnHover, ResMgr.Table.BrowseDirBtnDown);
            this.OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.chkDeleteRecTemp.Checked = Zenvitor.Utils.ScreenRecorder.RecorderConfig.RecDeleteTempFile;
            // An empty stored directory means "use the default", so RecordEnv.DefaultTempDir is
            // shown in its place.
            this.txtTempDir.Text = string.IsNullOrEmpty(Zenvitor.Utils.ScreenRecorder.RecorderConfig.OutputTempDir) ? Zenvitor.Utils.ScreenRecorder.RecordEnv.DefaultTempDir : Zenvitor.Utils.ScreenRecorder.RecorderConfig.OutputTempDir;
            // The text box is read-only, so its caret is hidden whenever the mouse enters or
            // presses on it.
            this.txtTempDir.TextBox.MouseDown += delegate (object c, MouseEventArgs g)
            {
                User32.HideCaret(this.txtTempDir.TextBox.Handle);
            };
            this.txtTempDir.TextBox.MouseEnter += delegate (object c, EventArgs h)
            {
                User32.HideCaret(this.txtTempDir.TextBox.Handle);
            };
        }

        private void btnReset_RegionClick(object sender, EventArgs e)
        {
            // This resets only the controls; RecorderConfig keeps its old values until OK is
            // pressed.
            this.chkDeleteRecTemp.Checked = true;
            this.txtTempDir.Text = Zenvitor.Utils.ScreenRecorder.RecordEnv.DefaultTempDir;
        }

        private void btnOk_RegionClick(object sender, EventArgs e)
        {
            Zenvitor.Utils.ScreenRecorder.RecorderConfig.RecDeleteTempFile = this.chkDeleteRecTemp.Checked;
            // A path equal to the default is stored as "", the same as no choice at all. Picking
            // DefaultTempDir therefore saves "", and any other path is saved exactly as typed.
            Zenvitor.Utils.ScreenRecorder.RecorderConfig.OutputTempDir = (string.IsNullOrEmpty(this.txtTempDir.Text) || this.txtTempDir.Text == Zenvitor.Utils.ScreenRecorder.RecordEnv.DefaultTempDir) ? "" : this.txtTempDir.Text;
            base.DialogResult = DialogResult.OK;
        }

        private void btnCancel_RegionClick(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void btnSelectTempDir_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog
            {
                Description = Lang.Get("choose_folder", false, false)
            })
            {
                // The browser opens at the configured directory, not at the text box value. If the
                // stored value is "" or no longer exists, the dialog keeps its own starting
                // folder.
                if (Directory.Exists(Zenvitor.Utils.ScreenRecorder.RecorderConfig.OutputTempDir))
                {
                    folderBrowserDialog.SelectedPath = Zenvitor.Utils.ScreenRecorder.RecorderConfig.OutputTempDir;
                }
                // Cancelling the browser or returning an empty path leaves the current text
                // unchanged.
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(folderBrowserDialog.SelectedPath))
                {
                    this.txtTempDir.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        private void lnkOpenTempDir_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A missing directory is created before it is opened. Any failure is only logged,
            // including the ArgumentException that Directory.CreateDirectory throws for an empty
            // path.
            string tempDir = this.txtTempDir.Text.Trim();
            try
            {
                if (!Directory.Exists(tempDir))
                {
                    Directory.CreateDirectory(tempDir);
                }

                FileManager.OpenFolderAndSelectFiles(tempDir, new string[0]);
            }
            catch (Exception ex)
            {
                this.log.ErrorFormat("Error in creating or openning temp dir: {0}, {1}.", tempDir, ex.Message);
            }
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();
            // Translated texts change the checkbox label's length, so its width is recalculated.
            this.chkDeleteRecTemp.UpdateWidth();
            // Right-aligns the link with the browse button. With the designer values, Right is 516
            // + 24 = 540, and 540 − 155 puts Left at 385.
            this.lnkOpenTempDir.Left = this.btnSelectTempDir.Right - this.lnkOpenTempDir.Width;
            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            this.Text = Lang.Get("rec_temp_file_settings", false, false);
            this.chkDeleteRecTemp.TextStr = Lang.Get("options_delete_temp_file", false, false);
            this.lblTempDir.Text = Lang.Get("options_temp_dir", false, false);
            this.lnkOpenTempDir.Text = Lang.Get("options_open_temp_dir", false, false);
            this.btnSelectTempDir.SetToolTipText(Lang.Get("choose_folder", false, false));
            this.btnOk.TextStr = Lang.Get("ok", false, false);
            this.btnCancel.TextStr = Lang.Get("cancel", false, false);
            this.btnReset.TextStr = Lang.Get("reset", false, false);
            this.UpdateLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
