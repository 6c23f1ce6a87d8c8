namespace Zenvitor.VideoDownloadCapture.Controls
{
	partial class DownloadTabPage
	{
		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlTop = new Zenvitor.VideoDownloadCapture.Controls.PanelEx();
			this.btnPasteDownload = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
			this.btnBatch = new Zenvitor.VideoDownloadCapture.Controls.ImageButton();
			this.btnDownType = new Zenvitor.VideoDownloadCapture.Controls.ImageDropDownButton();
			this.btnStart = new Zenvitor.VideoDownloadCapture.Controls.ImageButton();
			this.btnStop = new Zenvitor.VideoDownloadCapture.Controls.ImageButton();
			this.btnDelSel = new Zenvitor.VideoDownloadCapture.Controls.ImageButton();
			this.btnOpenFolder = new Zenvitor.VideoDownloadCapture.Controls.ImageButton();
			this.pnlLeft = new System.Windows.Forms.Panel();
			this.tabDownloading = new Zenvitor.VideoDownloadCapture.Controls.DownloadTabHeader();
			this.tabCompleted = new Zenvitor.VideoDownloadCapture.Controls.DownloadTabHeader();
			this.tabTrash = new Zenvitor.VideoDownloadCapture.Controls.DownloadTabHeader();
			this.pnlRight = new System.Windows.Forms.Panel();
			this.dgvDownloading = new Zenvitor.VideoDownloadCapture.Controls.DataGridViewWithCustomSelect();
			this.colDownloadSel = new Zenvitor.VideoDownloadCapture.Controls.DataGridViewCustomCheckColumn();
			this.colDownloadStatus = new Zenvitor.VideoDownloadCapture.Controls.DataGridViewDownloadStatusColumn();
			this.colDownloadFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDownloadProgress = new Zenvitor.VideoDownloadCapture.Controls.DataGridViewDownloadProgressColumn();
			this.colDownloadSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDownloadSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDownloadSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvCompleted = new Zenvitor.VideoDownloadCapture.Controls.DataGridViewWithCustomSelect();
			this.colCompletedSel = new Zenvitor.VideoDownloadCapture.Controls.DataGridViewCustomCheckColumn();
			this.colCompletedFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCompletedSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCompletedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCompletedDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCompletedSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvTrash = new Zenvitor.VideoDownloadCapture.Controls.DataGridViewWithCustomSelect();
			this.colTrashSel = new Zenvitor.VideoDownloadCapture.Controls.DataGridViewCustomCheckColumn();
			this.colTrashFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTrashSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTrashDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTrashSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.downloadingListMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiDlingStart = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiDlingStop = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiDlingOpenFolder = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiDlingPlay = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiDlingRename = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiDlingRemoveSel = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiDlingClear = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiDlingShowLog = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.completedListMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiCmptedPlay = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiCmptedOpenFolder = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiCmptedRename = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiCmptedRemoveSel = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiCmptedClear = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiCmptedLog = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiCmptedAddTo = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiCmptedConvert = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiCmptedMobile = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiCmptediTunes = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.trashListMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiTrashRestore = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiTrashRestart = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiTrashRemoveSel = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiTrashClear = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.downTypeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiDownTypeVideo = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiDownTypeAudio = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.downloadingDropDownMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiDlingSelAll = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiDlingDeselAll = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiDlingSelFailed = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiDlingSelPaused = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.tsmiDlingSel = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
			this.pnlTop.SuspendLayout();
			this.pnlLeft.SuspendLayout();
			this.pnlRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDownloading)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvCompleted)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvTrash)).BeginInit();
			this.downloadingListMenu.SuspendLayout();
			this.completedListMenu.SuspendLayout();
			this.trashListMenu.SuspendLayout();
			this.downTypeMenu.SuspendLayout();
			this.downloadingDropDownMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.BackColor = System.Drawing.Color.White;
			this.pnlTop.Controls.Add(this.btnPasteDownload);
			this.pnlTop.Controls.Add(this.btnBatch);
			this.pnlTop.Controls.Add(this.btnDownType);
			this.pnlTop.Controls.Add(this.btnStart);
			this.pnlTop.Controls.Add(this.btnStop);
			this.pnlTop.Controls.Add(this.btnDelSel);
			this.pnlTop.Controls.Add(this.btnOpenFolder);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(1000, 80);
			this.pnlTop.TabIndex = 0;
			this.pnlTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTop_Paint);
			// 
			// btnPasteDownload
			// 
			this.btnPasteDownload.AutoWidth = true;
			this.btnPasteDownload.BackColor = System.Drawing.Color.Transparent;
			this.btnPasteDownload.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidBlue;
			this.btnPasteDownload.Location = new System.Drawing.Point(24, 20);
			this.btnPasteDownload.Name = "btnPasteDownload";
			this.btnPasteDownload.Size = new System.Drawing.Size(300, 40);
			this.btnPasteDownload.TabIndex = 0;
			this.btnPasteDownload.TextStr = "Paste URL";
			this.btnPasteDownload.RegionClick += new System.EventHandler(this.btnPasteDownload_RegionClick);
			// 
			// btnBatch
			// 
			this.btnBatch.BackColor = System.Drawing.Color.Transparent;
			this.btnBatch.Location = new System.Drawing.Point(372, 20);
			this.btnBatch.Name = "btnBatch";
			this.btnBatch.Size = new System.Drawing.Size(40, 40);
			this.btnBatch.TabIndex = 1;
			this.btnBatch.Click += new System.EventHandler(this.btnBatch_Click);
			// 
			// btnDownType
			// 
			this.btnDownType.BackColor = System.Drawing.Color.Transparent;
			this.btnDownType.DropDownMenu = this.downTypeMenu;
			this.btnDownType.Location = new System.Drawing.Point(428, 20);
			this.btnDownType.Name = "btnDownType";
			this.btnDownType.Size = new System.Drawing.Size(56, 40);
			this.btnDownType.TabIndex = 2;
			// 
			// btnStart
			// 
			this.btnStart.BackColor = System.Drawing.Color.Transparent;
			this.btnStart.Location = new System.Drawing.Point(500, 20);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(40, 40);
			this.btnStart.TabIndex = 3;
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// btnStop
			// 
			this.btnStop.BackColor = System.Drawing.Color.Transparent;
			this.btnStop.Location = new System.Drawing.Point(556, 20);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(40, 40);
			this.btnStop.TabIndex = 4;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// btnDelSel
			// 
			this.btnDelSel.BackColor = System.Drawing.Color.Transparent;
			this.btnDelSel.Location = new System.Drawing.Point(612, 20);
			this.btnDelSel.Name = "btnDelSel";
			this.btnDelSel.Size = new System.Drawing.Size(40, 40);
			this.btnDelSel.TabIndex = 5;
			this.btnDelSel.Click += new System.EventHandler(this.btnDelSel_Click);
			// 
			// btnOpenFolder
			// 
			this.btnOpenFolder.BackColor = System.Drawing.Color.Transparent;
			this.btnOpenFolder.Location = new System.Drawing.Point(668, 20);
			this.btnOpenFolder.Name = "btnOpenFolder";
			this.btnOpenFolder.Size = new System.Drawing.Size(40, 40);
			this.btnOpenFolder.TabIndex = 6;
			this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
			// 
			// pnlLeft
			// 
			this.pnlLeft.BackColor = System.Drawing.Color.White;
			this.pnlLeft.Controls.Add(this.tabTrash);
			this.pnlLeft.Controls.Add(this.tabCompleted);
			this.pnlLeft.Controls.Add(this.tabDownloading);
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeft.Location = new System.Drawing.Point(0, 80);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(200, 520);
			this.pnlLeft.TabIndex = 1;
			this.pnlLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlLeft_Paint);
			// 
			// tabDownloading
			// 
			this.tabDownloading.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabDownloading.Location = new System.Drawing.Point(0, 0);
			this.tabDownloading.Name = "tabDownloading";
			this.tabDownloading.Size = new System.Drawing.Size(199, 56);
			this.tabDownloading.TabIndex = 0;
			// 
			// tabCompleted
			// 
			this.tabCompleted.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabCompleted.Location = new System.Drawing.Point(0, 56);
			this.tabCompleted.Name = "tabCompleted";
			this.tabCompleted.Size = new System.Drawing.Size(199, 56);
			this.tabCompleted.TabIndex = 1;
			// 
			// tabTrash
			// 
			this.tabTrash.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabTrash.Location = new System.Drawing.Point(0, 112);
			this.tabTrash.Name = "tabTrash";
			this.tabTrash.Size = new System.Drawing.Size(199, 56);
			this.tabTrash.TabIndex = 2;
			// 
			// pnlRight
			// 
			this.pnlRight.Controls.Add(this.dgvDownloading);
			this.pnlRight.Controls.Add(this.dgvCompleted);
			this.pnlRight.Controls.Add(this.dgvTrash);
			this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlRight.Location = new System.Drawing.Point(200, 80);
			this.pnlRight.Name = "pnlRight";
			this.pnlRight.Size = new System.Drawing.Size(800, 520);
			this.pnlRight.TabIndex = 2;
			// 
			// dgvDownloading
			// 
			this.dgvDownloading.AllowUserToAddRows = false;
			this.dgvDownloading.AllowUserToDeleteRows = false;
			this.dgvDownloading.AllowUserToResizeRows = false;
			this.dgvDownloading.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvDownloading.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvDownloading.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colDownloadSel,
			this.colDownloadStatus,
			this.colDownloadFileName,
			this.colDownloadProgress,
			this.colDownloadSpeed,
			this.colDownloadSize,
			this.colDownloadSource});
			this.dgvDownloading.ContextMenuStrip = this.downloadingListMenu;
			this.dgvDownloading.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvDownloading.Location = new System.Drawing.Point(0, 0);
			this.dgvDownloading.Name = "dgvDownloading";
			this.dgvDownloading.RowHeadersVisible = false;
			this.dgvDownloading.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvDownloading.Size = new System.Drawing.Size(800, 520);
			this.dgvDownloading.TabIndex = 0;
			this.dgvDownloading.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDownloading_CellDoubleClick);
			this.dgvDownloading.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvDownloading_CellFormatting);
			this.dgvDownloading.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvDownloading_RowsAdded);
			this.dgvDownloading.SelectionChanged += new System.EventHandler(this.dgvDownloading_SelectionChanged);
			this.dgvDownloading.VisibleChanged += new System.EventHandler(this.dgvDownloading_VisibleChanged);
			this.dgvDownloading.HotKeyEvent += new Zenvitor.VideoDownloadCapture.Controls.DataGridViewEx.HotKeyEventHandler(this.dgvDownloading_HotKeyEvent);
			// 
			// colDownloadSel
			// 
			this.colDownloadSel.HeaderText = "";
			this.colDownloadSel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colDownloadSel.Width = 32;
			this.colDownloadSel.Name = "colDownloadSel";
			this.colDownloadSel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colDownloadStatus
			// 
			this.colDownloadStatus.HeaderText = "Status";
			this.colDownloadStatus.Name = "colDownloadStatus";
			this.colDownloadStatus.ReadOnly = true;
			this.colDownloadStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colDownloadFileName
			// 
			this.colDownloadFileName.HeaderText = "FileName";
			this.colDownloadFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colDownloadFileName.Name = "colDownloadFileName";
			this.colDownloadFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colDownloadProgress
			// 
			this.colDownloadProgress.HeaderText = "Progress";
			this.colDownloadProgress.Name = "colDownloadProgress";
			this.colDownloadProgress.ReadOnly = true;
			this.colDownloadProgress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colDownloadSpeed
			// 
			this.colDownloadSpeed.HeaderText = "Speed";
			this.colDownloadSpeed.Name = "colDownloadSpeed";
			this.colDownloadSpeed.ReadOnly = true;
			this.colDownloadSpeed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colDownloadSize
			// 
			this.colDownloadSize.HeaderText = "Size";
			this.colDownloadSize.Name = "colDownloadSize";
			this.colDownloadSize.ReadOnly = true;
			this.colDownloadSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colDownloadSource
			// 
			this.colDownloadSource.HeaderText = "Source";
			this.colDownloadSource.Name = "colDownloadSource";
			this.colDownloadSource.ReadOnly = true;
			this.colDownloadSource.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colDownloadSel.HeaderCell.ContextMenuStrip = this.downloadingDropDownMenu;
			// 
			// dgvCompleted
			// 
			this.dgvCompleted.AllowUserToAddRows = false;
			this.dgvCompleted.AllowUserToDeleteRows = false;
			this.dgvCompleted.AllowUserToResizeRows = false;
			this.dgvCompleted.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvCompleted.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvCompleted.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colCompletedSel,
			this.colCompletedFileName,
			this.colCompletedSize,
			this.colCompletedDate,
			this.colCompletedDuration,
			this.colCompletedSource});
			this.dgvCompleted.ContextMenuStrip = this.completedListMenu;
			this.dgvCompleted.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvCompleted.Location = new System.Drawing.Point(0, 0);
			this.dgvCompleted.Name = "dgvCompleted";
			this.dgvCompleted.RowHeadersVisible = false;
			this.dgvCompleted.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvCompleted.Size = new System.Drawing.Size(800, 520);
			this.dgvCompleted.TabIndex = 1;
			this.dgvCompleted.Visible = false;
			this.dgvCompleted.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCompleted_CellDoubleClick);
			this.dgvCompleted.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvCompleted_CellFormatting);
			this.dgvCompleted.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvCompleted_RowsAdded);
			this.dgvCompleted.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvCompleted_RowsRemoved);
			this.dgvCompleted.SelectionChanged += new System.EventHandler(this.dgvCompleted_SelectionChanged);
			this.dgvCompleted.VisibleChanged += new System.EventHandler(this.dgvCompleted_VisibleChanged);
			this.dgvCompleted.HotKeyEvent += new Zenvitor.VideoDownloadCapture.Controls.DataGridViewEx.HotKeyEventHandler(this.dgvCompleted_HotKeyEvent);
			// 
			// colCompletedSel
			// 
			this.colCompletedSel.HeaderText = "";
			this.colCompletedSel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colCompletedSel.Width = 32;
			this.colCompletedSel.Name = "colCompletedSel";
			this.colCompletedSel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colCompletedFileName
			// 
			this.colCompletedFileName.HeaderText = "FileName";
			this.colCompletedFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colCompletedFileName.Name = "colCompletedFileName";
			this.colCompletedFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colCompletedSize
			// 
			this.colCompletedSize.HeaderText = "Size";
			this.colCompletedSize.Name = "colCompletedSize";
			this.colCompletedSize.ReadOnly = true;
			this.colCompletedSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colCompletedDate
			// 
			this.colCompletedDate.HeaderText = "Date";
			this.colCompletedDate.Name = "colCompletedDate";
			this.colCompletedDate.ReadOnly = true;
			this.colCompletedDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colCompletedDuration
			// 
			this.colCompletedDuration.HeaderText = "Duration";
			this.colCompletedDuration.Name = "colCompletedDuration";
			this.colCompletedDuration.ReadOnly = true;
			this.colCompletedDuration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colCompletedSource
			// 
			this.colCompletedSource.HeaderText = "Source";
			this.colCompletedSource.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colCompletedSource.Name = "colCompletedSource";
			this.colCompletedSource.ReadOnly = true;
			this.colCompletedSource.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dgvTrash
			// 
			this.dgvTrash.AllowUserToAddRows = false;
			this.dgvTrash.AllowUserToDeleteRows = false;
			this.dgvTrash.AllowUserToResizeRows = false;
			this.dgvTrash.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvTrash.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvTrash.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colTrashSel,
			this.colTrashFileName,
			this.colTrashSize,
			this.colTrashDate,
			this.colTrashSource});
			this.dgvTrash.ContextMenuStrip = this.trashListMenu;
			this.dgvTrash.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvTrash.Location = new System.Drawing.Point(0, 0);
			this.dgvTrash.Name = "dgvTrash";
			this.dgvTrash.RowHeadersVisible = false;
			this.dgvTrash.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvTrash.Size = new System.Drawing.Size(800, 520);
			this.dgvTrash.TabIndex = 2;
			this.dgvTrash.Visible = false;
			this.dgvTrash.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTrash_CellDoubleClick);
			this.dgvTrash.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvTrash_CellFormatting);
			this.dgvTrash.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvTrash_RowsAdded);
			this.dgvTrash.SelectionChanged += new System.EventHandler(this.dgvTrash_SelectionChanged);
			this.dgvTrash.VisibleChanged += new System.EventHandler(this.dgvTrash_VisibleChanged);
			this.dgvTrash.HotKeyEvent += new Zenvitor.VideoDownloadCapture.Controls.DataGridViewEx.HotKeyEventHandler(this.dgvTrash_HotKeyEvent);
			// 
			// colTrashSel
			// 
			this.colTrashSel.HeaderText = "";
			this.colTrashSel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colTrashSel.Width = 32;
			this.colTrashSel.Name = "colTrashSel";
			this.colTrashSel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colTrashFileName
			// 
			this.colTrashFileName.HeaderText = "FileName";
			this.colTrashFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colTrashFileName.Name = "colTrashFileName";
			this.colTrashFileName.ReadOnly = true;
			this.colTrashFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colTrashSize
			// 
			this.colTrashSize.HeaderText = "Size";
			this.colTrashSize.Name = "colTrashSize";
			this.colTrashSize.ReadOnly = true;
			this.colTrashSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colTrashDate
			// 
			this.colTrashDate.HeaderText = "Date";
			this.colTrashDate.Name = "colTrashDate";
			this.colTrashDate.ReadOnly = true;
			this.colTrashDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colTrashSource
			// 
			this.colTrashSource.HeaderText = "Source";
			this.colTrashSource.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colTrashSource.Name = "colTrashSource";
			this.colTrashSource.ReadOnly = true;
			this.colTrashSource.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// downloadingListMenu
			// 
			this.downloadingListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiDlingStart,
			this.tsmiDlingStop,
			this.tsmiDlingOpenFolder,
			this.tsmiDlingPlay,
			this.tsmiDlingRename,
			this.toolStripSeparator1,
			this.tsmiDlingRemoveSel,
			this.tsmiDlingClear,
			this.tsmiDlingShowLog});
			this.downloadingListMenu.Name = "downloadingListMenu";
			this.downloadingListMenu.Opening += new System.ComponentModel.CancelEventHandler(this.downloadingListMenu_Opening);
			// 
			// tsmiDlingStart
			// 
			this.tsmiDlingStart.Name = "tsmiDlingStart";
			this.tsmiDlingStart.Text = "DlingStart";
			this.tsmiDlingStart.Click += new System.EventHandler(this.tsmiDlingStart_Click);
			// 
			// tsmiDlingStop
			// 
			this.tsmiDlingStop.Name = "tsmiDlingStop";
			this.tsmiDlingStop.Text = "DlingStop";
			this.tsmiDlingStop.Click += new System.EventHandler(this.tsmiDlingStop_Click);
			// 
			// tsmiDlingOpenFolder
			// 
			this.tsmiDlingOpenFolder.Name = "tsmiDlingOpenFolder";
			this.tsmiDlingOpenFolder.Text = "DlingOpenFolder";
			this.tsmiDlingOpenFolder.Click += new System.EventHandler(this.tsmiDlingOpenFolder_Click);
			// 
			// tsmiDlingPlay
			// 
			this.tsmiDlingPlay.Name = "tsmiDlingPlay";
			this.tsmiDlingPlay.Text = "DlingPlay";
			this.tsmiDlingPlay.Click += new System.EventHandler(this.tsmiDlingPlay_Click);
			// 
			// tsmiDlingRename
			// 
			this.tsmiDlingRename.Name = "tsmiDlingRename";
			this.tsmiDlingRename.Text = "DlingRename";
			this.tsmiDlingRename.Click += new System.EventHandler(this.tsmiDlingRename_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// tsmiDlingRemoveSel
			// 
			this.tsmiDlingRemoveSel.Name = "tsmiDlingRemoveSel";
			this.tsmiDlingRemoveSel.Text = "DlingRemoveSel";
			this.tsmiDlingRemoveSel.Click += new System.EventHandler(this.tsmiDlingRemoveSel_Click);
			// 
			// tsmiDlingClear
			// 
			this.tsmiDlingClear.Name = "tsmiDlingClear";
			this.tsmiDlingClear.Text = "DlingClear";
			this.tsmiDlingClear.Click += new System.EventHandler(this.tsmiDlingClear_Click);
			// 
			// tsmiDlingShowLog
			// 
			this.tsmiDlingShowLog.Name = "tsmiDlingShowLog";
			this.tsmiDlingShowLog.Text = "DlingShowLog";
			this.tsmiDlingShowLog.Click += new System.EventHandler(this.tsmiDlingShowLog_Click);
			// 
			// completedListMenu
			// 
			this.completedListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiCmptedPlay,
			this.tsmiCmptedOpenFolder,
			this.tsmiCmptedRename,
			this.toolStripSeparator3,
			this.tsmiCmptedRemoveSel,
			this.tsmiCmptedClear,
			this.tsmiCmptedLog,
			this.tsmiCmptedAddTo});
			this.completedListMenu.Name = "completedListMenu";
			this.completedListMenu.Opening += new System.ComponentModel.CancelEventHandler(this.completedListMenu_Opening);
			// 
			// tsmiCmptedPlay
			// 
			this.tsmiCmptedPlay.Name = "tsmiCmptedPlay";
			this.tsmiCmptedPlay.Text = "CmptedPlay";
			this.tsmiCmptedPlay.Click += new System.EventHandler(this.tsmiCmptedPlay_Click);
			// 
			// tsmiCmptedOpenFolder
			// 
			this.tsmiCmptedOpenFolder.Name = "tsmiCmptedOpenFolder";
			this.tsmiCmptedOpenFolder.Text = "CmptedOpenFolder";
			this.tsmiCmptedOpenFolder.Click += new System.EventHandler(this.tsmiCmptedOpenFolder_Click);
			// 
			// tsmiCmptedRename
			// 
			this.tsmiCmptedRename.Name = "tsmiCmptedRename";
			this.tsmiCmptedRename.Text = "CmptedRename";
			this.tsmiCmptedRename.Click += new System.EventHandler(this.tsmiCmptedRename_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			// 
			// tsmiCmptedRemoveSel
			// 
			this.tsmiCmptedRemoveSel.Name = "tsmiCmptedRemoveSel";
			this.tsmiCmptedRemoveSel.Text = "CmptedRemoveSel";
			this.tsmiCmptedRemoveSel.Click += new System.EventHandler(this.tsmiCmptedRemoveSel_Click);
			// 
			// tsmiCmptedClear
			// 
			this.tsmiCmptedClear.Name = "tsmiCmptedClear";
			this.tsmiCmptedClear.Text = "CmptedClear";
			this.tsmiCmptedClear.Click += new System.EventHandler(this.tsmiCmptedClear_Click);
			// 
			// tsmiCmptedLog
			// 
			this.tsmiCmptedLog.Name = "tsmiCmptedLog";
			this.tsmiCmptedLog.Text = "CmptedLog";
			this.tsmiCmptedLog.Click += new System.EventHandler(this.tsmiCmptedLog_Click);
			// 
			// tsmiCmptedAddTo
			// 
			this.tsmiCmptedAddTo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiCmptedConvert,
			this.tsmiCmptedMobile,
			this.tsmiCmptediTunes});
			this.tsmiCmptedAddTo.Name = "tsmiCmptedAddTo";
			this.tsmiCmptedAddTo.Text = "CmptedAddTo";
			// 
			// tsmiCmptedConvert
			// 
			this.tsmiCmptedConvert.Name = "tsmiCmptedConvert";
			this.tsmiCmptedConvert.Text = "CmptedConvert";
			this.tsmiCmptedConvert.Click += new System.EventHandler(this.tsmiCmptedConvert_Click);
			// 
			// tsmiCmptedMobile
			// 
			this.tsmiCmptedMobile.Name = "tsmiCmptedMobile";
			this.tsmiCmptedMobile.Text = "CmptedMobile";
			this.tsmiCmptedMobile.Click += new System.EventHandler(this.tsmiCmptedMobile_Click);
			// 
			// tsmiCmptediTunes
			// 
			this.tsmiCmptediTunes.Name = "tsmiCmptediTunes";
			this.tsmiCmptediTunes.Text = "CmptediTunes";
			this.tsmiCmptediTunes.Click += new System.EventHandler(this.tsmiCmptediTunes_Click);
			// 
			// trashListMenu
			// 
			this.trashListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiTrashRestore,
			this.tsmiTrashRestart,
			this.toolStripSeparator2,
			this.tsmiTrashRemoveSel,
			this.tsmiTrashClear});
			this.trashListMenu.Name = "trashListMenu";
			this.trashListMenu.Opening += new System.ComponentModel.CancelEventHandler(this.trashListMenu_Opening);
			// 
			// tsmiTrashRestore
			// 
			this.tsmiTrashRestore.Name = "tsmiTrashRestore";
			this.tsmiTrashRestore.Text = "TrashRestore";
			this.tsmiTrashRestore.Click += new System.EventHandler(this.tsmiTrashRestore_Click);
			// 
			// tsmiTrashRestart
			// 
			this.tsmiTrashRestart.Name = "tsmiTrashRestart";
			this.tsmiTrashRestart.Text = "TrashRestart";
			this.tsmiTrashRestart.Click += new System.EventHandler(this.tsmiTrashRestart_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// tsmiTrashRemoveSel
			// 
			this.tsmiTrashRemoveSel.Name = "tsmiTrashRemoveSel";
			this.tsmiTrashRemoveSel.Text = "TrashRemoveSel";
			this.tsmiTrashRemoveSel.Click += new System.EventHandler(this.tsmiTrashRemoveSel_Click);
			// 
			// tsmiTrashClear
			// 
			this.tsmiTrashClear.Name = "tsmiTrashClear";
			this.tsmiTrashClear.Text = "TrashClear";
			this.tsmiTrashClear.Click += new System.EventHandler(this.tsmiTrashClear_Click);
			// 
			// downTypeMenu
			// 
			this.downTypeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiDownTypeVideo,
			this.tsmiDownTypeAudio});
			this.downTypeMenu.Name = "downTypeMenu";
			// 
			// tsmiDownTypeVideo
			// 
			this.tsmiDownTypeVideo.Name = "tsmiDownTypeVideo";
			this.tsmiDownTypeVideo.Text = "DownTypeVideo";
			this.tsmiDownTypeVideo.Click += new System.EventHandler(this.tsmiDownTypeVideo_Click);
			// 
			// tsmiDownTypeAudio
			// 
			this.tsmiDownTypeAudio.Name = "tsmiDownTypeAudio";
			this.tsmiDownTypeAudio.Text = "DownTypeAudio";
			this.tsmiDownTypeAudio.Click += new System.EventHandler(this.tsmiDownTypeAudio_Click);
			// 
			// downloadingDropDownMenu
			// 
			this.downloadingDropDownMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiDlingSelAll,
			this.tsmiDlingDeselAll,
			this.tsmiDlingSelFailed,
			this.tsmiDlingSelPaused,
			this.tsmiDlingSel});
			this.downloadingDropDownMenu.Name = "downloadingDropDownMenu";
			this.downloadingDropDownMenu.Opening += new System.ComponentModel.CancelEventHandler(this.downloadingDropDownMenu_Opening);
			// 
			// tsmiDlingSelAll
			// 
			this.tsmiDlingSelAll.Name = "tsmiDlingSelAll";
			this.tsmiDlingSelAll.Text = "DlingSelAll";
			this.tsmiDlingSelAll.Click += new System.EventHandler(this.tsmiDlingSelAll_Click);
			// 
			// tsmiDlingDeselAll
			// 
			this.tsmiDlingDeselAll.Name = "tsmiDlingDeselAll";
			this.tsmiDlingDeselAll.Text = "DlingDeselAll";
			this.tsmiDlingDeselAll.Click += new System.EventHandler(this.tsmiDlingDeselAll_Click);
			// 
			// tsmiDlingSelFailed
			// 
			this.tsmiDlingSelFailed.Name = "tsmiDlingSelFailed";
			this.tsmiDlingSelFailed.Text = "DlingSelFailed";
			this.tsmiDlingSelFailed.Click += new System.EventHandler(this.tsmiDlingSelFailed_Click);
			// 
			// tsmiDlingSelPaused
			// 
			this.tsmiDlingSelPaused.Name = "tsmiDlingSelPaused";
			this.tsmiDlingSelPaused.Text = "DlingSelPaused";
			this.tsmiDlingSelPaused.Click += new System.EventHandler(this.tsmiDlingSelPaused_Click);
			// 
			// tsmiDlingSel
			// 
			this.tsmiDlingSel.Name = "tsmiDlingSel";
			this.tsmiDlingSel.Text = "DlingSel";
			this.tsmiDlingSel.Click += new System.EventHandler(this.tsmiDlingSel_Click);
			// 
			// DownloadTabPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pnlRight);
			this.Controls.Add(this.pnlLeft);
			this.Controls.Add(this.pnlTop);
			this.Name = "DownloadTabPage";
			this.Size = new System.Drawing.Size(1000, 600);
			this.pnlTop.ResumeLayout(false);
			this.pnlLeft.ResumeLayout(false);
			this.pnlRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvDownloading)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvCompleted)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvTrash)).EndInit();
			this.downloadingListMenu.ResumeLayout(false);
			this.completedListMenu.ResumeLayout(false);
			this.trashListMenu.ResumeLayout(false);
			this.downTypeMenu.ResumeLayout(false);
			this.downloadingDropDownMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
