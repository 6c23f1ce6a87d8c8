/*
 * Provides the options page for conversion settings: output and snapshot folders, four confirm,
 * prompt and open checkboxes, and an optional limit on CPU cores. LoadConfigs copies AppSettings
 * into the controls and SaveConfigs copies them back. Both call CheckValues, which fills default
 * folders and keeps the core share in range. The core count appears as a whole number in
 * nudUseProcessors but is stored as a fraction of Environment.ProcessorCount. UpdateLanguage sets
 * localized texts and then calls UpdateLayout, because new texts resize the checkbox the spin box
 * is placed against.
 */
using Zenvitor.Infrastructure.Extension;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommLang = Zenvitor.CommUtilities.Lang;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    public class OptConvertPage : OptionsTabPage
    {
        private IContainer components;
        private RoundTextBox txtOutputFolderConvert;
        private Label lblOutFolderConvert;
        private RoundTextBox txtOutputFolderSnapshot;
        private Label lblOutFolderSnapshot;
        private NumericUpDown nudUseProcessors;
        private CustomCheckBox chkUseProcessorsEnabled;
        private CustomCheckBox chkOpenOnComplete;
        private CustomCheckBox chkPromptOnComplete;
        private CustomCheckBox chkConfirmOnDelete;
        private CustomCheckBox chkConfirmOnStop;
        private RoundImageButton btnOpenFolderSnapshot;
        private RoundImageButton btnBrowseSnapshot;
        private RoundImageButton btnBrowseConvert;
        private RoundImageButton btnOpenFolderConvert;

        public OptConvertPage()
        {
            this.InitializeComponent();
            this.LoadVisualStyles();
            // The range runs from one core to this machine's processor count, replacing the limits
            // set in InitializeComponent.
            this.nudUseProcessors.Maximum = Environment.ProcessorCount;
            this.nudUseProcessors.Minimum = 1M;
        }

        public override void UpdateLanguage()
        {
            this.lblOutFolderConvert.Text = CommLang.Get("convert_folder", false, false);
            this.btnBrowseConvert.SetToolTipText(CommLang.Get("select_output_folder", false, false));
            this.btnOpenFolderConvert.SetToolTipText(CommLang.Get("open_folder", false, false));
            this.lblOutFolderSnapshot.Text = CommLang.Get("snapshot_folder", false, false);
            this.btnBrowseSnapshot.SetToolTipText(CommLang.Get("select_output_folder", false, false));
            this.btnOpenFolderSnapshot.SetToolTipText(CommLang.Get("open_folder", false, false));
            this.chkConfirmOnStop.TextStr = CommLang.Get("confirm_stop_convert", false, false);
            this.chkConfirmOnDelete.TextStr = CommLang.Get("confirm_delete_convert", false, false);
            this.chkPromptOnComplete.TextStr = CommLang.Get("prompt_after_convert", false, false);
            this.chkOpenOnComplete.TextStr = CommLang.Get("openfolder_after_convert", false, false);
            this.chkUseProcessorsEnabled.TextStr = CommLang.Get("convert_use_processors", false, false);
            // This call must follow the text changes: UpdateWidth resizes each checkbox to its new
            // text, and the spin box is then moved beside the core-count checkbox.
            this.UpdateLayout();
        }

        private void LoadVisualStyles()
        {
            // Both folder rows share the same browse and open icons, drawn at 18 by 18 pixels
            // scaled for DPI.
            Size imageSize = DpiHelper.GetScaledSize(18, 18);
            this.btnOpenFolderSnapshot.ImageSize = imageSize;
            this.btnBrowseSnapshot.ImageSize = imageSize;
            this.btnBrowseConvert.ImageSize = imageSize;
            this.btnOpenFolderConvert.ImageSize = imageSize;
            this.btnBrowseConvert.SetImages(ResMgr.Table.BrowseDirBtnNormal, ResMgr.Table.BrowseDirBtnHover, ResMgr.Table.BrowseDirBtnDown);
            this.btnOpenFolderConvert.SetImages(ResMgr.Table.OpenDirBtnNormal, ResMgr.Table.OpenDirBtnHover, ResMgr.Table.OpenDirBtnDown);
            this.btnBrowseSnapshot.SetImages(ResMgr.Table.BrowseDirBtnNormal, ResMgr.Table.BrowseDirBtnHover, ResMgr.Table.BrowseDirBtnDown);
            this.btnOpenFolderSnapshot.SetImages(ResMgr.Table.OpenDirBtnNormal, ResMgr.Table.OpenDirBtnHover, ResMgr.Table.OpenDirBtnDown);
        }

        private void UpdateLayout()
        {
            // The horizontal gap between the core-count checkbox and the spin box is 8 pixels,
            // scaled for DPI.
            int spacing = DpiHelper.GetScaledValue(8, ScaleXY.X);
            foreach (CustomCheckBox customCheckBox in new CustomCheckBox[5]
            {
        this.chkConfirmOnStop,
        this.chkConfirmOnDelete,
        this.chkPromptOnComplete,
        this.chkOpenOnComplete,
        this.chkUseProcessorsEnabled
            })
                customCheckBox.UpdateWidth();
            // Centers the spin box vertically on the checkbox; with heights 16 and 23 this gives
            // (16 - 23) / 2 = -3, three pixels above the checkbox top.
            this.nudUseProcessors.Top = this.chkUseProcessorsEnabled.Top + (this.chkUseProcessorsEnabled.Height - this.nudUseProcessors.Height) / 2;
            this.nudUseProcessors.Left = this.chkUseProcessorsEnabled.Right + spacing;
        }

        public override bool SaveConfigs()
        {
            AppSettings.ConvertOutputDir = this.txtOutputFolderConvert.Text;
            AppSettings.ConvertSnapshotsDir = this.txtOutputFolderSnapshot.Text;
            AppSettings.ConvertConfirmOnStop = this.chkConfirmOnStop.Checked;
            AppSettings.ConvertConfirmOnDelete = this.chkConfirmOnDelete.Checked;
            AppSettings.ConvertPromptOnComplete = this.chkPromptOnComplete.Checked;
            AppSettings.ConvertOpenOnComplete = this.chkOpenOnComplete.Checked;
            AppSettings.ConvertUseProcessorsEnabled = this.chkUseProcessorsEnabled.Checked;
            // Stores the core count as a share of all processors, e.g. 2 of 8 gives 0.25. Decimal
            // division keeps the fraction before it is converted to float.
            AppSettings.ConvertUseProcessors = Convert.ToSingle(this.nudUseProcessors.Value / Environment.ProcessorCount);
            // Runs after storing, so folder boxes left empty receive the default folders and an
            // out-of-range share is reset.
            this.CheckValues();
            return true;
        }

        protected override void LoadConfigs()
        {
            // Runs first, so the controls receive default folders and a share within (0, 1] rather
            // than empty or out-of-range settings.
            this.CheckValues();
            this.txtOutputFolderConvert.Text = AppSettings.ConvertOutputDir;
            this.txtOutputFolderSnapshot.Text = AppSettings.ConvertSnapshotsDir;
            this.chkConfirmOnStop.Checked = AppSettings.ConvertConfirmOnStop;
            this.chkConfirmOnDelete.Checked = AppSettings.ConvertConfirmOnDelete;
            this.chkPromptOnComplete.Checked = AppSettings.ConvertPromptOnComplete;
            this.chkOpenOnComplete.Checked = AppSettings.ConvertOpenOnComplete;
            this.chkUseProcessorsEnabled.Checked = AppSettings.ConvertUseProcessorsEnabled;
            // Turns the share back into a core count, e.g. 0.25 on 8 processors gives 2.
            // Convert.ToInt32 rounds to nearest, and Math.Max keeps at least 1, since 0.1 on 4
            // processors gives 0.4, which rounds to 0. Because CheckValues caps the share at 1,
            // the result never exceeds ProcessorCount, the spin box maximum.
            this.nudUseProcessors.Value = Math.Max(1, Convert.ToInt32(AppSettings.ConvertUseProcessors * (float)Environment.ProcessorCount));
        }

        private void CheckValues()
        {
            // Default folders are Convert and Snapshots under the user's Documents folder, inside
            // CompanyName and then ProductName.
            string folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Application.CompanyName, Application.ProductName);
            if (string.IsNullOrEmpty(AppSettings.ConvertOutputDir))
                AppSettings.ConvertOutputDir = Path.Combine(folderPath, "Convert");
            if (string.IsNullOrEmpty(AppSettings.ConvertSnapshotsDir))
                AppSettings.ConvertSnapshotsDir = Path.Combine(folderPath, "Snapshots");
            // A share of zero, a negative share or one above 1 is reset to 1, the whole processor
            // count.
            if (AppSettings.ConvertUseProcessors <= 0f || AppSettings.ConvertUseProcessors > 1f)
                AppSettings.ConvertUseProcessors = 1f;
        }

        private void btnBrowseConvert_Click(object sender, EventArgs e)
        {
            // The dialog opens at the folder in the box. Cancelling leaves the box unchanged, and
            // using disposes the dialog either way.
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog()
            {
                SelectedPath = this.txtOutputFolderConvert.Text,
                Description = CommLang.Get("choose_folder", false, false)
            })
            {
                if (folderBrowserDialog.ShowDialog(this.FindForm()) != DialogResult.OK)
                    return;
                this.txtOutputFolderConvert.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void btnOpenFolderConvert_Click(object sender, EventArgs e)
        {
            // Opens the folder typed in the box, passing no files to select.
            this.txtOutputFolderConvert.Text.OpenFolderAndSelectFiles(new string[0]);
        }

        private void btnBrowseSnapshot_Click(object sender, EventArgs e)
        {
            // Same flow as the convert-folder browse, but for the snapshot box.
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog()
            {
                SelectedPath = this.txtOutputFolderSnapshot.Text,
                Description = CommLang.Get("choose_folder", false, false)
            })
            {
                if (folderBrowserDialog.ShowDialog(this.FindForm()) != DialogResult.OK)
                    return;
                this.txtOutputFolderSnapshot.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void btnOpenFolderSnapshot_Click(object sender, EventArgs e)
        {
            // Same as the convert-folder open button, for the snapshot folder.
            this.txtOutputFolderSnapshot.Text.OpenFolderAndSelectFiles(new string[0]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout scaled from a 96 DPI base. The constructor replaces the spin box limits
        /// set here, LoadConfigs replaces its value, and UpdateLanguage replaces the texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtOutputFolderConvert = new RoundTextBox();
            this.lblOutFolderConvert = new Label();
            this.txtOutputFolderSnapshot = new RoundTextBox();
            this.lblOutFolderSnapshot = new Label();
            this.nudUseProcessors = new NumericUpDown();
            this.chkUseProcessorsEnabled = new CustomCheckBox();
            this.chkOpenOnComplete = new CustomCheckBox();
            this.chkPromptOnComplete = new CustomCheckBox();
            this.chkConfirmOnDelete = new CustomCheckBox();
            this.chkConfirmOnStop = new CustomCheckBox();
            this.btnOpenFolderSnapshot = new RoundImageButton();
            this.btnBrowseSnapshot = new RoundImageButton();
            this.btnBrowseConvert = new RoundImageButton();
            this.btnOpenFolderConvert = new RoundImageButton();
            this.nudUseProcessors.BeginInit();
            this.SuspendLayout();
            this.txtOutputFolderConvert.BackColor = Color.Transparent;
            this.txtOutputFolderConvert.Font = new Font("Segoe UI", 9f);
            this.txtOutputFolderConvert.Location = new Point(30, 34);
            this.txtOutputFolderConvert.Margin = new Padding(12);
            this.txtOutputFolderConvert.Name = "txtOutputFolderConvert";
            this.txtOutputFolderConvert.ReadOnly = false;
            this.txtOutputFolderConvert.Size = new Size(380, 26);
            this.txtOutputFolderConvert.TabIndex = 40;
            this.lblOutFolderConvert.AutoSize = true;
            this.lblOutFolderConvert.Location = new Point(30, 14);
            this.lblOutFolderConvert.Name = "lblOutFolderConvert";
            this.lblOutFolderConvert.Size = new Size(88, 15);
            this.lblOutFolderConvert.TabIndex = 39;
            this.lblOutFolderConvert.Text = "转换输出目录:";
            this.txtOutputFolderSnapshot.BackColor = Color.Transparent;
            this.txtOutputFolderSnapshot.Font = new Font("Segoe UI", 9f);
            this.txtOutputFolderSnapshot.Location = new Point(30, 94);
            this.txtOutputFolderSnapshot.Margin = new Padding(12);
            this.txtOutputFolderSnapshot.Name = "txtOutputFolderSnapshot";
            this.txtOutputFolderSnapshot.ReadOnly = false;
            this.txtOutputFolderSnapshot.Size = new Size(380, 26);
            this.txtOutputFolderSnapshot.TabIndex = 44;
            this.lblOutFolderSnapshot.AutoSize = true;
            this.lblOutFolderSnapshot.Location = new Point(30, 74);
            this.lblOutFolderSnapshot.Name = "lblOutFolderSnapshot";
            this.lblOutFolderSnapshot.Size = new Size(88, 15);
            this.lblOutFolderSnapshot.TabIndex = 43;
            this.lblOutFolderSnapshot.Text = "快照输出目录:";
            this.nudUseProcessors.Location = new Point(218, 280);
            int[] bits1 = new int[4]
            {
        8,
        0,
        0,
        0
            };
            this.nudUseProcessors.Maximum = new Decimal(bits1);
            int[] bits2 = new int[4]
            {
        1,
        0,
        0,
        0
            };
            this.nudUseProcessors.Minimum = new Decimal(bits2);
            this.nudUseProcessors.Name = "nudUseProcessors";
            this.nudUseProcessors.Size = new Size(68, 23);
            this.nudUseProcessors.TabIndex = 54;
            int[] bits3 = new int[4]
            {
        1,
        0,
        0,
        0
            };
            this.nudUseProcessors.Value = new Decimal(bits3);
            this.chkUseProcessorsEnabled.AutoSize = true;
            this.chkUseProcessorsEnabled.BackColor = Color.Transparent;
            this.chkUseProcessorsEnabled.Checked = false;
            this.chkUseProcessorsEnabled.Font = new Font("Segoe UI", 9f);
            this.chkUseProcessorsEnabled.Location = new Point(30, 283);
            this.chkUseProcessorsEnabled.Margin = new Padding(6);
            this.chkUseProcessorsEnabled.Name = "chkUseProcessorsEnabled";
            this.chkUseProcessorsEnabled.Size = new Size(179, 16);
            this.chkUseProcessorsEnabled.TabIndex = 53;
            this.chkUseProcessorsEnabled.TextStr = "指定要使用的CPU核心数:";
            this.chkUseProcessorsEnabled.TooltipText = "";
            this.chkUseProcessorsEnabled.UseVisualStyleBackColor = false;
            this.chkOpenOnComplete.AutoSize = true;
            this.chkOpenOnComplete.BackColor = Color.Transparent;
            this.chkOpenOnComplete.Checked = false;
            this.chkOpenOnComplete.Font = new Font("Segoe UI", 9f);
            this.chkOpenOnComplete.Location = new Point(30, 248);
            this.chkOpenOnComplete.Margin = new Padding(6);
            this.chkOpenOnComplete.Name = "chkOpenOnComplete";
            this.chkOpenOnComplete.Size = new Size(192, 16);
            this.chkOpenOnComplete.TabIndex = 52;
            this.chkOpenOnComplete.TextStr = "转换完成后打开输出文件夹";
            this.chkOpenOnComplete.TooltipText = "";
            this.chkOpenOnComplete.UseVisualStyleBackColor = false;
            this.chkPromptOnComplete.AutoSize = true;
            this.chkPromptOnComplete.BackColor = Color.Transparent;
            this.chkPromptOnComplete.Checked = false;
            this.chkPromptOnComplete.Font = new Font("Segoe UI", 9f);
            this.chkPromptOnComplete.Location = new Point(30, 213);
            this.chkPromptOnComplete.Margin = new Padding(6);
            this.chkPromptOnComplete.Name = "chkPromptOnComplete";
            this.chkPromptOnComplete.Size = new Size(153, 16);
            this.chkPromptOnComplete.TabIndex = 51;
            this.chkPromptOnComplete.TextStr = "转换完成后弹出提示";
            this.chkPromptOnComplete.TooltipText = "";
            this.chkPromptOnComplete.UseVisualStyleBackColor = false;
            this.chkConfirmOnDelete.AutoSize = true;
            this.chkConfirmOnDelete.BackColor = Color.Transparent;
            this.chkConfirmOnDelete.Checked = false;
            this.chkConfirmOnDelete.Font = new Font("Segoe UI", 9f);
            this.chkConfirmOnDelete.Location = new Point(30, 178);
            this.chkConfirmOnDelete.Margin = new Padding(6);
            this.chkConfirmOnDelete.Name = "chkConfirmOnDelete";
            this.chkConfirmOnDelete.Size = new Size(205, 16);
            this.chkConfirmOnDelete.TabIndex = 50;
            this.chkConfirmOnDelete.TextStr = "删除转换任务前弹出确认提示";
            this.chkConfirmOnDelete.TooltipText = "";
            this.chkConfirmOnDelete.UseVisualStyleBackColor = false;
            this.chkConfirmOnStop.AutoSize = true;
            this.chkConfirmOnStop.BackColor = Color.Transparent;
            this.chkConfirmOnStop.Checked = false;
            this.chkConfirmOnStop.Font = new Font("Segoe UI", 9f);
            this.chkConfirmOnStop.Location = new Point(30, 143);
            this.chkConfirmOnStop.Margin = new Padding(6);
            this.chkConfirmOnStop.Name = "chkConfirmOnStop";
            this.chkConfirmOnStop.Size = new Size(179, 16);
            this.chkConfirmOnStop.TabIndex = 49;
            this.chkConfirmOnStop.TextStr = "停止转换前弹出确认提示";
            this.chkConfirmOnStop.TooltipText = "";
            this.chkConfirmOnStop.UseVisualStyleBackColor = false;
            this.btnOpenFolderSnapshot.DownImage = null;
            this.btnOpenFolderSnapshot.Font = new Font("Segoe UI", 9f);
            this.btnOpenFolderSnapshot.HoverImage = null;
            this.btnOpenFolderSnapshot.Location = new Point(450, 95);
            this.btnOpenFolderSnapshot.Margin = new Padding(2);
            this.btnOpenFolderSnapshot.Name = "btnOpenFolderSnapshot";
            this.btnOpenFolderSnapshot.NormalImage = null;
            this.btnOpenFolderSnapshot.Size = new Size(24, 24);
            this.btnOpenFolderSnapshot.TabIndex = 56;
            this.btnOpenFolderSnapshot.Click += new EventHandler(this.btnOpenFolderSnapshot_Click);
            this.btnBrowseSnapshot.DownImage = null;
            this.btnBrowseSnapshot.Font = new Font("Segoe UI", 9f);
            this.btnBrowseSnapshot.HoverImage = null;
            this.btnBrowseSnapshot.Location = new Point(418, 95);
            this.btnBrowseSnapshot.Margin = new Padding(2);
            this.btnBrowseSnapshot.Name = "btnBrowseSnapshot";
            this.btnBrowseSnapshot.NormalImage = null;
            this.btnBrowseSnapshot.Size = new Size(24, 24);
            this.btnBrowseSnapshot.TabIndex = 55;
            this.btnBrowseSnapshot.Click += new EventHandler(this.btnBrowseSnapshot_Click);
            this.btnBrowseConvert.DownImage = null;
            this.btnBrowseConvert.Font = new Font("Segoe UI", 9f);
            this.btnBrowseConvert.HoverImage = null;
            this.btnBrowseConvert.Location = new Point(418, 35);
            this.btnBrowseConvert.Margin = new Padding(2);
            this.btnBrowseConvert.Name = "btnBrowseConvert";
            this.btnBrowseConvert.NormalImage = null;
            this.btnBrowseConvert.Size = new Size(24, 24);
            this.btnBrowseConvert.TabIndex = 55;
            this.btnBrowseConvert.Click += new EventHandler(this.btnBrowseConvert_Click);
            this.btnOpenFolderConvert.DownImage = null;
            this.btnOpenFolderConvert.Font = new Font("Segoe UI", 9f);
            this.btnOpenFolderConvert.HoverImage = null;
            this.btnOpenFolderConvert.Location = new Point(450, 35);
            this.btnOpenFolderConvert.Margin = new Padding(2);
            this.btnOpenFolderConvert.Name = "btnOpenFolderConvert";
            this.btnOpenFolderConvert.NormalImage = null;
            this.btnOpenFolderConvert.Size = new Size(24, 24);
            this.btnOpenFolderConvert.TabIndex = 56;
            this.btnOpenFolderConvert.Click += new EventHandler(this.btnOpenFolderConvert_Click);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Controls.Add((Control)this.btnOpenFolderConvert);
            this.Controls.Add((Control)this.btnBrowseConvert);
            this.Controls.Add((Control)this.btnOpenFolderSnapshot);
            this.Controls.Add((Control)this.btnBrowseSnapshot);
            this.Controls.Add((Control)this.nudUseProcessors);
            this.Controls.Add((Control)this.chkUseProcessorsEnabled);
            this.Controls.Add((Control)this.chkOpenOnComplete);
            this.Controls.Add((Control)this.chkPromptOnComplete);
            this.Controls.Add((Control)this.chkConfirmOnDelete);
            this.Controls.Add((Control)this.chkConfirmOnStop);
            this.Controls.Add((Control)this.txtOutputFolderSnapshot);
            this.Controls.Add((Control)this.lblOutFolderSnapshot);
            this.Controls.Add((Control)this.txtOutputFolderConvert);
            this.Controls.Add((Control)this.lblOutFolderConvert);
            this.Margin = new Padding(2);
            this.Name = "OptConvertPage";
            this.nudUseProcessors.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
