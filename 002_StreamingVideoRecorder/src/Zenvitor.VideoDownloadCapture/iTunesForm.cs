/*
 * Lists local media files in a grid and, when Start is pressed, hands each selected file to
 * iTunes, converting files first unless their extension is .mp4 or .mp3. ShowForm keeps one open
 * instance through the static showingInstance and shows it modally. On load, a background thread
 * asks whether iTunes is available and enables the controls only if it is. Files are read for
 * media info off the UI thread, and their rows are added back on it through SafeInvokeCallback.
 * Each row's Tag holds its iTunesMediaInfo, and cell 4 is its progress cell. Transfer runs on the
 * UI thread, pumping messages while a VideoConvert task converts the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Zenvitor.CommUtilities;
using Zenvitor.iTunes;
using Zenvitor.Media.FFMpeg;
using Zenvitor.VideoDownloadCapture.Audio;
using Zenvitor.VideoDownloadCapture.Controls;

using log4net;

namespace Zenvitor.VideoDownloadCapture
{
	public class iTunesForm: PopupFrameForm
	{
		/// <summary>
		/// The open instance, if any. ShowForm and the constructor set it, and OnClosed clears it
		/// so the next ShowForm builds a new form.
		/// </summary>
		private static iTunesForm showingInstance;
		/// <summary>
		/// Stays null until the background query in GetiTunesInfo succeeds; while it is null,
		/// ShowiTunesInfo keeps the grid and every button but Close disabled.
		/// </summary>
		private iTunesInfo iTunesInfo;
		/// <summary>
		/// Created on the first conversion and reused for later ones; OnClosing stops it.
		/// </summary>
		private VideoConvert videoConverter;
		private ILog log = log4net.LogManager.GetLogger(typeof(iTunesForm));

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Label lblTotalDuration;
		private System.Windows.Forms.Label lblTracksCount;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox piciTunesLogo;
		private RoundButton btnAdd;
		private RoundButton btnRemove;
		private RoundButton btnClose;
		private RoundButton btnStart;
		private DataGridViewWithCustomSelect dgvTasks;
		private System.Windows.Forms.Panel pnlList;
		private DataGridViewCustomCheckColumn colSel;
		private System.Windows.Forms.DataGridViewTextBoxColumn colFile;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSize;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDuration;
		private DataGridViewProcessColumn colProcess;

		/// <summary>
		/// If a form is already open, it is restored, shown and brought forward, and filesToAdd is
		/// not used. Otherwise the new form's ShowDialog blocks until it closes.
		/// </summary>
		public static void ShowForm(Form owner, List<string> filesToAdd = null)
		{
			if (showingInstance != null)
			{
				if (showingInstance.WindowState == FormWindowState.Minimized)
					showingInstance.WindowState = FormWindowState.Normal;

				if (!showingInstance.Visible)
					showingInstance.Visible = true;

				showingInstance.BringToFront();
				return;
			}

			iTunesForm form = new iTunesForm();
			showingInstance = form;
			form.Owner = owner;
			form.PreAddFiles = filesToAdd;

			// A missing, hidden or minimized owner gets a form centered on the screen instead of
			// on the owner.
			if (form.Owner == null || !form.Owner.Visible || form.Owner.WindowState == FormWindowState.Minimized)
			{
				form.StartPosition = FormStartPosition.CenterScreen;
				form.ShowDialog();
			}
			else
			{
				form.StartPosition = FormStartPosition.CenterParent;
				form.ShowDialog(owner);
			}
		}

		/// <summary>
		/// Read once, in OnShown, by AddPreAddFiles.
		/// </summary>
		public List<string> PreAddFiles { get; set; }

		protected override System.Drawing.Brush WinTitleBrush { get { return Brushes.White; } }

		private iTunesForm()
		{
			this.InitializeComponent();
			iTunesForm.showingInstance = this;
			// The header height is scaled for DPI, and the top padding matches it so the
			// top-docked panels start below the drawn header.
			this.HeaderHeight = DpiHelper.GetScaledValue(42, ScaleXY.Y);
			this.Padding = new Padding(this.Padding.Left, this.HeaderHeight, this.Padding.Right, this.Padding.Bottom);

			this.LoadVisualStyles();
			// This calls ShowiTunesInfo while iTunesInfo is still null, so the version shows "NA"
			// and the controls stay disabled until GetiTunesInfo reports back.
			this.OnLanguageChanged();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.GetiTunesInfo();
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			this.AddPreAddFiles();
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			iTunesForm.showingInstance = null;
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);

			if (this.videoConverter != null)
				this.videoConverter.StopConvert();
		}

		protected override void DrawButtons(Graphics graphics)
		{
			// A pressed close button takes priority over hover, and hover over normal; the max and
			// min buttons follow the same order.
			Image img = MouseDownBtnClose ? ResMgr.Table.HeaderCloseBtnDown
				: MouseHoverBtnClose ? ResMgr.Table.HeaderCloseBtnHover
				: ResMgr.Table.AudioToolFormCloseBtnNormal;
			graphics.DrawImage(img, GetCloseButtonRect());

			if (MaximizeBox)
			{
				bool windowMaximized = WindowState == FormWindowState.Maximized;
				Image imgMax = windowMaximized ? ResMgr.Table.HeaderRestoreBtnNormal : ResMgr.Table.HeaderMaxBtnNormal;

				if (MouseDownBtnMax)
				{
					imgMax = windowMaximized ? ResMgr.Table.HeaderRestoreBtnDown : ResMgr.Table.HeaderMaxBtnDown;
				}
				else if (MouseHoverBtnMax)
				{
					imgMax = windowMaximized ? ResMgr.Table.HeaderRestoreBtnHover : ResMgr.Table.HeaderMaxBtnHover;
				}

				graphics.DrawImage(imgMax, GetMaxButtonRect());
			}

			if (MinimizeBox)
			{
				Image imgMin = MouseDownBtnMin ? ResMgr.Table.HeaderMinBtnDown
					: MouseHoverBtnMin ? ResMgr.Table.HeaderMinBtnHover : ResMgr.Table.HeaderMinBtnNormal;
				graphics.DrawImage(imgMin, GetMinButtonRect());
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// A null result means the dialog was cancelled or failed.
			string[] files = this.GetLocalFiles(Lang.Get("supported_media"));

			if (files == null || files.Length == 0)
				return;

			// Add stays disabled until the worker thread's rows are added on the UI thread, so a
			// second batch cannot overlap the first.
			this.btnAdd.Enabled = false;
			Thread task = new Thread(() =>
			{
				iTunesMediaInfo[] infos = iTunesMediaInfo.GetMediaInfos(files);
				this.SafeInvokeCallback(() =>
				{
					if (infos != null)
					{
						foreach (iTunesMediaInfo info in infos)
						{
							this.AddFile(info);
						}

						// Repaints from the first row, because each batch can add several rows.
						this.dgvTasks.RefreshFromIndex(0);
					}

					this.btnAdd.Enabled = true;
					this.ShowTransferTrackInfo();
				});
			});
			task.Start();
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			// Rows are removed from the end of the ordered list so each removal leaves the indexes
			// still to be removed unchanged. With indexes [1, 3], removing 1 first would move row
			// 3 to index 2.
			var rowIndexes = this.dgvTasks.GetSelectedRowsIndexOrdered();

			if (rowIndexes.Count == 0)
				return;

			for (int i = rowIndexes.Count - 1; i >= 0; i--)
			{
				this.dgvTasks.Rows.RemoveAt(rowIndexes[i]);
			}

			// Remove and Start are enabled only while rows remain.
			this.btnRemove.Enabled = this.btnStart.Enabled = this.dgvTasks.RowCount > 0;
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			// The trial warning is only shown; the transfer below still runs.
			if (RegisterMgr.HasTrialLimited)
			{
				RegisterMgr.WarnTrial(this.FindForm());
			}

			this.btnStart.Enabled = false;
			var rowIndexes = this.dgvTasks.GetSelectedRowsIndexOrdered();

			// Transfer blocks until each file is done, so the selected files are handled one after
			// another.
			for (int i = 0; i < rowIndexes.Count; i++)
			{
				if (rowIndexes[i] >= 0 && rowIndexes[i] < this.dgvTasks.RowCount)
				{
					DataGridViewRow row = this.dgvTasks.Rows[rowIndexes[i]];
					iTunesMediaInfo info = row.Tag as iTunesMediaInfo;

					if (info != null)
					{
						// A missing file is logged and skipped, and its progress cell is left as
						// it was.
						if (!File.Exists(info.FilePath))
						{
							this.log.ErrorFormat("File not exist for adding to iTunes, {0}.", info.FilePath);
							continue;
						}

						try
						{
							this.Transfer(info, row);
						}
						catch (Exception ex)
						{
							this.log.ErrorFormat("Error in transfer, {0}, {1}.", info.FilePath, ex.Message);
						}
					}
				}
			}

			// Start is enabled again only if rows are still selected.
			this.btnStart.Enabled = this.dgvTasks.SelectedRows.Count > 0;
		}

		private void btnClose_RegionClick(object sender, EventArgs e)
		{
			this.DoClose();
		}

		private void dgvTasks_SelectionChanged(object sender, EventArgs e)
		{
			this.btnStart.Enabled = this.dgvTasks.SelectedRows.Count > 0;
			this.ShowTransferTrackInfo();
		}

		/// <summary>
		/// Uses the same path as the Add button, but on a Task. A null or empty media-info result
		/// is logged, and Add is re-enabled without adding rows.
		/// </summary>
		private void AddPreAddFiles()
		{
			if (this.PreAddFiles == null || this.PreAddFiles.Count == 0)
				return;

			this.btnAdd.Enabled = false;

			Task.Factory.StartNew(() =>
			{
				var infos = iTunesMediaInfo.GetMediaInfos(this.PreAddFiles.ToArray());

				if (infos == null || infos.Length == 0)
				{
					this.log.Error("Failed to get media info.");
					this.SafeInvokeCallback(() =>
					{
						this.btnAdd.Enabled = true;
					});
					return;
				}

				this.SafeInvokeCallback(() =>
				{
					foreach (var info in infos)
					{
						this.AddFile(info);
					}

					this.btnAdd.Enabled = true;
					this.ShowTransferTrackInfo();
				});
			});
		}

		/// <summary>
		/// Marks the row as processing and adds .mp4 or .mp3 files to iTunes as they are. Other
		/// files are converted into AppSettings.ConvertOutputDir under the source's file title, as
		/// .mp4 if they hold video or .mp3 if they hold only audio, and the converted file is then
		/// added.
		/// </summary>
		private void Transfer(iTunesMediaInfo info, DataGridViewRow row)
		{
			if (info == null || row == null)
				return;

			this.UpdateProcess(row.Cells[4], DataGridViewProcessCell.CellStatus.Processing);

			// convert video file if need
			if (this.NeedConverting(info))
			{
				this.log.InfoFormat("Convert file first, {0}.", info.FilePath);

				bool hasVideo = false, hasAudio = false;

				if (!VideoFileHelper.CheckFileContainVideoAudio(info.FilePath, out hasVideo, out hasAudio))
				{
					this.log.Error("Check file failed: " + info.FilePath);
					// Check failures are shown in the row but raise no message box (notify is
					// false).
					this.OnTransferFinished(info, row, true, false);
					return;
				}

				if (!hasVideo && !hasAudio)
				{
					this.log.Warn("File not contain video or audio, will not be transfered: " + info.FilePath);
					this.OnTransferFinished(info, row, true, false);
					return;
				}

				string outputFile = hasVideo
					? Path.Combine(AppSettings.ConvertOutputDir, FileDirectoryHelper.GetFileTitle(info.FilePath) + ".mp4")
					: Path.Combine(AppSettings.ConvertOutputDir, FileDirectoryHelper.GetFileTitle(info.FilePath) + ".mp3");

				// Shared between the progress handler and the wait loop below. The loop runs until
				// the handler sees Done, Error or Stop, and finished is true only for Done.
				bool converting = true;
				bool finished = false;

				if (this.videoConverter == null)
				{
					this.videoConverter = new VideoConvert();
				}

				ConvertTask convertTask = new ConvertTask()
				{
					in_file = info.FilePath,
					out_file = outputFile
				};

				// A negative result counts as failure and is reported with a message box.
				if (CommonClass.CheckInputMedia(convertTask, true) < 0)
				{
					this.log.ErrorFormat("CheckInputMedia failed: {0}.", info.FilePath);
					this.OnTransferFinished(info, row, true, true);
					return;
				}

				// Video goes to MP4 with libx264 and AAC; audio-only goes to MP3 with video_stream
				// -1. Both use stereo at 192000 bit/s and 44100 Hz.
				if (hasVideo)
				{
					convertTask.out_fname = "mp4";
					convertTask.out_vcname = "libx264";
					convertTask.out_acname = "aac";
					convertTask.out_channel_layout = "stereo";
					convertTask.out_abitrate = 192000;
					convertTask.out_samplerate = 44100;
				}
				else
				{
					convertTask.video_stream = -1;
					convertTask.out_fname = "mp3";
					convertTask.out_acname = "mp3";
					convertTask.out_channel_layout = "stereo";
					convertTask.out_abitrate = 192000;
					convertTask.out_samplerate = 44100;
				}

				this.videoConverter.ResourceCleanupRegister(convertTask);

				long lastElapsedTime = 0;
				VideoProgressEventHandler convertHandler = (data, e) =>
				{
					if (data.taskstate == Taskstate.Done)
					{
						this.log.InfoFormat("Convert completed, {0}.", info.FilePath);
						converting = false;
						finished = true;
					}
					else if (data.taskstate == Taskstate.Error)
					{
						this.log.ErrorFormat("Convert error, {0}.", info.FilePath);
						converting = false;
						finished = false;
						// Error is reported here, and since finished stays false nothing runs
						// after the loop. Stop reports nothing, so the cell keeps its Processing
						// status.
						this.OnTransferFinished(info, row, true, true);
					}
					else if (data.taskstate == Taskstate.Stop)
					{
						this.log.ErrorFormat("Convert stop, {0}.", info.FilePath);
						converting = false;
						finished = false;
					}
					else if (data.taskstate == Taskstate.Processing)
					{
						// ignore time frequently NOT over 500 milliseconds,
						// because flood of calling update percentage...
						if (lastElapsedTime == 0 || data.elapsed_time - lastElapsedTime >= 500)
						{
							lastElapsedTime = data.elapsed_time;
							int percent = (int)(data.currentTime / data.duration * 100);
							this.SafeInvokeCallback(() =>
							{
								this.UpdateProcess(row.Cells[4], DataGridViewProcessCell.CellStatus.Processing, percent);
							});
						}
					}
				};

				// Subscribed before the conversion starts, so no early event is missed.
				this.videoConverter.VideoConvertProgressEvent += convertHandler;

				try
				{
					// The conversion runs on a pool task with convertTask passed as its state, and
					// the UI thread waits below.
					Task.Factory.StartNew((ct) =>
					{
						this.videoConverter.VideoConvertInit(ct as ConvertTask);
					}, convertTask);

					// Sleep plus DoEvents keeps the form responsive and lets the progress updates
					// posted through SafeInvokeCallback run. Clicks on other enabled buttons are
					// handled inside this loop as well.
					while (converting)
					{
						System.Threading.Thread.Sleep(50);
						System.Windows.Forms.Application.DoEvents();
					}
				}
				finally
				{
					// Unsubscribes even if an exception is thrown, so the reused converter never
					// calls this handler for a later task.
					this.videoConverter.VideoConvertProgressEvent -= convertHandler;
				}

				if (finished)
				{
					// transfer converted file
					bool added = iTunes.AddFile(outputFile);

					if (!added)
					{
						this.log.ErrorFormat("Failed to add file to iTunes: {0}.", outputFile);
					}

					// A failed add marks the row as Error and shows the failure message.
					this.OnTransferFinished(info, row, !added, true);
				}
			}
			else
			{
				// transfer original file
				this.OnTransferFinished(info, row, !iTunes.AddFile(info.FilePath), true);
			}
		}

		/// <summary>
		/// Case-insensitive check: only .mp4 and .mp3 skip conversion. Any other extension, no
		/// extension, or an exception (logged) returns true.
		/// </summary>
		private bool NeedConverting(iTunesMediaInfo info)
		{
			try
			{
				var ext = Path.GetExtension(info.FilePath).ToLower();

				if (ext == ".mp4" || ext == ".mp3")
				{
					return false;
				}
			}
			catch (Exception ex)
			{
				this.log.WarnFormat("Error checking need converting: {0}, {1}.", ex.Message, info.FilePath);
			}

			return true;
		}

		/// <summary>
		/// Updates the row's progress cell on the UI thread to Error or Finished. For errors, it
		/// logs the file and shows a message box only when notify is true.
		/// </summary>
		private void OnTransferFinished(iTunesMediaInfo info, DataGridViewRow row, bool errored, bool notify)
		{
			MethodInvoker showResult = () =>
			{
				if (row != null)
				{
					this.UpdateProcess(row.Cells[4],
						errored ? DataGridViewProcessCell.CellStatus.Error : DataGridViewProcessCell.CellStatus.Finished);
				}

				if (errored && info != null)
				{
					this.log.ErrorFormat("Failed to add file to iTunes, {0}.", info.FilePath);

					if (notify)
						MessageBoxForm.Show(this, Lang.Get("transfer_failed") + ":\n" + info.FilePath,
							Lang.Get("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			};
			this.SafeInvokeCallback(showResult);
		}

		/// <summary>
		/// If iTunes is not available or GetInfo returns null, iTunesInfo stays null. BeginInvoke
		/// posts the result to the UI thread without making the worker wait, and then the warning
		/// is shown.
		/// </summary>
		private void GetiTunesInfo()
		{
			this.iTunesInfo = null;
			Thread task = new Thread(() =>
			{
				if (iTunes.IsAvailable())
				{
					this.iTunesInfo = iTunes.GetInfo();
					if (this.iTunesInfo == null)
					{
						this.log.ErrorFormat("Failed to get iTunes info.");
					}
				}

				this.SafeBeginInvokeCallback(() =>
				{
					this.ShowiTunesInfo();
					this.BringToFront();
					if (this.iTunesInfo == null)
					{
						MessageBoxForm.Show(this, Lang.Get("iTunes_not_available"),
							Lang.Get("iTunes_title"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				});
			});
			task.Start();
		}

		/// <summary>
		/// When iTunes is present, only the grid and Add are enabled here; Remove and Start follow
		/// later row and selection changes.
		/// </summary>
		private void ShowiTunesInfo()
		{
			if (this.iTunesInfo == null)
			{
				this.lblVersion.Text = Lang.Get("iTunes_version") + ": NA";
				this.dgvTasks.Enabled = this.btnAdd.Enabled = this.btnRemove.Enabled = this.btnStart.Enabled = false;
			}
			else
			{
				this.lblVersion.Text = string.Format("{0}: {1}", Lang.Get("iTunes_version"), this.iTunesInfo.Version);
				this.dgvTasks.Enabled = this.btnAdd.Enabled = true;
			}

			this.UpdateLayout();
		}

		/// <summary>
		/// Sums over the selected rows that carry media info. Two rows with Duration 125 and 60
		/// give a count of 2 and 185 passed to SecondToFormattedTime.
		/// </summary>
		private void ShowTransferTrackInfo()
		{
			int count = 0;
			long duration = 0;

			foreach (DataGridViewRow row in this.dgvTasks.SelectedRows)
			{
				iTunesMediaInfo info = row.Tag as iTunesMediaInfo;

				if (info != null)
				{
					count++;
					duration += info.Duration;
				}
			}

			this.lblTracksCount.Text = string.Format("{0}: {1}", Lang.Get("iTunes_tracks_count"), count);
			this.lblTotalDuration.Text = string.Format("{0}: {1}", Lang.Get("iTunes_tracks_duration"),
				TimeHelper.SecondToFormattedTime(duration));
		}

		/// <summary>
		/// Reads media info synchronously on the caller's thread, then uses the overload below; an
		/// empty path or missing info returns false.
		/// </summary>
		private bool AddFile(string file)
		{
			if (string.IsNullOrEmpty(file))
				return false;

			iTunesMediaInfo info = iTunesMediaInfo.GetMediaInfo(file);

			if (info != null)
			{
				return this.AddFile(info);
			}
			else
			{
				this.log.ErrorFormat("Failed to get media info for file, {0}.", file);
				return false;
			}
		}

		/// <summary>
		/// A path already in the grid, by exact string compare, is not added again and returns
		/// false. A new row is selected, so it counts toward Start and the totals.
		/// </summary>
		private bool AddFile(iTunesMediaInfo info)
		{
			if (info == null)
				return false;

			foreach (DataGridViewRow row in this.dgvTasks.Rows)
			{
				iTunesMediaInfo existing = row.Tag as iTunesMediaInfo;

				if (existing != null && existing.FilePath == info.FilePath)
				{
					return false;
				}
			}

			string dir, fname;
			FileDirectoryHelper.GetFileDirAndName(info.FilePath, out dir, out fname);

			int rowIndex = this.dgvTasks.Rows.Add();
			DataGridViewRow addedRow = this.dgvTasks.Rows[rowIndex];
			// Cell 0 is the check column and cell 4 the progress cell; their order comes from
			// InitializeComponent.
			addedRow.Cells[1].Value = fname;
			addedRow.Cells[1].ToolTipText = info.FilePath;
			addedRow.Cells[2].Value = info.SizeString;
			addedRow.Cells[3].Value = info.DurationString;
			addedRow.Tag = info;
			addedRow.Height = DpiHelper.GetScaledValue(46, ScaleXY.Y);
			addedRow.Selected = true;
			this.dgvTasks.RefreshFromIndex(rowIndex);
			this.btnRemove.Enabled = true;

			return true;
		}

		/// <summary>
		/// Cells that are not progress cells are ignored; the default percent of -1 keeps the
		/// previous percent.
		/// </summary>
		private void UpdateProcess(DataGridViewCell cell, DataGridViewProcessCell.CellStatus status, int percent = -1)
		{
			DataGridViewProcessCell processCell = cell as DataGridViewProcessCell;

			if (processCell != null)
			{
				processCell.Status = status;

				if (percent >= 0)
				{
					processCell.Percent = percent;
				}
			}
		}

		/// <summary>
		/// Multi-select dialog; cancelling or an exception returns null.
		/// </summary>
		public string[] GetLocalFiles(string formatDescription = "")
		{
			try
			{
				OpenFileDialog fileDialog = new OpenFileDialog();
				fileDialog.Filter = this.GetAllMediaFilter(formatDescription);
				fileDialog.Multiselect = true;

				if (fileDialog.ShowDialog() == DialogResult.OK)
				{
					return fileDialog.FileNames;
				}
			}
			catch (Exception ex)
			{
				this.log.Error("Error get files: " + ex.Message);
			}

			return null;
		}

		/// <summary>
		/// An empty description falls back to the localized "supported_media" text. The media
		/// patterns form one filter entry, with "All Files" as a second.
		/// </summary>
		private string GetAllMediaFilter(string formatDescription)
		{
			if (string.IsNullOrEmpty(formatDescription))
			{
				formatDescription = Lang.Get("supported_media");
			}

			return formatDescription + "|" +
				@"*.mp4;*.m4b;*.m4v;*.mp4v;*.3gp;*.3g2;*.mov;*.qt;*.ogm;*.ogg;*.flv;*.f4v;*.avi;*.mp3;*.wma;*.wav;*.aac;*.m4a;*.m4p;*.flac;*.ape;" +
				@"*.weba;*.mpeg;*.mpg;*.dat;*.wmv;*.asf;*.vob;*.psp;*.vcd;*.mkv;*.swf;*.rmvb;*.dpg;*.ts;*.webm;*.ogv;*.dv;" +
				@"|" + "All Files(*.*)|*.*;";
		}

		private void LoadVisualStyles()
		{
			this.lblTitle.Font = Fonts.Font16Bold;
			this.lblVersion.Font = this.lblTracksCount.Font = this.lblTotalDuration.Font = Fonts.Font12Bold;
			this.piciTunesLogo.Image = ResMgr.Table.AudioiTunesLogo;
		}

		/// <summary>
		/// Add and Remove are laid out from the left margin and Close and Start from the right
		/// edge, with scaled spacing between them. Unscaled, with Add at width 124, Remove's left
		/// is 40 + 124 + 12 = 176.
		/// </summary>
		private void UpdateLayout()
		{
			this.SuspendLayout();

			this.dgvTasks.ColumnHeadersHeight = DpiHelper.GetScaledValue(36, ScaleXY.Y);
			this.colSel.Width = DpiHelper.GetScaledValue(32, ScaleXY.X);

			int margin = DpiHelper.GetScaledValue(40, ScaleXY.X);
			int spacing = DpiHelper.GetScaledValue(12, ScaleXY.X);
			this.btnAdd.UpdateWidth();
			this.btnAdd.Left = margin;
			this.btnRemove.UpdateWidth();
			this.btnRemove.Left = this.btnAdd.Right + spacing;
			this.btnClose.UpdateWidth();
			this.btnClose.Left = this.ClientRectangle.Right - margin - this.btnClose.Width;
			this.btnStart.UpdateWidth();
			this.btnStart.Left = this.btnClose.Left - spacing - this.btnStart.Width;

			// Vertically centers the title on the logo.
			this.lblTitle.Top = this.piciTunesLogo.Top + (this.piciTunesLogo.Height - this.lblTitle.PreferredHeight) / 2;
			this.lblVersion.Size = DpiHelper.GetScaledSize(172, 24);
			this.lblTracksCount.Size = DpiHelper.GetScaledSize(152, 24);
			this.lblTotalDuration.Size = DpiHelper.GetScaledSize(172, 24);

			this.ResumeLayout();
		}

		/// <summary>
		/// Re-applies every localized text, then rebuilds the labels that hold counts and version.
		/// </summary>
		private void OnLanguageChanged()
		{
			this.Text = this.lblTitle.Text = Lang.Get("iTunes_title");
			this.colFile.HeaderText = Lang.Get("file");
			this.colSize.HeaderText = Lang.Get("file_size");
			this.colDuration.HeaderText = Lang.Get("duration");
			this.colProcess.HeaderText = Lang.Get("download_listheader_progress");
			this.btnAdd.TextStr = Lang.Get("add");
			this.btnRemove.TextStr = Lang.Get("remove");
			this.btnStart.TextStr = Lang.Get("start");
			this.btnClose.TextStr = Lang.Get("close");

			this.ShowTransferTrackInfo();
			this.ShowiTunesInfo();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The column order here fixes the cell indexes 0 to 4 used elsewhere. The grid, Add,
		/// Remove and Start start disabled until ShowiTunesInfo enables them.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.lblTotalDuration = new System.Windows.Forms.Label();
			this.lblTracksCount = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.piciTunesLogo = new System.Windows.Forms.PictureBox();
			this.dgvTasks = new DataGridViewWithCustomSelect();
			this.colSel = new DataGridViewCustomCheckColumn();
			this.colFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colProcess = new DataGridViewProcessColumn();
			this.btnAdd = new RoundButton();
			this.btnRemove = new RoundButton();
			this.btnClose = new RoundButton();
			this.btnStart = new RoundButton();
			this.pnlList = new System.Windows.Forms.Panel();
			this.pnlTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.piciTunesLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).BeginInit();
			this.pnlList.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.lblTotalDuration);
			this.pnlTop.Controls.Add(this.lblTracksCount);
			this.pnlTop.Controls.Add(this.lblVersion);
			this.pnlTop.Controls.Add(this.lblTitle);
			this.pnlTop.Controls.Add(this.piciTunesLogo);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 42);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(1020, 56);
			this.pnlTop.TabIndex = 0;
			// 
			// lblTotalDuration
			// 
			this.lblTotalDuration.AutoEllipsis = true;
			this.lblTotalDuration.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.lblTotalDuration.Location = new System.Drawing.Point(841, 16);
			this.lblTotalDuration.Name = "lblTotalDuration";
			this.lblTotalDuration.Size = new System.Drawing.Size(170, 24);
			this.lblTotalDuration.TabIndex = 4;
			this.lblTotalDuration.Text = "Total duration:";
			this.lblTotalDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTracksCount
			// 
			this.lblTracksCount.AutoEllipsis = true;
			this.lblTracksCount.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.lblTracksCount.Location = new System.Drawing.Point(677, 16);
			this.lblTracksCount.Name = "lblTracksCount";
			this.lblTracksCount.Size = new System.Drawing.Size(156, 24);
			this.lblTracksCount.TabIndex = 3;
			this.lblTracksCount.Text = "Tracks count:";
			this.lblTracksCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVersion
			// 
			this.lblVersion.AutoEllipsis = true;
			this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.lblVersion.Location = new System.Drawing.Point(459, 16);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(172, 24);
			this.lblVersion.TabIndex = 2;
			this.lblVersion.Text = "iTunes version:";
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.lblTitle.Location = new System.Drawing.Point(70, 21);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(144, 15);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "Transfer music to iTunes";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// piciTunesLogo
			// 
			this.piciTunesLogo.Location = new System.Drawing.Point(32, 12);
			this.piciTunesLogo.Name = "piciTunesLogo";
			this.piciTunesLogo.Size = new System.Drawing.Size(32, 32);
			this.piciTunesLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.piciTunesLogo.TabIndex = 0;
			this.piciTunesLogo.TabStop = false;
			// 
			// dgvTasks
			// 
			this.dgvTasks.AllowUserToAddRows = false;
			this.dgvTasks.AllowUserToDeleteRows = false;
			this.dgvTasks.AllowUserToResizeRows = false;
			this.dgvTasks.BackgroundColor = System.Drawing.Color.White;
			this.dgvTasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvTasks.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dgvTasks.CheckColumnIndex = 0;
			this.dgvTasks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			headerStyle.BackColor = System.Drawing.SystemColors.Control;
			headerStyle.Font = new System.Drawing.Font("Arial", 9F);
			headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvTasks.ColumnHeadersDefaultCellStyle = headerStyle;
			this.dgvTasks.ColumnHeadersHeight = 36;
			this.dgvTasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvTasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.colSel,
				this.colFile,
				this.colSize,
				this.colDuration,
				this.colProcess});
			this.dgvTasks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvTasks.Enabled = false;
			this.dgvTasks.EnableHeadersVisualStyles = false;
			this.dgvTasks.Location = new System.Drawing.Point(0, 0);
			this.dgvTasks.Name = "dgvTasks";
			this.dgvTasks.ReadOnly = true;
			this.dgvTasks.RowHeadersVisible = false;
			this.dgvTasks.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dgvTasks.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.dgvTasks.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(221, 244, 255);
			this.dgvTasks.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvTasks.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvTasks.RowTemplate.Height = 23;
			this.dgvTasks.RowTemplate.ReadOnly = true;
			this.dgvTasks.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvTasks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvTasks.Size = new System.Drawing.Size(1020, 454);
			this.dgvTasks.StandardTab = true;
			this.dgvTasks.TabIndex = 1;
			this.dgvTasks.SelectionChanged += new System.EventHandler(this.dgvTasks_SelectionChanged);
			// 
			// colSel
			// 
			this.colSel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colSel.FillWeight = 6F;
			this.colSel.HeaderText = "";
			this.colSel.Name = "colSel";
			this.colSel.ReadOnly = true;
			this.colSel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colSel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colSel.Width = 32;
			// 
			// colFile
			// 
			this.colFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colFile.FillWeight = 46F;
			this.colFile.HeaderText = "File";
			this.colFile.Name = "colFile";
			this.colFile.ReadOnly = true;
			this.colFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colSize
			// 
			this.colSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colSize.FillWeight = 16F;
			this.colSize.HeaderText = "Size";
			this.colSize.Name = "colSize";
			this.colSize.ReadOnly = true;
			this.colSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colDuration
			// 
			this.colDuration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colDuration.FillWeight = 16F;
			this.colDuration.HeaderText = "Duration";
			this.colDuration.Name = "colDuration";
			this.colDuration.ReadOnly = true;
			this.colDuration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colProcess
			// 
			this.colProcess.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colProcess.FillWeight = 16F;
			this.colProcess.HeaderText = "Process";
			this.colProcess.Name = "colProcess";
			this.colProcess.ReadOnly = true;
			this.colProcess.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.AutoWidth = false;
			this.btnAdd.BackColor = System.Drawing.Color.Transparent;
			this.btnAdd.DownImage = null;
			this.btnAdd.Enabled = false;
			this.btnAdd.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
			this.btnAdd.HoverImage = null;
			this.btnAdd.HPadding = 32;
			this.btnAdd.ImageSize = new System.Drawing.Size(0, 0);
			this.btnAdd.Location = new System.Drawing.Point(14, 570);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.NormalImage = null;
			this.btnAdd.Size = new System.Drawing.Size(124, 34);
			this.btnAdd.TabIndex = 2;
			this.btnAdd.TextStr = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRemove.AutoWidth = false;
			this.btnRemove.BackColor = System.Drawing.Color.Transparent;
			this.btnRemove.DownImage = null;
			this.btnRemove.Enabled = false;
			this.btnRemove.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
			this.btnRemove.HoverImage = null;
			this.btnRemove.HPadding = 32;
			this.btnRemove.ImageSize = new System.Drawing.Size(0, 0);
			this.btnRemove.Location = new System.Drawing.Point(152, 570);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.NormalImage = null;
			this.btnRemove.Size = new System.Drawing.Size(124, 34);
			this.btnRemove.TabIndex = 3;
			this.btnRemove.TextStr = "Remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.AutoWidth = false;
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.ColorStyle = RoundButton.ButtonColorStyle.HollowedCancel;
			this.btnClose.DownImage = null;
			this.btnClose.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
			this.btnClose.HoverImage = null;
			this.btnClose.HPadding = 32;
			this.btnClose.ImageSize = new System.Drawing.Size(0, 0);
			this.btnClose.Location = new System.Drawing.Point(882, 570);
			this.btnClose.Name = "btnClose";
			this.btnClose.NormalImage = null;
			this.btnClose.Size = new System.Drawing.Size(124, 34);
			this.btnClose.TabIndex = 5;
			this.btnClose.TextStr = "Close";
			this.btnClose.RegionClick += new System.EventHandler(this.btnClose_RegionClick);
			// 
			// btnStart
			// 
			this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnStart.AutoWidth = false;
			this.btnStart.BackColor = System.Drawing.Color.Transparent;
			this.btnStart.ColorStyle = RoundButton.ButtonColorStyle.SolidBlue;
			this.btnStart.DownImage = null;
			this.btnStart.Enabled = false;
			this.btnStart.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
			this.btnStart.HoverImage = null;
			this.btnStart.HPadding = 32;
			this.btnStart.ImageSize = new System.Drawing.Size(0, 0);
			this.btnStart.Location = new System.Drawing.Point(744, 570);
			this.btnStart.Name = "btnStart";
			this.btnStart.NormalImage = null;
			this.btnStart.Size = new System.Drawing.Size(124, 34);
			this.btnStart.TabIndex = 4;
			this.btnStart.TextStr = "Start";
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// pnlList
			// 
			this.pnlList.Controls.Add(this.dgvTasks);
			this.pnlList.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlList.Location = new System.Drawing.Point(0, 98);
			this.pnlList.Name = "pnlList";
			this.pnlList.Size = new System.Drawing.Size(1020, 454);
			this.pnlList.TabIndex = 6;
			// 
			// iTunesForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
			this.ClientSize = new System.Drawing.Size(1020, 620);
			this.Controls.Add(this.pnlList);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.pnlTop);
			this.HeaderColor = System.Drawing.Color.FromArgb(99, 168, 235);
			this.HeaderHeight = 42;
			this.Name = "iTunesForm";
			this.Padding = new System.Windows.Forms.Padding(0, 42, 0, 0);
			this.ShowHeader = true;
			this.ShowTitle = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "iTunesForm";
			this.TitleAlign = FrameForm.TextAlign.Center;
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.piciTunesLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).EndInit();
			this.pnlList.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
