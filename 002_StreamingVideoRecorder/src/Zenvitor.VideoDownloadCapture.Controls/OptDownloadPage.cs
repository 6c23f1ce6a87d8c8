/*
 * Edits the download options: the output folder, the detection and auto-download switches, the
 * size and extension filters, and how many downloads run at once. LoadConfigs first corrects the
 * stored values with CheckValues and then copies AppSettings into the controls. SaveConfigs writes
 * the controls back into AppSettings, corrects the values again and always returns true.
 * UpdateLanguage sets the localized texts and then calls UpdateLayout, which resizes the
 * checkboxes and places each numeric box and icon beside its label. The base class decides when
 * these methods run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Download;
using static Zenvitor.VideoDownloadCapture.ResMgr;
using Zenvitor.CommUtilities.ComControl;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    public class OptDownloadPage : OptionsTabPage
    {
        public OptDownloadPage()
        {
            InitializeComponent();

            LoadVisualStyles();

            // These bounds match the ranges in CheckValues. NumericUpDown throws if Value is set
            // outside Minimum and Maximum, so LoadConfigs depends on the stored settings already
            // lying inside 1–9999999 and 1–20.
            nudSizeFilter.Maximum = 9999999;
            nudSizeFilter.Minimum = 1;
            nudTaskNum.Maximum = 20;
            nudTaskNum.Minimum = 1;

        }

        #region IOptionsConfigPage 成员

        public override void UpdateLanguage()
        {
            lblOutFolder.Text = Zenvitor.CommUtilities.Lang.Get("download_folder");

            btnBrowse.SetToolTipText(Lang.Get("select_output_folder"));
            btnOpenFolder.SetToolTipText(Lang.Get("open_folder"));

            chkShowFindFileMsg.TextStr = Lang.Get("download_detected_prompt");
            chkAutoDownload.TextStr = Lang.Get("download_immediately");
            chkAutoDetect.TextStr = Lang.Get("download_start_capture");
            chkAdvDetector.TextStr = string.Format("{0}({1})", Lang.Get("download_enable_advanced_capture"), Lang.Get("download_advanced_capture_tip"));
            chkIngoreSmallVideo.TextStr = Lang.Get("download_size_filter");
            chkExcludeType.TextStr = Lang.Get("download_extension_filter");
            lblMaxTask.Text = Lang.Get("download_concurrency");
            toolTip.SetToolTip(picConcurrencyInvalid, Lang.Get("trial_download_limit"));
            toolTip.SetToolTip(picSmallVideoWarning, Lang.Get("Small_Video_Warning"));

            // Layout runs after the texts change because each checkbox width and each neighbour's
            // position depend on the new string length.
            UpdateLayout();
        }

        public override bool SaveConfigs()
        {
            AppSettings.DownloadOutputDir = txtOutputFolder.Text;
            AppSettings.DownloadPromptOnDetected = chkShowFindFileMsg.Checked;
            AppSettings.DownloadImmediately = chkAutoDownload.Checked;
            AppSettings.DownloadStartCapture = chkAutoDetect.Checked;
            AppSettings.DownloadAdvancedCaptureEnabled = chkAdvDetector.Checked;
            AppSettings.DownloadSizeFilterEnabled = chkIngoreSmallVideo.Checked;
            AppSettings.DownloadExtensionFilterEnabled = chkExcludeType.Checked;
            AppSettings.DownloadExtensionFilter = txtExcludeType.Text;
            AppSettings.DownloadSizeFilter = (int)nudSizeFilter.Value;
            // When the box is disabled it shows the trial limit rather than the user's choice, so
            // the stored concurrency is left untouched.
            if (nudTaskNum.Enabled) {
                AppSettings.DownloadTaskConcurrency = (int)nudTaskNum.Value;
            }

            // This corrects whatever was just written: an empty folder box is replaced by
            // DownloadEnv.DefaultOutputDirectory in AppSettings, though the text box keeps showing
            // empty until the next load.
            CheckValues();
            return true;
        }
        #endregion

        protected override void LoadConfigs()
        {
            // This must run before the numeric boxes are filled; a stored size filter of 0 becomes
            // 500 here, so the assignment further down stays within range.
            CheckValues();
            txtOutputFolder.Text = AppSettings.DownloadOutputDir;
            chkShowFindFileMsg.Checked = AppSettings.DownloadPromptOnDetected;
            chkAutoDownload.Checked = AppSettings.DownloadImmediately;
            chkAutoDetect.Checked = AppSettings.DownloadStartCapture;
            chkAdvDetector.Checked = AppSettings.DownloadAdvancedCaptureEnabled;
            chkIngoreSmallVideo.Checked = AppSettings.DownloadSizeFilterEnabled;
            chkExcludeType.Checked = AppSettings.DownloadExtensionFilterEnabled;
            txtExcludeType.Text = AppSettings.DownloadExtensionFilter;
            // Both detection checkboxes are greyed out when App.IsChineseSimplified is true. Their
            // checked state is still loaded and saved.
            chkAutoDetect.Enabled = chkAdvDetector.Enabled = !App.IsChineseSimplified;
            nudSizeFilter.Value = AppSettings.DownloadSizeFilter;
            // Under a trial limit with an account in use, the box is locked to
            // DownloadLimit.DownloadingLimitConcurrently and the invalid icon explains why.
            if (RegisterMgr.HasTrialLimited && Account.UseAccount) {
                picConcurrencyInvalid.Visible = true;
                nudTaskNum.Enabled = false;
                nudTaskNum.Value = DownloadLimit.DownloadingLimitConcurrently;
            }
            else {
                picConcurrencyInvalid.Visible = false;
                nudTaskNum.Enabled = true;
                nudTaskNum.Value = AppSettings.DownloadTaskConcurrency;
            }

            // The small-video warning is hidden on every load; nothing in this page makes it
            // visible.
            picSmallVideoWarning.Visible = false;

        }
        #region EventHandler

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = Lang.Get("choose_folder");
            dialog.ShowNewFolderButton = true;
            dialog.RootFolder = Environment.SpecialFolder.Desktop;
            // A path is preselected only if it exists; otherwise the dialog opens at the Desktop
            // root.
            if (Directory.Exists(txtOutputFolder.Text))
            {
                dialog.SelectedPath = txtOutputFolder.Text;
            }
            // If the user cancels or picks nothing, the text box keeps its current value.
            if (dialog.ShowDialog() == DialogResult.OK && !String.IsNullOrEmpty(dialog.SelectedPath))
            {
                txtOutputFolder.Text = dialog.SelectedPath;
            }
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            // This opens the folder as currently typed, even before it is saved.
            FileDirectoryHelper.OpenDirectory(txtOutputFolder.Text, string.Empty);
        }

        #endregion

        #region Private Method
        /// <summary>
        /// 检查值是否在配置的区间内 若不是则取默认值
        /// </summary>
        private void CheckValues()
        {
            // Each setting is replaced by its default only when it is empty or out of range. For
            // example, a size filter of 25000000 becomes 500, and a concurrency of 0 becomes 4.
            if (String.IsNullOrEmpty(AppSettings.DownloadOutputDir))
                AppSettings.DownloadOutputDir = DownloadEnv.DefaultOutputDirectory;

            if (AppSettings.DownloadSizeFilter < 1 ||
                AppSettings.DownloadSizeFilter > 9999999)
            {
                AppSettings.DownloadSizeFilter = 500;
            }

            if (AppSettings.DownloadTaskConcurrency < 1 ||
                AppSettings.DownloadTaskConcurrency > 20)
            {
                AppSettings.DownloadTaskConcurrency = 4;
            }
        }

        private void LoadVisualStyles()
        {
            btnBrowse.SetImages(Table.BrowseDirBtnNormal, Table.BrowseDirBtnHover, Table.BrowseDirBtnDown);
            btnOpenFolder.SetImages(Table.OpenDirBtnNormal, Table.OpenDirBtnHover, Table.OpenDirBtnDown);
            picConcurrencyInvalid.Image = Table.Invalid;
            picSmallVideoWarning.Image = Table.Invalid;

        }

        private void UpdateLayout()
        {
            // Layout is suspended so the many moves below cause only one layout pass.
            this.SuspendLayout();
            chkIngoreSmallVideo.UpdateWidth();
            chkShowFindFileMsg.UpdateWidth();
            chkAutoDownload.UpdateWidth();
            chkAutoDetect.UpdateWidth();
            chkAdvDetector.UpdateWidth();
            chkIngoreSmallVideo.UpdateWidth();
            chkExcludeType.UpdateWidth();
            // The 4 pixel gap is scaled horizontally for the current DPI so spacing keeps its
            // proportion on high-DPI screens.
            int padding = DpiHelper.GetScaledValue(4, ScaleXY.X);
            // This centres the box on the checkbox vertically. With a checkbox height of 16 and a
            // box height of 21, (16 - 21) / 2 truncates to -2, so the box sits 2 pixels above the
            // checkbox top.
            nudSizeFilter.Top = chkIngoreSmallVideo.Top + (chkIngoreSmallVideo.Height - nudSizeFilter.Height) / 2;
            nudSizeFilter.Left = chkIngoreSmallVideo.Right + padding;
            nudTaskNum.Top = lblMaxTask.Top + (lblMaxTask.Height - nudTaskNum.Height) / 2;
            nudTaskNum.Left = lblMaxTask.Right + padding;
            picConcurrencyInvalid.Top = lblMaxTask.Top + (lblMaxTask.Height - picConcurrencyInvalid.Height) / 2;
            picConcurrencyInvalid.Left = nudTaskNum.Right + padding;
            picSmallVideoWarning.Top = chkIngoreSmallVideo.Top + (chkIngoreSmallVideo.Height - picSmallVideoWarning.Height) / 2;
            // The warning icon goes after the size box, so it depends on nudSizeFilter having been
            // placed just above.
            picSmallVideoWarning.Left = nudSizeFilter.Right + padding;
            this.ResumeLayout();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components such as the tooltip are released, and only on an explicit
            // dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblOutFolder = new System.Windows.Forms.Label();
            this.txtOutputFolder = new Zenvitor.VideoDownloadCapture.Controls.RoundTextBox();
            this.btnOpenFolder = new Zenvitor.VideoDownloadCapture.Controls.RoundImageButton();
            this.btnBrowse = new Zenvitor.VideoDownloadCapture.Controls.RoundImageButton();
            this.chkShowFindFileMsg = new CustomCheckBox();
            this.chkAutoDetect = new CustomCheckBox();
            this.chkAdvDetector = new CustomCheckBox();
            this.chkAutoDownload = new CustomCheckBox();
            this.chkIngoreSmallVideo = new CustomCheckBox();
            this.chkExcludeType = new CustomCheckBox();
            this.txtExcludeType = new Zenvitor.VideoDownloadCapture.Controls.RoundTextBox();
            this.nudSizeFilter = new System.Windows.Forms.NumericUpDown();
            this.nudTaskNum = new System.Windows.Forms.NumericUpDown();
            this.lblMaxTask = new System.Windows.Forms.Label();
            this.picConcurrencyInvalid = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.picSmallVideoWarning = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTaskNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConcurrencyInvalid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSmallVideoWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOutFolder
            // 
            this.lblOutFolder.AutoSize = true;
            this.lblOutFolder.Location = new System.Drawing.Point(30, 14);
            this.lblOutFolder.Name = "lblOutFolder";
            this.lblOutFolder.Size = new System.Drawing.Size(100, 15);
            this.lblOutFolder.TabIndex = 0;
            this.lblOutFolder.Text = "Download folder:";
            // 
            // txtOutputFolder
            // 
            this.txtOutputFolder.BackColor = System.Drawing.Color.Transparent;
            this.txtOutputFolder.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtOutputFolder.Location = new System.Drawing.Point(30, 34);
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.ReadOnly = false;
            this.txtOutputFolder.Size = new System.Drawing.Size(380, 26);
            this.txtOutputFolder.TabIndex = 1;
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.DownImage = null;
            this.btnOpenFolder.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnOpenFolder.HoverImage = null;
            this.btnOpenFolder.Location = new System.Drawing.Point(450, 34);
            this.btnOpenFolder.Margin = new System.Windows.Forms.Padding(2);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.NormalImage = null;
            this.btnOpenFolder.Size = new System.Drawing.Size(24, 24);
            this.btnOpenFolder.TabIndex = 38;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.DownImage = null;
            this.btnBrowse.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnBrowse.HoverImage = null;
            this.btnBrowse.Location = new System.Drawing.Point(418, 34);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(2);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.NormalImage = null;
            this.btnBrowse.Size = new System.Drawing.Size(24, 24);
            this.btnBrowse.TabIndex = 37;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // chkShowFindFileMsg
            // 
            this.chkShowFindFileMsg.AutoSize = true;
            this.chkShowFindFileMsg.BackColor = System.Drawing.Color.Transparent;
            this.chkShowFindFileMsg.Checked = false;
            this.chkShowFindFileMsg.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkShowFindFileMsg.Location = new System.Drawing.Point(30, 76);
            this.chkShowFindFileMsg.Name = "chkShowFindFileMsg";
            this.chkShowFindFileMsg.Size = new System.Drawing.Size(249, 16);
            this.chkShowFindFileMsg.TabIndex = 39;
            this.chkShowFindFileMsg.TextStr = "Show message when finding media file";
            this.chkShowFindFileMsg.TooltipText = "";
            this.chkShowFindFileMsg.UseVisualStyleBackColor = false;
            // 
            // chkAutoDetect
            // 
            this.chkAutoDetect.AutoSize = true;
            this.chkAutoDetect.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoDetect.Checked = false;
            this.chkAutoDetect.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkAutoDetect.Location = new System.Drawing.Point(30, 111);
            this.chkAutoDetect.Name = "chkAutoDetect";
            this.chkAutoDetect.Size = new System.Drawing.Size(304, 16);
            this.chkAutoDetect.TabIndex = 40;
            this.chkAutoDetect.TextStr = "Automatically start detecting on program startup";
            this.chkAutoDetect.TooltipText = "";
            this.chkAutoDetect.UseVisualStyleBackColor = false;
            // 
            // chkAdvDetector
            // 
            this.chkAdvDetector.AutoSize = true;
            this.chkAdvDetector.BackColor = System.Drawing.Color.Transparent;
            this.chkAdvDetector.Checked = false;
            this.chkAdvDetector.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkAdvDetector.Location = new System.Drawing.Point(30, 146);
            this.chkAdvDetector.Name = "chkAdvDetector";
            this.chkAdvDetector.Size = new System.Drawing.Size(271, 16);
            this.chkAdvDetector.TabIndex = 41;
            this.chkAdvDetector.TextStr = "Enable advanced detector (Support HTTPS)";
            this.chkAdvDetector.TooltipText = "";
            this.chkAdvDetector.UseVisualStyleBackColor = false;
            // 
            // chkAutoDownload
            // 
            this.chkAutoDownload.AutoSize = true;
            this.chkAutoDownload.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoDownload.Checked = false;
            this.chkAutoDownload.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkAutoDownload.Location = new System.Drawing.Point(30, 181);
            this.chkAutoDownload.Name = "chkAutoDownload";
            this.chkAutoDownload.Size = new System.Drawing.Size(342, 16);
            this.chkAutoDownload.TabIndex = 42;
            this.chkAutoDownload.TextStr = "Automatically start to download when a new task added";
            this.chkAutoDownload.TooltipText = "";
            this.chkAutoDownload.UseVisualStyleBackColor = false;
            // 
            // chkIngoreSmallVideo
            // 
            this.chkIngoreSmallVideo.AutoSize = true;
            this.chkIngoreSmallVideo.BackColor = System.Drawing.Color.Transparent;
            this.chkIngoreSmallVideo.Checked = false;
            this.chkIngoreSmallVideo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkIngoreSmallVideo.Location = new System.Drawing.Point(30, 216);
            this.chkIngoreSmallVideo.Name = "chkIngoreSmallVideo";
            this.chkIngoreSmallVideo.Size = new System.Drawing.Size(266, 16);
            this.chkIngoreSmallVideo.TabIndex = 45;
            this.chkIngoreSmallVideo.TextStr = "Ignore the video smaller than the size(KB):";
            this.chkIngoreSmallVideo.TooltipText = "";
            this.chkIngoreSmallVideo.UseVisualStyleBackColor = false;
            // 
            // chkExcludeType
            // 
            this.chkExcludeType.AutoSize = true;
            this.chkExcludeType.BackColor = System.Drawing.Color.Transparent;
            this.chkExcludeType.Checked = false;
            this.chkExcludeType.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkExcludeType.Location = new System.Drawing.Point(30, 251);
            this.chkExcludeType.Name = "chkExcludeType";
            this.chkExcludeType.Size = new System.Drawing.Size(309, 16);
            this.chkExcludeType.TabIndex = 46;
            this.chkExcludeType.TextStr = "Exclude the media file type(Separeted by comma):";
            this.chkExcludeType.TooltipText = "";
            this.chkExcludeType.UseVisualStyleBackColor = false;
            // 
            // txtExcludeType
            // 
            this.txtExcludeType.BackColor = System.Drawing.Color.Transparent;
            this.txtExcludeType.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtExcludeType.Location = new System.Drawing.Point(30, 278);
            this.txtExcludeType.Name = "txtExcludeType";
            this.txtExcludeType.ReadOnly = false;
            this.txtExcludeType.Size = new System.Drawing.Size(440, 26);
            this.txtExcludeType.TabIndex = 47;
            // 
            // nudSizeFilter
            // 
            this.nudSizeFilter.Location = new System.Drawing.Point(318, 210);
            this.nudSizeFilter.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.nudSizeFilter.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSizeFilter.Name = "nudSizeFilter";
            this.nudSizeFilter.Size = new System.Drawing.Size(68, 21);
            this.nudSizeFilter.TabIndex = 48;
            this.nudSizeFilter.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudTaskNum
            // 
            this.nudTaskNum.Location = new System.Drawing.Point(352, 315);
            this.nudTaskNum.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudTaskNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTaskNum.Name = "nudTaskNum";
            this.nudTaskNum.Size = new System.Drawing.Size(68, 21);
            this.nudTaskNum.TabIndex = 51;
            this.nudTaskNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblMaxTask
            // 
            this.lblMaxTask.AutoSize = true;
            this.lblMaxTask.Location = new System.Drawing.Point(32, 319);
            this.lblMaxTask.Name = "lblMaxTask";
            this.lblMaxTask.Size = new System.Drawing.Size(304, 15);
            this.lblMaxTask.TabIndex = 50;
            this.lblMaxTask.Text = "Maximum number of tasks downloading at smae time:";
            // 
            // picConcurrencyInvalid
            // 
            this.picConcurrencyInvalid.Location = new System.Drawing.Point(432, 315);
            this.picConcurrencyInvalid.Margin = new System.Windows.Forms.Padding(2);
            this.picConcurrencyInvalid.Name = "picConcurrencyInvalid";
            this.picConcurrencyInvalid.Size = new System.Drawing.Size(20, 20);
            this.picConcurrencyInvalid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picConcurrencyInvalid.TabIndex = 52;
            this.picConcurrencyInvalid.TabStop = false;
            // 
            // picSmallVideoWarning
            // 
            this.picSmallVideoWarning.Location = new System.Drawing.Point(392, 210);
            this.picSmallVideoWarning.Name = "picSmallVideoWarning";
            this.picSmallVideoWarning.Size = new System.Drawing.Size(28, 21);
            this.picSmallVideoWarning.TabIndex = 53;
            this.picSmallVideoWarning.TabStop = false;
            // 
            // OptDownloadPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picSmallVideoWarning);
            this.Controls.Add(this.picConcurrencyInvalid);
            this.Controls.Add(this.nudTaskNum);
            this.Controls.Add(this.lblMaxTask);
            this.Controls.Add(this.nudSizeFilter);
            this.Controls.Add(this.txtExcludeType);
            this.Controls.Add(this.chkExcludeType);
            this.Controls.Add(this.chkIngoreSmallVideo);
            this.Controls.Add(this.chkAutoDownload);
            this.Controls.Add(this.chkAdvDetector);
            this.Controls.Add(this.chkAutoDetect);
            this.Controls.Add(this.chkShowFindFileMsg);
            this.Controls.Add(this.btnOpenFolder);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtOutputFolder);
            this.Controls.Add(this.lblOutFolder);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Name = "OptDownloadPage";
            this.Size = new System.Drawing.Size(500, 372);
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTaskNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConcurrencyInvalid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSmallVideoWarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The controls below are created and positioned in InitializeComponent and repositioned at
        /// run time by UpdateLayout.
        /// </summary>
        private Label lblOutFolder;
        private RoundTextBox txtOutputFolder;
        private RoundImageButton btnOpenFolder;
        private RoundImageButton btnBrowse;
        private CustomCheckBox chkShowFindFileMsg;
        private CustomCheckBox chkAutoDetect;
        private CustomCheckBox chkAdvDetector;
        private CustomCheckBox chkAutoDownload;
        private CustomCheckBox chkIngoreSmallVideo;
        private CustomCheckBox chkExcludeType;
        private RoundTextBox txtExcludeType;
        private NumericUpDown nudSizeFilter;
        private NumericUpDown nudTaskNum;
        private Label lblMaxTask;
        /// <summary>
        /// Shown only while the trial limit locks the concurrency box; its tooltip carries the
        /// limit message.
        /// </summary>
        private PictureBox picConcurrencyInvalid;
        private ToolTip toolTip;
        /// <summary>
        /// Shares the Invalid image and sits after the size filter box; its tooltip is set in
        /// UpdateLanguage.
        /// </summary>
        private PictureBox picSmallVideoWarning;
    }
}
