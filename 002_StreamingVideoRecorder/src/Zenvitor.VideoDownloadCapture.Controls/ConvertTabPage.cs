using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.Media.FFMpeg;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// The Convert tab: a list of files converted one after the other into the chosen format, output in ConvertOutputDir.
    /// </summary>
    public class ConvertTabPage : MainTabPage
    {
        private class Profile
        {
            public string Id;
            public string Text;
            public string Ext;
            public string VideoCodec;
            public string AudioCodec;
        }

        private class ConvertItem
        {
            public string Source;
            public string Output;
            public Profile Profile;
            public DataGridViewProcessCell.CellStatus Status;
        }

        private static readonly Profile[] Profiles =
        {
            new Profile { Id = "MP4", Text = "MP4 (H.264, AAC)", Ext = "mp4", VideoCodec = "libx264", AudioCodec = "aac" },
            new Profile { Id = "AVI", Text = "AVI (MPEG-4, MP3)", Ext = "avi", VideoCodec = "mpeg4", AudioCodec = "mp3" },
            new Profile { Id = "MKV", Text = "MKV (H.264, AAC)", Ext = "mkv", VideoCodec = "libx264", AudioCodec = "aac" },
            new Profile { Id = "MOV", Text = "MOV (H.264, AAC)", Ext = "mov", VideoCodec = "libx264", AudioCodec = "aac" },
            new Profile { Id = "WMV", Text = "WMV (WMV8, WMA)", Ext = "wmv", VideoCodec = "wmv2", AudioCodec = "wmav2" },
            new Profile { Id = "WEBM", Text = "WEBM (VP8, Vorbis)", Ext = "webm", VideoCodec = "libvpx", AudioCodec = "libvorbis" },
            new Profile { Id = "MP3", Text = "MP3", Ext = "mp3", AudioCodec = "mp3" },
            new Profile { Id = "M4A", Text = "M4A (AAC)", Ext = "m4a", AudioCodec = "aac" },
            new Profile { Id = "WAV", Text = "WAV", Ext = "wav", AudioCodec = "pcm_s16le" },
            new Profile { Id = "FLAC", Text = "FLAC", Ext = "flac", AudioCodec = "flac" },
            new Profile { Id = "OGG", Text = "OGG (Vorbis)", Ext = "ogg", AudioCodec = "libvorbis" },
        };

        private Panel pnlTop;
        private Panel pnlBottom;
        private RoundButton btnAdd;
        private RoundButton btnRemove;
        private RoundButton btnClear;
        private Label lblFormat;
        private ComboBox cboProfile;
        private RoundButton btnStart;
        private RoundButton btnStop;
        private DataGridView dgvFiles;
        private DataGridViewTextBoxColumn colFile;
        private DataGridViewTextBoxColumn colDuration;
        private DataGridViewTextBoxColumn colSize;
        private DataGridViewTextBoxColumn colProfile;
        private DataGridViewProcessColumn colProcess;
        private DataGridViewTextBoxColumn colStatus;
        private Label lblOutput;
        private LinkLabel lnkOutputDir;
        private RoundButton btnPlay;
        private RoundButton btnOpenFolder;

        private VideoConvert videoConverter = new VideoConvert();
        private Thread convertThread;
        private volatile bool stopping = false;

        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(ConvertTabPage));

        public ConvertStatusBar Statusbar { get; set; }

        public ConvertTabPage()
        {
            InitializeComponent();

            foreach (var profile in Profiles)
            {
                cboProfile.Items.Add(profile.Text);
            }
            var current = Array.FindIndex(Profiles, p => p.Id == AppSettings.ConvertCurrentProfile);
            cboProfile.SelectedIndex = current >= 0 ? current : 0;
            cboProfile.SelectedIndexChanged += cboProfile_SelectedIndexChanged;

            OnLanguageChanged();
            LangHelper.LanguageChanged += OnLanguageChanged;
        }

        public override void OnFormShown()
        {
            base.OnFormShown();

            UpdateButtons();
        }

        public override void OnFormClosing()
        {
            base.OnFormClosing();

            LangHelper.LanguageChanged -= OnLanguageChanged;
            if (convertThread != null)
            {
                stopping = true;
                videoConverter.StopConvert();
            }
        }

        public void AddFiles(string[] paths)
        {
            if (paths == null)
            {
                return;
            }

            var profile = Profiles[Math.Max(0, cboProfile.SelectedIndex)];
            foreach (var path in paths)
            {
                if (!File.Exists(path) || dgvFiles.Rows.Cast<DataGridViewRow>().Any(r => ((ConvertItem)r.Tag).Source == path))
                {
                    continue;
                }

                var item = new ConvertItem { Source = path, Profile = profile, Status = DataGridViewProcessCell.CellStatus.Waiting };
                int index = dgvFiles.Rows.Add();
                var row = dgvFiles.Rows[index];
                row.Tag = item;
                row.Cells[colFile.Index].Value = Path.GetFileName(path);
                row.Cells[colFile.Index].ToolTipText = path;
                row.Cells[colSize.Index].Value = SizeHelper.SizeToFormatted(new FileInfo(path).Length);
                ShowItem(row);

                new Thread(() =>
                {
                    double duration = CommonClass.GetMediaDuration(path);
                    this.SafeBeginInvokeCallback(() =>
                    {
                        if (row.DataGridView != null)
                        {
                            row.Cells[colDuration.Index].Value = duration >= 0 ? TimeHelper.SecondToFormattedTime((long)duration) : "";
                        }
                    });
                }) { IsBackground = true }.Start();
            }

            UpdateButtons();
        }

        #region Conversion

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (convertThread != null)
            {
                return;
            }

            if (RegisterMgr.HasTrialLimited)
            {
                RegisterMgr.WarnTrial(FindForm());
            }

            foreach (DataGridViewRow row in dgvFiles.Rows)
            {
                var item = (ConvertItem)row.Tag;
                if (item.Status != DataGridViewProcessCell.CellStatus.Finished)
                {
                    item.Status = DataGridViewProcessCell.CellStatus.Waiting;
                    ShowItem(row);
                }
            }

            stopping = false;
            convertThread = new Thread(ConvertAll) { IsBackground = true };
            convertThread.Start();
            UpdateButtons();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            if (convertThread == null)
            {
                return;
            }

            if (AppSettings.ConvertConfirmOnStop && MessageBoxForm.Show(FindForm(), Lang.Get("convert_confirm_stop"), Lang.Get("confirm"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            stopping = true;
            videoConverter.StopConvert();
        }

        private void ConvertAll()
        {
            var finishedFiles = new List<string>();

            while (!stopping)
            {
                DataGridViewRow row = null;
                ConvertItem item = null;
                this.SafeInvokeCallback(() =>
                {
                    row = dgvFiles.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((ConvertItem)r.Tag).Status == DataGridViewProcessCell.CellStatus.Waiting);
                    if (row != null)
                    {
                        item = (ConvertItem)row.Tag;
                        item.Status = DataGridViewProcessCell.CellStatus.Processing;
                        ShowItem(row);
                    }
                });

                if (item == null)
                {
                    break;
                }

                bool ok = false;
                try
                {
                    ok = Convert(item, row);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in converting {0}: {1}.", item.Source, ex.Message);
                }

                if (ok)
                {
                    finishedFiles.Add(item.Output);
                }
                this.SafeInvokeCallback(() =>
                {
                    item.Status = ok ? DataGridViewProcessCell.CellStatus.Finished
                        : stopping ? DataGridViewProcessCell.CellStatus.Waiting : DataGridViewProcessCell.CellStatus.Error;
                    ShowItem(row);
                });
            }

            this.SafeInvokeCallback(() =>
            {
                convertThread = null;
                UpdateButtons();
                if (!stopping)
                {
                    OnConvertFinished(finishedFiles);
                }
            });
        }

        private bool Convert(ConvertItem item, DataGridViewRow row)
        {
            var profile = item.Profile;
            Directory.CreateDirectory(AppSettings.ConvertOutputDir);
            item.Output = Zenvitor.CommUtilities.Utils.GetNoDuplicateName(Path.Combine(AppSettings.ConvertOutputDir,
                FileDirectoryHelper.GetFileTitle(item.Source) + "." + profile.Ext));

            var task = new ConvertTask { in_file = item.Source, out_file = item.Output };
            if (CommonClass.CheckInputMedia(task) < 0)
            {
                log.ErrorFormat("CheckInputMedia failed: {0}.", item.Source);
                return false;
            }

            if (RegisterMgr.HasTrialLimited)
            {
                // the trial converts 30% of each file, up to 1 minute (trial_limitation_convert)
                task.out_duration = Math.Min(60, task.duration * 0.3);
            }
            task.out_fname = profile.Ext;
            task.out_acname = profile.AudioCodec;
            task.out_channel_layout = "stereo";
            task.out_abitrate = 192000;
            task.out_samplerate = 44100;
            if (AppSettings.ConvertUseProcessorsEnabled)
            {
                task.threads = Math.Max(1, (int)Math.Round(AppSettings.ConvertUseProcessors * Environment.ProcessorCount));
            }
            if (profile.VideoCodec != null)
            {
                task.out_vcname = profile.VideoCodec;
            }
            else
            {
                task.video_stream = -1;
            }

            bool finished = false;
            VideoProgressEventHandler handler = (data, e) =>
            {
                if (data.taskstate == Taskstate.Done)
                {
                    finished = true;
                }
                else if (data.taskstate == Taskstate.Processing && data.duration > 0)
                {
                    int percent = (int)(data.currentTime / data.duration * 100);
                    this.SafeBeginInvokeCallback(() =>
                    {
                        var cell = row.Cells[colProcess.Index] as DataGridViewProcessCell;
                        if (cell != null && item.Status == DataGridViewProcessCell.CellStatus.Processing)
                        {
                            cell.Percent = percent;
                        }
                    });
                }
            };

            videoConverter.ResourceCleanupRegister(task);
            videoConverter.VideoConvertProgressEvent += handler;
            try
            {
                videoConverter.VideoConvertInit(task);
            }
            finally
            {
                videoConverter.VideoConvertProgressEvent -= handler;
            }

            return finished && File.Exists(item.Output);
        }

        private void OnConvertFinished(List<string> files)
        {
            if (files.Count == 0)
            {
                return;
            }

            if (AppSettings.ConvertPromptOnComplete)
            {
                MessageBoxForm.Show(FindForm(), Lang.Get("completed"), Lang.Get("tab_convert"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (AppSettings.ConvertOpenOnComplete)
            {
                FileDirectoryHelper.OpenDirectory(AppSettings.ConvertOutputDir, files[files.Count - 1]);
            }
        }

        #endregion

        #region List

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.Multiselect = true;
                ofd.Filter = Lang.Get("supported_media") + "|*.mp4;*.m4v;*.mov;*.avi;*.mkv;*.wmv;*.flv;*.webm;*.mpg;*.mpeg;*.ts;*.3gp;*.mp3;*.m4a;*.aac;*.wav;*.wma;*.flac;*.ogg|All Files(*.*)|*.*";
                if (ofd.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    AddFiles(ofd.FileNames);
                }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            RemoveRows(dgvFiles.SelectedRows.Cast<DataGridViewRow>().ToList());
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            RemoveRows(dgvFiles.Rows.Cast<DataGridViewRow>().ToList());
        }

        private void RemoveRows(List<DataGridViewRow> rows)
        {
            rows.RemoveAll(r => ((ConvertItem)r.Tag).Status == DataGridViewProcessCell.CellStatus.Processing);
            if (rows.Count == 0)
            {
                return;
            }

            if (AppSettings.ConvertConfirmOnDelete && MessageBoxForm.Show(FindForm(), Lang.Get("download_confirm_delete"), Lang.Get("confirm"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            foreach (var row in rows)
            {
                dgvFiles.Rows.Remove(row);
            }
            UpdateButtons();
        }

        private void cboProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            var profile = Profiles[cboProfile.SelectedIndex];
            AppSettings.ConvertCurrentProfile = profile.Id;

            foreach (DataGridViewRow row in dgvFiles.Rows)
            {
                var item = (ConvertItem)row.Tag;
                if (item.Status == DataGridViewProcessCell.CellStatus.Waiting || item.Status == DataGridViewProcessCell.CellStatus.Error)
                {
                    item.Profile = profile;
                    item.Status = DataGridViewProcessCell.CellStatus.Waiting;
                    ShowItem(row);
                }
            }
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (dgvFiles.SelectedRows.Count > 0)
            {
                var item = (ConvertItem)dgvFiles.SelectedRows[0].Tag;
                PlayerHelper.PlayFile(item.Status == DataGridViewProcessCell.CellStatus.Finished ? item.Output : item.Source);
            }
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            var item = dgvFiles.SelectedRows.Count > 0 ? (ConvertItem)dgvFiles.SelectedRows[0].Tag : null;
            FileDirectoryHelper.OpenDirectory(AppSettings.ConvertOutputDir,
                item != null && item.Status == DataGridViewProcessCell.CellStatus.Finished ? item.Output : "");
        }

        private void ShowItem(DataGridViewRow row)
        {
            var item = (ConvertItem)row.Tag;
            row.Cells[colProfile.Index].Value = item.Profile.Text;
            ((DataGridViewProcessCell)row.Cells[colProcess.Index]).Status = item.Status;
            row.Cells[colStatus.Index].Value = GetStatusText(item.Status);
            UpdateStatusbar();
        }

        private string GetStatusText(DataGridViewProcessCell.CellStatus status)
        {
            switch (status)
            {
                case DataGridViewProcessCell.CellStatus.Processing:
                    return Lang.Get("converting");
                case DataGridViewProcessCell.CellStatus.Finished:
                    return Lang.Get("completed");
                case DataGridViewProcessCell.CellStatus.Error:
                    return Lang.Get("failed");
            }
            return Lang.Get("waiting");
        }

        private void UpdateStatusbar()
        {
            if (Statusbar != null)
            {
                var items = dgvFiles.Rows.Cast<DataGridViewRow>().Select(r => ((ConvertItem)r.Tag).Status).ToList();
                Statusbar.UpdateStatus(items.Count,
                    items.Count(s => s == DataGridViewProcessCell.CellStatus.Processing),
                    items.Count(s => s == DataGridViewProcessCell.CellStatus.Finished),
                    items.Count(s => s == DataGridViewProcessCell.CellStatus.Error));
            }
        }

        private void UpdateButtons()
        {
            bool running = convertThread != null;
            btnStart.Enabled = !running && dgvFiles.RowCount > 0;
            btnStop.Enabled = running;
            btnRemove.Enabled = btnClear.Enabled = btnPlay.Enabled = dgvFiles.RowCount > 0;
            lnkOutputDir.Text = AppSettings.ConvertOutputDir;
            UpdateStatusbar();
        }

        #endregion

        private void OnLanguageChanged()
        {
            btnAdd.TextStr = Lang.Get("add");
            btnRemove.TextStr = Lang.Get("remove");
            btnClear.TextStr = Lang.Get("clear_task");
            lblFormat.Text = Lang.Get("format");
            btnStart.TextStr = Lang.Get("start");
            btnStop.TextStr = Lang.Get("stop");
            colFile.HeaderText = Lang.Get("file");
            colDuration.HeaderText = Lang.Get("duration");
            colSize.HeaderText = Lang.Get("file_size");
            colProfile.HeaderText = Lang.Get("format");
            colProcess.HeaderText = Lang.Get("download_listheader_progress");
            colStatus.HeaderText = Lang.Get("download_listheader_status");
            lblOutput.Text = Lang.Get("output_folder");
            btnPlay.TextStr = Lang.Get("play");
            btnOpenFolder.TextStr = Lang.Get("open_folder");

            foreach (var button in new[] { btnAdd, btnRemove, btnClear, btnStart, btnStop, btnPlay, btnOpenFolder })
            {
                button.UpdateWidth();
            }
            foreach (DataGridViewRow row in dgvFiles.Rows)
            {
                row.Cells[colStatus.Index].Value = GetStatusText(((ConvertItem)row.Tag).Status);
            }
        }

        private void InitializeComponent()
        {
            int margin = DpiHelper.GetScaledValue(12, ScaleXY.X);
            Func<RoundButton> newButton = () => new RoundButton
            {
                AutoWidth = true,
                HPadding = DpiHelper.GetScaledValue(24, ScaleXY.X),
                Size = DpiHelper.GetScaledSize(110, 34),
                Margin = new Padding(margin / 2, margin, margin / 2, 0),
            };

            btnAdd = newButton();
            btnRemove = newButton();
            btnClear = newButton();
            btnStart = newButton();
            btnStop = newButton();
            btnPlay = newButton();
            btnOpenFolder = newButton();
            btnStart.ColorStyle = RoundButton.ButtonColorStyle.SolidBlue;
            lblFormat = new Label { AutoSize = true, Margin = new Padding(margin, margin + DpiHelper.GetScaledValue(8, ScaleXY.Y), 0, 0) };
            cboProfile = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = DpiHelper.GetScaledValue(180, ScaleXY.X), Margin = new Padding(margin / 2, margin + 4, margin, 0) };
            lblOutput = new Label { AutoSize = true, Margin = new Padding(margin, margin + DpiHelper.GetScaledValue(8, ScaleXY.Y), 0, 0) };
            lnkOutputDir = new LinkLabel { AutoSize = true, Margin = new Padding(0, margin + DpiHelper.GetScaledValue(8, ScaleXY.Y), margin, 0) };

            var flowTop = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            flowTop.Controls.AddRange(new Control[] { btnAdd, btnRemove, btnClear, lblFormat, cboProfile, btnStart, btnStop });
            pnlTop = new Panel { Dock = DockStyle.Top, Height = DpiHelper.GetScaledValue(60, ScaleXY.Y) };
            pnlTop.Controls.Add(flowTop);

            var flowBottom = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            flowBottom.Controls.AddRange(new Control[] { lblOutput, lnkOutputDir, btnOpenFolder, btnPlay });
            pnlBottom = new Panel { Dock = DockStyle.Bottom, Height = DpiHelper.GetScaledValue(60, ScaleXY.Y) };
            pnlBottom.Controls.Add(flowBottom);

            colFile = new DataGridViewTextBoxColumn { FillWeight = 34F };
            colDuration = new DataGridViewTextBoxColumn { FillWeight = 12F };
            colSize = new DataGridViewTextBoxColumn { FillWeight = 12F };
            colProfile = new DataGridViewTextBoxColumn { FillWeight = 16F };
            colProcess = new DataGridViewProcessColumn { FillWeight = 14F };
            colStatus = new DataGridViewTextBoxColumn { FillWeight = 12F };
            dgvFiles = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White,
                BorderStyle = BorderStyle.None,
                CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal,
                GridColor = Color.FromArgb(229, 229, 229),
                ColumnHeadersHeight = DpiHelper.GetScaledValue(36, ScaleXY.Y),
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing,
            };
            dgvFiles.RowTemplate.Height = DpiHelper.GetScaledValue(40, ScaleXY.Y);
            dgvFiles.Columns.AddRange(new DataGridViewColumn[] { colFile, colDuration, colSize, colProfile, colProcess, colStatus });
            dgvFiles.SelectionChanged += (s, e) => btnPlay.Enabled = dgvFiles.SelectedRows.Count > 0;
            dgvFiles.CellDoubleClick += (s, e) => btnPlay_Click(s, e);

            btnAdd.Click += btnAdd_Click;
            btnRemove.Click += btnRemove_Click;
            btnClear.Click += btnClear_Click;
            btnStart.Click += btnStart_Click;
            btnStop.Click += btnStop_Click;
            btnPlay.Click += btnPlay_Click;
            btnOpenFolder.Click += btnOpenFolder_Click;
            lnkOutputDir.LinkClicked += (s, e) => btnOpenFolder_Click(s, e);

            BackColor = Color.White;
            Controls.Add(dgvFiles);
            Controls.Add(pnlBottom);
            Controls.Add(pnlTop);
        }
    }
}
