/*
 * Shows a modal dialog where the user picks the audio export format, quality and output folder,
 * and chooses whether to be asked for a file name. It turns the caller's FilePath into the export
 * target path. OnLoad fills the controls from AppSettings. On OK, the chosen format and quality
 * are written back. SetOutputFilePath then builds the target from the source title, the folder
 * label and the format extension, either directly or through UserInputFilePath's save dialog. The
 * dialog is given an OK result only when that step is not cancelled, so callers read FilePath
 * after OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zenvitor.AudioEditor;
using Zenvitor.CommUtilities;
using Zenvitor.Infrastructure.Utils;
using Zenvitor.Net.Message;
using Zenvitor.Utils.VideoConverter;
using Zenvitor.Utils.VideoConverter.Media;
using Zenvitor.VideoDownloadCapture.CommClass;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Zenvitor.VideoDownloadCapture
{
    public class AudioExportForm : PopupFrameForm
    {
        private IContainer components;
        private GroupBox gpbSettings;
        private CustomCheckBox chkAskFileName;
        private Label lblQuality;
        private RoundImageButton btnBrowse;
        private RoundDropDownList cboQuality;
        private Label lblFormat;
        private RoundImageButton btnOpenFolder;
        private RoundLabel lblExportFolder;
        private RoundDropDownList cboFormats;
        private Label lblDir;
        private RoundButton btnOK;
        private RoundButton btnCancel;

        /// <summary>
        /// Holds the source file path on entry and the export target after OK. It keeps the source
        /// path if building the target throws.
        /// </summary>
        public string FilePath
        {
            get;
            set;
        }

        public AudioExportForm()
        {
            InitializeComponent();

            // The top padding equals the scaled header height, so child controls lay out below the
            // frame's header.
            this.HeaderHeight = DpiHelper.GetScaledValue(42, ScaleXY.Y);
            this.Padding = new Padding(Padding.Left, HeaderHeight, Padding.Right, Padding.Bottom);

            // OnLanguageChanged sets the captions before it calls UpdateLayout, so
            // chkAskFileName.UpdateWidth runs on the localized text.
            LoadVisualStyles();
            OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            var cbo = cboFormats.ComboBox;
            // The call's return value replaces the stored setting, so simply opening the dialog
            // can change AudioEditorOutputFormat.
            AppSettings.AudioEditorOutputFormat = OptionsForm.LoadItemsWithFix(ref cbo, Editor.ExportFormats,
                AppSettings.AudioEditorOutputFormat, "MP3", null, true);

            // btnOK_Click maps the selected index straight into Editor.ExportQualitys, so these
            // captions must follow that array's order.
            string[] cboQualityTexts =
            {
                Lang.Get("audio_high"),
                Lang.Get("audio_medium"),
                Lang.Get("audio_low")
            };

            cbo = cboQuality.ComboBox;
            AppSettings.AudioEditorOutputQuality = OptionsForm.LoadItemsWithFix(ref cbo, Editor.ExportQualitys,
                AppSettings.AudioEditorOutputQuality, "Standard", cboQualityTexts, true);

            // The folder label is what SetOutputFilePath and UserInputFilePath read as the output
            // directory, so it must stay in step with AudioEditorOutputDir.
            lblExportFolder.Text = AppSettings.AudioEditorOutputDir;
            chkAskFileName.Checked = AppSettings.AudioEditorExportAskFileName;
        }

        /// <summary>
        /// Indexes are checked because SelectedIndex is -1 with nothing selected; an index outside
        /// the array keeps the previous setting.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Quality.
            if (cboQuality.ComboBox.SelectedIndex >= 0 && cboQuality.ComboBox.SelectedIndex < Editor.ExportQualitys.Length)
            {
                AppSettings.AudioEditorOutputQuality = Editor.ExportQualitys[cboQuality.ComboBox.SelectedIndex];
            }

            // Format.
            if (cboFormats.ComboBox.SelectedIndex >= 0 && cboFormats.ComboBox.SelectedIndex < Editor.ExportFormats.Length)
            {
                AppSettings.AudioEditorOutputFormat = Editor.ExportFormats[cboFormats.ComboBox.SelectedIndex];
            }

            // The format is stored above, before this call, because the target's extension and the
            // save filter read AudioEditorOutputFormat. A cancelled save dialog returns with no
            // DialogResult, so the form stays open and the ask-file-name setting is unchanged,
            // while format and quality are already saved.
            bool canceled = false;
            SetOutputFilePath(ref canceled);
            if (canceled)
            {
                return;
            }

            AppSettings.AudioEditorExportAskFileName = chkAskFileName.Checked;

            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            FileDirectoryHelper.OpenDirectory(AppSettings.AudioEditorOutputDir, "");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var fbd = new FolderBrowserDialog())
            {
                fbd.Description = Lang.Get("choose_folder");
                fbd.ShowNewFolderButton = true;
                fbd.RootFolder = Environment.SpecialFolder.Desktop;
                // Only an existing folder is preselected; otherwise the dialog starts at the
                // Desktop.
                if (Directory.Exists(AppSettings.AudioEditorOutputDir))
                {
                    fbd.SelectedPath = AppSettings.AudioEditorOutputDir;
                }

                if (fbd.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(fbd.SelectedPath))
                {
                    // The label is updated too, because the export path is built from its text.
                    AppSettings.AudioEditorOutputDir = fbd.SelectedPath;
                    lblExportFolder.Text = AppSettings.AudioEditorOutputDir;
                }
            }
        }

        /// <summary>
        /// Example: a source title "song", format "MP3" and label folder D:\out give
        /// D:\out\song.mp3 before the duplicate-name helper runs. With asking off, that path
        /// becomes FilePath. With asking on, only its title seeds the save dialog, and dismissing
        /// the dialog sets canceled.
        /// </summary>
        private void SetOutputFilePath(ref bool canceled)
        {
            var curFilePath = FilePath;

            string dir;
            string fullName;
            FileDirectoryHelper.GetFileDirAndName(curFilePath, out dir, out fullName);

            string title;
            string ext;
            FileDirectoryHelper.GetFileTitleAndExt(fullName, out title, out ext);

            try
            {
                var outputDir = this.lblExportFolder.Text;

                // A failure to create the folder is ignored, so the path is still built and
                // offered.
                if (!Directory.Exists(outputDir))
                {
                    try
                    {
                        Directory.CreateDirectory(outputDir);
                    }
                    catch
                    {
                    }
                }

                var newName = Path.Combine(this.lblExportFolder.Text, string.Format("{0}.{1}", title, AppSettings.AudioEditorOutputFormat.ToLower()));
                newName = Zenvitor.CommUtilities.Utils.GetNoDuplicateName(newName);

                if (!chkAskFileName.Checked)
                {
                    FilePath = newName;
                }
                else if (!UserInputFilePath(FileDirectoryHelper.GetFileTitle(newName)))
                {
                    canceled = true;
                    return;
                }
            }
            catch
            {
                // An exception restores the source path without setting canceled, so btnOK_Click
                // still closes with OK.
                FilePath = curFilePath;
                return;
            }
        }

        /// <summary>
        /// Stores the chosen name and returns true only when the user confirms. The filter has one
        /// entry: format "MP3" gives "MP3|*.mp3". The dialog opens in the label's folder and
        /// confirms before overwriting.
        /// </summary>
        private bool UserInputFilePath(string title)
        {
            using (var sfd = new SaveFileDialog())
            {
                sfd.RestoreDirectory = true;
                sfd.OverwritePrompt = true;
                sfd.CheckPathExists = false;
                sfd.FileName = title;
                sfd.AddExtension = true;
                sfd.SupportMultiDottedExtensions = true;
                sfd.Filter = string.Format("{0}|*.{1}", AppSettings.AudioEditorOutputFormat, AppSettings.AudioEditorOutputFormat.ToLower());
                sfd.FilterIndex = 0;
                sfd.InitialDirectory = this.lblExportFolder.Text;
                if (sfd.ShowDialog(this) == DialogResult.OK)
                {
                    FilePath = sfd.FileName;
                    return true;
                }
            }

            return false;
        }
        #region Layout
        private void LoadVisualStyles()
        {
            this.btnBrowse.SetImages(ResMgr.Table.BrowseDirBtnNormal, ResMgr.Table.BrowseDirBtnHover, ResMgr.Table.BrowseDirBtnDown);
            this.btnOpenFolder.SetImages(ResMgr.Table.OpenDirBtnNormal, ResMgr.Table.OpenDirBtnHover, ResMgr.Table.OpenDirBtnDown);
        }

        /// <summary>
        /// Gives all three labels one scaled size and centres each control vertically against its
        /// label. For example, label height 24 and control height 26 give an offset of (24 - 26) /
        /// 2 = -1.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            var labelSize = DpiHelper.GetScaledSize(92, 24);
            this.lblFormat.Size =
                this.lblQuality.Size =
                    this.lblDir.Size = labelSize;
            this.cboFormats.Top = this.lblFormat.Top + (this.lblFormat.Height - this.cboFormats.Height) / 2;
            this.cboQuality.Top = this.lblQuality.Top + (this.lblQuality.Height - this.cboQuality.Height) / 2;
            this.lblExportFolder.Top = this.lblDir.Top + (this.lblDir.Height - this.lblExportFolder.Height) / 2;

            this.btnBrowse.Size = this.btnOpenFolder.Size = DpiHelper.GetScaledSize(24, 24);
            this.btnBrowse.ImageSize = this.btnOpenFolder.ImageSize = DpiHelper.GetScaledSize(18, 18);

            chkAskFileName.UpdateWidth();

            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            this.Text = Lang.Get("audio_editor");
            this.lblFormat.Text = Lang.Get("rec_options_Format");
            this.lblQuality.Text = Lang.Get("rec_options_AudioQuality");
            this.lblDir.Text = Lang.Get("output_folder");
            chkAskFileName.TextStr = Lang.Get("ask_for_filename");
            btnBrowse.SetToolTipText(Lang.Get("choose_folder"));
            btnOpenFolder.SetToolTipText(Lang.Get("open_folder"));
            btnOK.TextStr = Lang.Get("ok");
            btnCancel.TextStr = Lang.Get("cancel");

            UpdateLayout();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gpbSettings = new GroupBox();
            this.chkAskFileName = new CustomCheckBox();
            this.lblQuality = new Label();
            this.btnBrowse = new RoundImageButton();
            this.cboQuality = new RoundDropDownList();
            this.lblFormat = new Label();
            this.btnOpenFolder = new RoundImageButton();
            this.lblExportFolder = new RoundLabel();
            this.cboFormats = new RoundDropDownList();
            this.lblDir = new Label();
            this.btnOK = new RoundButton();
            this.btnCancel = new RoundButton();
            this.gpbSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbSettings
            // 
            this.gpbSettings.Controls.Add(this.chkAskFileName);
            this.gpbSettings.Controls.Add(this.lblQuality);
            this.gpbSettings.Controls.Add(this.btnBrowse);
            this.gpbSettings.Controls.Add(this.cboQuality);
            this.gpbSettings.Controls.Add(this.lblFormat);
            this.gpbSettings.Controls.Add(this.btnOpenFolder);
            this.gpbSettings.Controls.Add(this.lblExportFolder);
            this.gpbSettings.Controls.Add(this.cboFormats);
            this.gpbSettings.Controls.Add(this.lblDir);
            this.gpbSettings.Location = new Point(20, 44);
            this.gpbSettings.Name = "gpbSettings";
            this.gpbSettings.Size = new Size(500, 180);
            this.gpbSettings.TabIndex = 159;
            this.gpbSettings.TabStop = false;
            // 
            // chkAskFileName
            // 
            this.chkAskFileName.AutoSize = true;
            this.chkAskFileName.BackColor = Color.Transparent;
            this.chkAskFileName.Checked = false;
            this.chkAskFileName.Font = new Font("微软雅黑", 9F);
            this.chkAskFileName.Location = new Point(120, 140);
            this.chkAskFileName.Name = "chkAskFileName";
            this.chkAskFileName.Size = new Size(116, 21);
            this.chkAskFileName.TabIndex = 167;
            this.chkAskFileName.TextStr = "Ask file name";
            this.chkAskFileName.TooltipText = "";
            this.chkAskFileName.UseVisualStyleBackColor = false;
            // 
            // lblQuality
            // 
            this.lblQuality.Location = new Point(16, 60);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Size = new Size(92, 24);
            this.lblQuality.TabIndex = 166;
            this.lblQuality.Text = "Quality:";
            this.lblQuality.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnBrowse.BackColor = Color.Transparent;
            this.btnBrowse.DownImage = null;
            this.btnBrowse.Font = new Font("微软雅黑", 9F);
            this.btnBrowse.HoverImage = null;
            this.btnBrowse.Location = new Point(428, 101);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.NormalImage = null;
            this.btnBrowse.Size = new Size(24, 24);
            this.btnBrowse.TabIndex = 165;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // cboQuality
            // 
            this.cboQuality.Font = new Font("Microsoft YaHei UI", 9F);
            this.cboQuality.Location = new Point(120, 60);
            this.cboQuality.Name = "cboQuality";
            this.cboQuality.Size = new Size(140, 26);
            this.cboQuality.TabIndex = 164;
            // 
            // lblFormat
            // 
            this.lblFormat.Location = new Point(16, 20);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new Size(92, 24);
            this.lblFormat.TabIndex = 160;
            this.lblFormat.Text = "Format:";
            this.lblFormat.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnOpenFolder.BackColor = Color.Transparent;
            this.btnOpenFolder.DownImage = null;
            this.btnOpenFolder.Font = new Font("微软雅黑", 9F);
            this.btnOpenFolder.HoverImage = null;
            this.btnOpenFolder.Location = new Point(460, 101);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.NormalImage = null;
            this.btnOpenFolder.Size = new Size(24, 24);
            this.btnOpenFolder.TabIndex = 163;
            this.btnOpenFolder.Click += new EventHandler(this.btnOpenFolder_Click);
            // 
            // lblExportFolder
            // 
            this.lblExportFolder.BackColor = Color.White;
            this.lblExportFolder.Font = new Font("Microsoft YaHei UI", 9F);
            this.lblExportFolder.Location = new Point(120, 100);
            this.lblExportFolder.Name = "lblExportFolder";
            this.lblExportFolder.Size = new Size(300, 26);
            this.lblExportFolder.TabIndex = 162;
            // 
            // cboFormats
            // 
            this.cboFormats.Font = new Font("Microsoft YaHei UI", 9F);
            this.cboFormats.Location = new Point(120, 20);
            this.cboFormats.Margin = new Padding(2, 3, 2, 3);
            this.cboFormats.Name = "cboFormats";
            this.cboFormats.Size = new Size(140, 26);
            this.cboFormats.TabIndex = 159;
            // 
            // lblDir
            // 
            this.lblDir.Location = new Point(16, 100);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new Size(92, 24);
            this.lblDir.TabIndex = 161;
            this.lblDir.Text = "Direcotry:";
            this.lblDir.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.AutoWidth = false;
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.ColorStyle = RoundButton.ButtonColorStyle.SolidBlue;
            this.btnOK.DownImage = null;
            this.btnOK.Font = new Font("微软雅黑", 9F);
            this.btnOK.HoverImage = null;
            this.btnOK.HPadding = 32;
            this.btnOK.ImageSize = new Size(0, 0);
            this.btnOK.Location = new Point(274, 244);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Size = new Size(116, 34);
            this.btnOK.TabIndex = 160;
            this.btnOK.TextStr = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoWidth = false;
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.ColorStyle = RoundButton.ButtonColorStyle.HollowedCancel;
            this.btnCancel.DownImage = null;
            this.btnCancel.Font = new Font("微软雅黑", 9F);
            this.btnCancel.HoverImage = null;
            this.btnCancel.HPadding = 32;
            this.btnCancel.ImageSize = new Size(0, 0);
            this.btnCancel.Location = new Point(404, 244);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new Size(116, 34);
            this.btnCancel.TabIndex = 161;
            this.btnCancel.TextStr = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // AudioExportForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(540, 296);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gpbSettings);
            this.HeaderColor = Color.FromArgb(239, 246, 253);
            this.Name = "AudioExportForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "AudioExportForm";
            this.gpbSettings.ResumeLayout(false);
            this.gpbSettings.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
