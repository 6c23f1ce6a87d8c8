/*
 * Builds the application's single main window: a row of tiles across the top, each tied to a tab
 * page in the content panel and to a status bar in the bottom panel, plus a tray icon with its own
 * menu and two drop-down menus opened from frame buttons. Other code reaches the window through
 * static helpers that go through the lazily created Instance, and many of them wrap their work in
 * SafeInvokeCallback. Tab pages are created in OnLoad and then receive OnFormLoad, OnFormShown,
 * OnFormClosing and OnFormClosed as the form moves through its life. ShowTabPage switches between
 * them. Recording events from Rec update the tray menu and start or stop a timer that blinks the
 * tray icon. Closing becomes hiding unless DirectExiting is set.
 */
using Zenvitor.AudioEditor.UI;
using Zenvitor.CommUtilities;
using Zenvitor.Net.Video;
using Zenvitor.Net.Video.Spider;
using Zenvitor.Utils.Record;
using Zenvitor.VideoDownloadCapture.Common;
using Zenvitor.VideoDownloadCapture.Controls;
using Zenvitor.VideoDownloadCapture.Download;
using static Zenvitor.VideoDownloadCapture.Download.LibDownload;
using Zenvitor.VideoDownloadCapture.Recording;
using ZenvitorWinApi;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
    /// <summary>
    /// Only one instance exists, because the constructor is private and all access goes through
    /// Instance. The static helpers below let code without a form reference drive the tabs, the
    /// tray icon and the app lifetime.
    /// </summary>
    public class VDCMainForm : AppMainForm
    {
        #region 单例

        /// <summary>
        /// Lock object guarding the first creation of the singleton.
        /// </summary>
        private static object mutex = new object();
        /// <summary>
        /// Stays null until Instance is first read. The form is not created at startup but on first
        /// use.
        /// </summary>
        private static VDCMainForm instance = null;

        /// <summary>
        /// Double-checked lazy creation. The outer null test skips the lock on every read after the
        /// first, and the inner test stops two threads that both saw null from each building a
        /// form.
        /// </summary>
        public static VDCMainForm Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        // A second thread that waited on the lock finds the instance already built
                        // here and returns that same object.
                        if (instance == null)
                        {
                            instance = new VDCMainForm();
                        }
                    }
                }

                return instance;
            }
        }
        #endregion

        #region 静态方法

        /// <summary>
        /// 显示窗口
        /// </summary>
        public static void ShowForm()
        {
            // Restores and raises the window. A minimized window is set back to Normal before
            // BringToFront, so showing from the tray never leaves it iconized.
            Instance.SafeInvokeCallback(() =>
                {
                    Instance.Show();

                    if (Instance.WindowState == FormWindowState.Minimized)
                        Instance.WindowState = FormWindowState.Normal;

                    Instance.BringToFront();

                    // Called after the window becomes visible and its state is settled, so the
                    // region is computed on the final bounds.
                    Instance.UpdateRegion();
                });
        }

        public static void HideForm()
        {
            Instance.SafeInvokeCallback(() =>
            {
                // Clears any disable mask first, so a mask left from a modal dialog is not still
                // shown the next time the window opens.
                Instance.ShowDisableMask(false);
                Instance.Hide();
            });
        }

        /// <summary>
        /// 下载任务完成后操作
        /// </summary>
        public static void DownloadingFinishedTask()
        {
            // Does nothing while DownloadDetecter is detecting. Finishing downloads then triggers
            // no shutdown, sleep, lock or quit countdown.
            if (DownloadDetecter.Detecting) return;

            var downloadFinishTask = DownloadFinishTask.None;
            // The setting is stored as an int. Any value that matches none of the four actions
            // leaves None, and the method returns below.
            if (AppSettings.DownloadFinishTask == (int)DownloadFinishTask.Shutdown)
                downloadFinishTask = DownloadFinishTask.Shutdown;
            else if (AppSettings.DownloadFinishTask == (int)DownloadFinishTask.Sleep)
                downloadFinishTask = DownloadFinishTask.Sleep;
            else if (AppSettings.DownloadFinishTask == (int)DownloadFinishTask.Lock)
                downloadFinishTask = DownloadFinishTask.Lock;
            else if (AppSettings.DownloadFinishTask == (int)DownloadFinishTask.Quit)
                downloadFinishTask = DownloadFinishTask.Quit;

            if (downloadFinishTask == DownloadFinishTask.None) return;

            // Places the countdown form at the bottom-right of the screen that holds the main
            // window. With bounds ending at right 1920 and bottom 1080, a 300×150 form and a
            // scaled gap of 40, it lands at (1620, 890).
            var rect = ScreenHelper.GetControlInsideScreenBounds(Instance, false);
            var form = new ScheduleTaskCountDownForm(downloadFinishTask);
            form.Location = new Point(rect.Right - form.Width, rect.Bottom - form.Height - DpiHelper.GetScaledValue(40, ScaleXY.Y));
            form.Show();
        }

        /// <summary>
        /// 下载主动检测的的链接
        /// </summary>
        /// <param name="url"></param>
        /// <param name="detectIfFailed"></param>
        public static void DownloadActiveUrl(string filename, string url, bool detectIfFailed, bool promptIfSucceeded = false, bool fromDetectedActive = false, DetectedVideoInfo urlInfo = null)
        {
            // Marshals the add through SafeInvokeCallback, because callers such as detectors may
            // not be on the form's thread. Reading Instance here creates the form if it does not
            // exist yet.
            Instance.SafeInvokeCallback(() =>
            {
                Instance.downloadTabPage.AddUrlToDownload(filename, url, detectIfFailed, promptIfSucceeded, fromDetectedActive, urlInfo);
            });
        }

        /// <summary>
        /// 下载被动检测的链接
        /// </summary>
        /// <param name="info"></param>
        public static void DownloadPassive(VideoDownloadInformation info)
        {
            // Passive results go to the same download tab as active URLs, but through
            // AddPassiveToDownload with the detected information.
            Instance.SafeInvokeCallback(() =>
            {
                Instance.downloadTabPage.AddPassiveToDownload(info);
            });
        }

        public static void ShowFiddlerCertTip()
        {
            Instance.SafeInvokeCallback(() =>
                {
                    // The message key is looked up through Lang, so the tip follows the current UI
                    // language.
                    MessageBoxForm.Show(Lang.Get("fiddler_cert_tip"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                });
        }

        /// <summary>
        /// 判断当前链接是否已经在下载了
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool UrlInDownloadingList(string url)
        {
            // Unlike the helpers above, this calls the download tab directly without
            // SafeInvokeCallback, so it runs on the caller's thread.
            return Instance.downloadTabPage.UrlInDownloadingList(url);
        }

        public static void OpenUrlDetecting(string url, bool showDetectPage = true)
        {
            // Null or empty URLs are ignored before any mode check.
            if (string.IsNullOrEmpty(url)) return;

            // In the simplified-Chinese build this method returns without opening anything.
            if (App.IsChineseSimplified)
            {
                return;
            }

            // 使用默认浏览器
            if (AppSettings.DownloadDefaultBrowerDetect || !Program.EnableInternalDetectAndLib)
            {
                FileManager.OpenWebUrl(url);
                // After opening the URL externally, this starts DownloadDetecter. Its Detecting
                // flag also makes DownloadingFinishedTask skip the post-download action.
                DownloadDetecter.StartDetect(true);
            }
            else
            {
                // This branch is reached only when EnableInternalDetectAndLib is true, which is
                // the same condition under which LoadTabPages creates detectTabPage.
                Instance.detectTabPage.OpenUrl(url);

                // Passing false loads the URL in the detect page without switching the visible
                // tab.
                if(showDetectPage)
                    Instance.ShowTabPage(MainPageIndex.Dectect);
            }
        }

        /// <summary>
        /// 更新热键
        /// </summary>
        /// <returns>是否可用</returns>
        public static bool UpdateHotkeys()
        {
            // Clears every registered hotkey first, so re-registering after a settings change
            // never stacks old bindings.
            HotkeyHelper.UnRegisterHotkeys();
            var result = false;
            // The result flag is filled by RegisterHotkey and returned as-is. OnShown calls the
            // same method with false for the second argument.
            Instance.RegisterHotkey(ref result, true);
            return result;
        }

        public static void QuitApp()
        {
            Instance.DirectExit();
        }

        #endregion

        /// <summary>
        /// Keys for tabPageCtrls and the argument to ShowTabPage. Dectect and Library have entries
        /// only when the internal detect feature is enabled.
        /// </summary>
        public enum MainPageIndex : int
        {
            Download = 0,
            Dectect = 1,
            Library = 2,
            Record = 3,
            Convert = 4,
        }
        /// <summary>
        /// Holds one entry per enabled tab. Lookups for a disabled tab miss, and ShowTabPage
        /// ignores them.
        /// </summary>
        private Dictionary<MainPageIndex, PageCtrls> tabPageCtrls = new Dictionary<MainPageIndex, PageCtrls>();
        /// <summary>
        /// The detect and library page fields stay null when the internal detect feature is off.
        /// Code must null-check them, as LoadTabPages and UpdateLayout do.
        /// </summary>
        DownloadTabPage downloadTabPage = null;
        DetectTabPage detectTabPage = null;
        LibraryTabPage libraryTabPage = null;
        RecordTabPage recordTabPage = null;
        ConvertTabPage convertTabPage = null;
        /// <summary>
        /// Counts timer ticks while recording. Its parity picks the blink frame in
        /// UpdateNotifyIcon, and StopNotifyIconTimer resets it to 0.
        /// </summary>
        private int notifyIconTimerTickCount;
        /// <summary>
        /// Non-null only between StartNotifyIconTimer and StopNotifyIconTimer.
        /// </summary>
        private System.Timers.Timer notifyIconTimer = null;
        private ILog log = LogManager.GetLogger(typeof(VDCMainForm));

        /// <summary>
        /// Bundles the tile, page and status bar that switch together. The download, detect and
        /// library pages all point at the same downloadStatusBar.
        /// </summary>
        private class PageCtrls
        {
            public MainTabTile Tile { get; set; }
            public MainTabPage Page { get; set; }
            public Control Statusbar { get; set; }
        }
        /// <summary>
        /// Controls must exist before LoadVisualStyles assigns images and renderers to them, which
        /// is why InitializeComponent runs first.
        /// </summary>
        private VDCMainForm()
        {
            this.InitializeComponent();
            LoadVisualStyles();

            // Scaled through DpiHelper, so the 1180×664 floor grows with the display scale.
            this.MinimumSize = DpiHelper.GetScaledSize(1180, 664);
        }

        /// <summary>
        /// The steps run in a fixed order. Languages are hooked up, tab pages are built and told
        /// the form loaded, resizing is wired, recorder events are bound, and then
        /// OnLanguageChanged sets the texts and calls UpdateLayout for the first tile layout.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            CenterToScreen();

            if (!this.DesignMode)
            {
                // Skipped in the designer, where language resources and the LanguageChanged hook
                // are not wanted.
                LoadLanguages();
            }

            // 加载tab
            LoadTabPages();

            // 执行tab 加载事件
            foreach (var pair in tabPageCtrls)
            {
                // Runs after LoadTabPages has added every page to tabPageCtrls. A page that is
                // disabled is never present and gets no call.
                pair.Value.Page.OnFormLoad();
            }

            // 响应窗体尺寸变化
            SizeChanged += (s, se) => UpdateLayout();

            // Paired with UnBindRecEvents in OnClosing, so recorder callbacks stop reaching the
            // form once it truly closes.
            BindRecEvents();

            // Also performs the initial UpdateLayout. In design mode the tiles keep their
            // InitializeComponent positions until a resize.
            if (!this.DesignMode)
                OnLanguageChanged();
        }

        /// <summary>
        /// Runs once the window is first displayed. It picks the starting tab, notifies the pages,
        /// registers hotkeys, and then checks the license and updates.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (App.StartedWithWindows)
            {
                // On an autostart launch the window hides right after it first appears, leaving
                // only the tray icon.
                this.Visible = false;
            }

            // Caps the window at the working area of the screen that currently contains it.
            MaximumSize = ScreenHelper.GetControlInsideScreenWorkingArea(this).Size;

            // The Download tab is always shown first, because it is the one page that is never
            // optional.
            ShowTabPage(MainPageIndex.Download);

            // 加载完成后，执行
            foreach (var pair in tabPageCtrls)
            {
                // Pages get OnFormShown only after the initial tab is visible.
                pair.Value.Page.OnFormShown();
            }


            // 注册热键
            var success = false;
            RegisterHotkey(ref success, false);
            // A failed hotkey registration opens the General options page, but not on an autostart
            // launch, where the window is hidden.
            if (!success && !App.StartedWithWindows)
            {
                OptionsForm.ShowForm(this, OptionsForm.PageIndex.General);
            }

            if(!this.DesignMode)
            {
                // Skipped in design mode. The menu's update item calls CheckUpdate with true
                // instead.
                CheckLicense();
                CheckUpdate(false);
            }
        }

        /// <summary>
        /// Unless DirectExiting is set, a close may be turned into a cancel (dialog not confirmed)
        /// or a hide (close to tray). Only a real close runs the tab shutdown and cleanup below.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            // tsmiExit_Click sets DirectExiting before DoClose, so a tray Exit bypasses both the
            // confirmation and close-to-tray.
            if (!DirectExiting)
            {
                // 如果启用了关闭窗口时提示则弹出对话框询问操作类型
                if (AppSettings.ConfirmOnClose)
                {
                    using(var form = new CloseActionForm())
                    {
                        // Any dialog result other than OK, including closing the dialog, cancels
                        // the close and leaves the window as it was.
                        if (form.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                // 如果关闭窗口最小化到系统托盘则隐藏窗口等待操作
                if (AppSettings.CloseToTray)
                {
                    // Cancelling and hiding keeps the form, its tabs and recorder bindings alive.
                    // ShowForm can then bring it back unchanged.
                    e.Cancel = true;
                    Hide();
                    return;
                }
            }

            // 真正Close
            // 执行 tab 的OnFormClosing方法
            foreach (var pair in tabPageCtrls)
            {
                pair.Value.Page.OnFormClosing();
            }

            // All three bars are cleared, even though only one is visible at a time.
            downloadStatusBar.Clear();
            recordStatusBar.Clear();
            convertStatusBar.Clear();

            UnBindRecEvents();

            // Detection is stopped only if it is running, so closing never calls StopDetect on an
            // idle detector.
            if (DownloadDetecter.Detecting)
            {
                DownloadDetecter.StopDetect();
            }
        }

        /// <summary>
        /// Runs after OnClosing. Tabs get OnFormClosed here, and then behavior statistics are
        /// saved.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // 执行 tab 的OnFormClosed方法
            foreach (var pair in tabPageCtrls)
            {
                pair.Value.Page.OnFormClosed();
            }

            #region 上报行为统计数据

            // Saved after every tab's OnFormClosed, so counts recorded during tab shutdown are
            // included.
            BehaviorStatistics.SaveStatistics();

            #endregion
        }

        /// <summary>
        /// Drops the main menu from the left edge of the menu button, 2 scaled pixels below its
        /// bottom.
        /// </summary>
        protected override void OnMenuButtonClicked()
        {
            Rectangle buttonRect = GetMenuButtonRect();
            this.mainMenu.Show(this, buttonRect.Left, buttonRect.Bottom + DpiHelper.GetScaledValue(2, ScaleXY.Y));
        }

        protected override void OnAppsButtonClicked()
        {
            Rectangle buttonRect = GetAppsButtonRect();
            this.appsMenu.Show(this, buttonRect.Left, buttonRect.Bottom + DpiHelper.GetScaledValue(2, ScaleXY.Y));
        }

        protected override void OnStoreButtonClicked()
        {
            FileManager.OpenWebUrl(Urls.Purchase);
        }

        /// <summary>
        /// The alert flag is cleared on every click, even when accounts are disabled and the method
        /// returns early.
        /// </summary>
        protected override void OnAccountButtonClicked()
        {
            ShowAccountAlert = false;

            if (!Account.UseAccount)
            {
                return;
            }

            // The mask covers the window while the account or trial dialog is up, and is removed
            // afterwards on both paths.
            ShowDisableMask(true);

            // A logged-in or activated account opens the account view. Anything else gets the
            // trial warning.
            if (Account.IsLogged || Account.IsActived)
                Account.Display(0);
            else
            {
                RegisterMgr.WarnTrial(this);
            }

            ShowDisableMask(false);
        }

        protected override void OnMessageButtonClicked()
        {
            // The mask is shown and removed even when ShowAcountMessages is false and nothing is
            // displayed.
            ShowDisableMask(true);

            if (Account.ShowAcountMessages)
                Account.DisplayMessageCenter(this);

            ShowDisableMask(false);
        }

        /// <summary>
        /// Creates the pages, registers each one with its tile and status bar, and sizes and docks
        /// the pages into pnlContent. It also wires each tile to ShowTabPage. It must run only
        /// once, or tiles would get duplicate BeSelected handlers and tabPageCtrls.Add would throw
        /// on repeated keys.
        /// </summary>
        private void LoadTabPages()
        {
            // 下载tab
            downloadTabPage = new DownloadTabPage();
            // 探测tab
            detectTabPage = Program.EnableInternalDetectAndLib ? new DetectTabPage() : null;
            // 媒体库tab
            libraryTabPage = Program.EnableInternalDetectAndLib ? new LibraryTabPage() : null;
            // 录制tab
            recordTabPage = new RecordTabPage();
            // 转换tab
            convertTabPage = new ConvertTabPage();

            // Download, Record and Convert are always registered. Detect and Library are added
            // only when the internal detect feature is enabled.
            tabPageCtrls.Add(MainPageIndex.Download, new PageCtrls
                {
                    Tile = tileDownload,
                    Page = downloadTabPage,
                    Statusbar = downloadStatusBar,
                });

            if (Program.EnableInternalDetectAndLib)
            {
                tabPageCtrls.Add(MainPageIndex.Dectect, new PageCtrls
                {
                    Tile = tileDetecting,
                    Page = detectTabPage,
                    Statusbar = downloadStatusBar,
                });

                tabPageCtrls.Add(MainPageIndex.Library, new PageCtrls
                {
                    Tile = tileLibrary,
                    Page = libraryTabPage,
                    Statusbar = downloadStatusBar,
                });
            }

            tabPageCtrls.Add(MainPageIndex.Record, new PageCtrls
                {
                    Tile = tileRecord,
                    Page = recordTabPage,
                    Statusbar = recordStatusBar,
                });

            tabPageCtrls.Add(MainPageIndex.Convert, new PageCtrls
                {
                    Tile = tileConvert,
                    Page = convertTabPage,
                    Statusbar = convertStatusBar,
                });

            // Pages get their status bar reference directly as well as through PageCtrls. The null
            // checks cover the disabled detect and library pages.
            downloadTabPage.Statusbar = this.downloadStatusBar;
            if (null != detectTabPage)
            {
                detectTabPage.Statusbar = this.downloadStatusBar;
            }
            if (null != libraryTabPage)
            {
                libraryTabPage.Statusbar = this.downloadStatusBar;
            }
            recordTabPage.Statusbar = this.recordStatusBar;
            convertTabPage.Statusbar = this.convertStatusBar;

            // Every page and bar starts hidden. ShowTabPage later makes exactly one page and its
            // bar visible.
            foreach (var pair in tabPageCtrls)
            {
                var pageCtrls = pair.Value;

                // 设置基本信息
                pageCtrls.Page.Visible = false;
                pageCtrls.Statusbar.Visible = false;
                // Bounds are set first so the page has the panel's size before Dock.Fill takes
                // over resizing.
                pageCtrls.Page.Bounds = pnlContent.ClientRectangle;
                pageCtrls.Page.Dock = DockStyle.Fill;

                pageCtrls.Statusbar.Location = new Point(0, 1);
                // Each bar takes four fifths of the status panel width and is 2 pixels shorter
                // than the panel. With a 1200×36 client area that is 960×34, and multiplying
                // before dividing keeps the integer result exact.
                pageCtrls.Statusbar.Size = new Size(pnlStatus.ClientSize.Width * 4 / 5, pnlStatus.ClientSize.Height - 2);

                // 添加控件
                pnlContent.Controls.Add(pageCtrls.Page);

                // 注意一定要保持tile选中的事件只被触发一次，个bug大犯
                pageCtrls.Tile.BeSelected += (sender, e) => { this.ShowTabPage(pair.Key); };
            }
        }

        /// <summary>
        /// Builds the language submenu from LangHelper and subscribes OnLanguageChanged. Switching
        /// language later re-texts the whole window without reloading it.
        /// </summary>
        private void LoadLanguages()
        {
            ContextMenuStrip langMenu = new ContextMenuStrip();
            langMenu.Renderer = new ContentMenuRender();

            LangHelper.LoadUILangItems(langMenu);
            tsmiMainLang.DropDown = langMenu;
            LangHelper.LanguageChanged += OnLanguageChanged;
        }

        /// <summary>
        /// Hides every other tile and page, then selects and shows the requested one. The status
        /// bar shared by the download, detect and library pages ends up visible whenever any of
        /// those three is shown.
        /// </summary>
        public void ShowTabPage(MainPageIndex pageIndexToShow)
        {
            // Unregistered indexes, such as Dectect when the detect feature is off, return without
            // changing the current tab.
            if (!tabPageCtrls.ContainsKey(pageIndexToShow)) return;
            PageCtrls pageToShow = null;

            foreach (var pair in tabPageCtrls)
            {
                if (pair.Key == pageIndexToShow)
                {
                    pageToShow = pair.Value;
                }
                else
                {
                    pair.Value.Tile.IsSelected = false;
                    pair.Value.Page.Visible = false;
                    // A bar shared with the target page is left visible once the target has been
                    // found. Either way, the target's bar is forced visible after the loop.
                    pair.Value.Statusbar.Visible = (null != pageToShow) && (pair.Value.Statusbar == pageToShow.Statusbar);
                }
            }

            if (pageToShow != null)
            {
                // 下面三行防止发生BeSelected事件
                pageToShow.Tile.SuspendBeSelected = true;
                // Suspending BeSelected matters because the tile's BeSelected handler from
                // LoadTabPages calls ShowTabPage. Raising it here would re-enter this method.
                pageToShow.Tile.IsSelected = true;
                pageToShow.Tile.SuspendBeSelected = false;

                pageToShow.Page.Visible = true;
                pageToShow.Statusbar.Visible = true;
            }
        }

        /// <summary>
        /// Switches to the Convert tab before adding files, so the user sees them arrive.
        /// </summary>
        public void AddFilesToConvert(string[] filePaths)
        {
            this.ShowTabPage(MainPageIndex.Convert);

            convertTabPage.AddFiles(filePaths);
        }

        #region 托盘菜单事件
        /// <summary>
        /// Only a left click opens the window. A right click is left to the tray context menu.
        /// </summary>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ShowForm();
            }
        }

        /// <summary>
        /// The recorder items are recomputed each time the tray menu opens. They are visible and
        /// enabled only while RecordProcessor reports recording.
        /// </summary>
        private void notifyIconMenu_Opening(object sender, CancelEventArgs e)
        {
            tsmiShowRecToolbar.Visible = toolStripSeparator2.Visible = this.tsmiStopRec.Visible = tsmiPauseRec.Visible = RecordProcessor.IsRecording;
            tsmiPauseRec.Enabled = tsmiStopRec.Enabled = tsmiShowRecToolbar.Enabled = RecordProcessor.IsRecording;
        }

        /// <summary>
        /// Toggles between pause and resume based on Rec.Status. Any other status makes the click
        /// do nothing.
        /// </summary>
        private void tsmiPauseRec_Click(object sender, EventArgs e)
        {
            if (Rec.Status == enumRecStatus.Recording)
                RecordProcessor.PauseRecording();
            else if (Rec.Status == enumRecStatus.Paused)
                RecordProcessor.ResumeRecording();
        }

        private void tsmiStopRec_Click(object sender, EventArgs e)
        {
            RecordProcessor.StopRecording();
        }

        private void tsmiShowRecToolbar_Click(object sender, EventArgs e)
        {
            RecordProcessor.ShowToolbar(true);
        }

        private void tsmiShowWindow_Click(object sender, EventArgs e)
        {
            ShowForm();
        }

        /// <summary>
        /// The disable mask covers the main window for as long as the options dialog is open.
        /// </summary>
        private void tsmiOptions_Click(object sender, EventArgs e)
        {
            ShowDisableMask(true);
            OptionsForm.ShowForm(this, OptionsForm.PageIndex.General);
            ShowDisableMask(false);
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            ShowDisableMask(true);
            AboutForm.ShowForm(this);
            ShowDisableMask(false);
        }

        /// <summary>
        /// Setting DirectExiting makes OnClosing skip the confirm and tray paths and run the full
        /// shutdown.
        /// </summary>
        private void tsmiExit_Click(object sender, EventArgs e)
        {
            DirectExiting = true;
            DoClose();
        }

        /// <summary>
        /// Draws a one-pixel line across the top edge of the status panel, separating it from the
        /// content.
        /// </summary>
        private void pnlStatus_Paint(object sender, PaintEventArgs e)
        {
            using (var pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(229, 234, 237)))
            {
                e.Graphics.DrawLine(pen, 0, 0, pnlStatus.Width, 0);
            }
        }
        #endregion
        #region 主菜单事件

        /// <summary>
        /// Visibility is recomputed on each opening. The language item needs at least one entry in
        /// Lang.LangInfos and is hidden under either of two build flags. The forum item is hidden
        /// under two other flags.
        /// </summary>
        private void mainMenu_Opening(object sender, CancelEventArgs e)
        {
            tsmiMainRegister.Visible = RegisterMgr.ShowRegEntry;
            tsmiMainLang.Visible = !(App.IsSaasCN || Program.StartedByUnlimited) && Lang.LangInfos.Length > 0;
            tsmiMainForum.Visible = !App.IsVelreDexVersion && !App.IsChineseSimplified;
        }

        private void tsmiMainSettings_Click(object sender, EventArgs e)
        {
            ShowDisableMask(true);
            OptionsForm.ShowForm(this, OptionsForm.PageIndex.General);
            ShowDisableMask(false);
        }

        private void tsmiMainRegister_Click(object sender, EventArgs e)
        {
            using (var form = new RegisterForm())
            {
                form.ShowDialog(this);
            }
        }

        private void tsmiMainUserGuide_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.FAQ);
        }

        /// <summary>
        /// Turns off automatic masking for the feedback call and restores it afterwards.
        /// </summary>
        private void tsmiFeedback_Click(object sender, EventArgs e)
        {
            AutoDisableMask = false;
            ShowFeedback();
            AutoDisableMask = true;
        }

        private void tsmiMainSupport_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.Support);
        }

        private void tsmiMainForum_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.Forum);
        }

        private void tsmiMainUpdate_Click(object sender, EventArgs e)
        {
            CheckUpdate(true);
        }

        private void tsmiMainAbout_Click(object sender, EventArgs e)
        {
            AboutForm.ShowForm(this);
        }

        private void tsmiMainSuggestWebsite_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.SuggestSites);
        }
        #endregion

        #region 应用菜单事件
        /// <summary>
        /// The audio editor is modal and disposed by the using block once it closes.
        /// </summary>
        private void tsmiAppsAudioEdit_Click(object sender, EventArgs e)
        {
            using (var form = new AudioEditorForm())
                form.ShowDialog(this);
        }

        private void tsmiAppsMoblie_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.PhoneManagerHome);
        }

        private void tsmiAppsiItunes_Click(object sender, EventArgs e)
        {
            iTunesForm.ShowForm(this, null);
        }

        /// <summary>
        /// A build flag chooses which of two URLs opens.
        /// </summary>
        private void tsmiAppsMore_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(App.IsVelreDexVersion ? Urls.VelreDexMore : Urls.ZenvitorHome);
        }

        /// <summary>
        /// Each handler added here has a matching removal in UnBindRecEvents. Without the removal,
        /// a closed form would keep receiving recorder callbacks.
        /// </summary>
        private void BindRecEvents()
        {
            Rec.onStart += OnRecStart;
            Rec.onError += OnRecError;
            Rec.onPaused += OnRecPaused;
            Rec.onResume += OnRecResumed;
            Rec.onStopping += OnRecStopping;
        }

        private void UnBindRecEvents()
        {
            Rec.onStart -= OnRecStart;
            Rec.onError -= OnRecError;
            Rec.onPaused -= OnRecPaused;
            Rec.onResume -= OnRecResumed;
            Rec.onStopping -= OnRecStopping;
        }

        /// <summary>
        /// Starts the tray blink and resets the pause item to its Pause text and images. The
        /// toolbar item is enabled only if RecordProcessor can show the toolbar.
        /// </summary>
        private void OnRecStart(string identify)
        {
            this.SafeInvokeCallback(() =>
            {
                this.StartNotifyIconTimer();

                tsmiPauseRec.Enabled = true;
                tsmiPauseRec.Text = Lang.Get("rec_record_Pause");
                tsmiPauseRec.SetImages(ResMgr.Table.PauseRecMenuNormal, ResMgr.Table.PauseRecMenuHover);
                tsmiStopRec.Enabled = true;
                tsmiShowRecToolbar.Enabled = RecordProcessor.CanShowToolbar;
            });
        }
        /// <summary>
        /// Stops the timer before updating the icon. The tick count is then 0, so UpdateNotifyIcon
        /// shows the app icon rather than a frozen blink frame.
        /// </summary>
        private void OnRecError(string identify, enumErrorCode erroCode, string message)
        {
            this.SafeInvokeCallback(() =>
            {
                this.StopNotifyIconTimer();
                this.UpdateNotifyIcon();

                tsmiPauseRec.Enabled = tsmiStopRec.Enabled = tsmiShowRecToolbar.Enabled = false;
            });
        }
        /// <summary>
        /// The timer keeps running through a pause, so resume only needs to redraw the icon and
        /// switch the item back to Pause.
        /// </summary>
        private void OnRecResumed(string sessionID)
        {
            this.SafeInvokeCallback(() =>
            {
                this.UpdateNotifyIcon();

                tsmiPauseRec.Text = Lang.Get("rec_record_Pause");
                tsmiPauseRec.SetImages(ResMgr.Table.PauseRecMenuNormal, ResMgr.Table.PauseRecMenuHover);
            });
        }
        /// <summary>
        /// While paused, every timer tick still calls UpdateNotifyIcon, which keeps showing the
        /// paused icon until resume.
        /// </summary>
        private void OnRecPaused(string sessionID, long millisecond)
        {
            this.SafeInvokeCallback(() =>
            {
                this.UpdateNotifyIcon();
                tsmiPauseRec.Text = Lang.Get("rec_record_Resume");
                tsmiPauseRec.SetImages(ResMgr.Table.ResumeRecMenuNormal, ResMgr.Table.ResumeRecMenuHover);
            });
        }
        /// <summary>
        /// The same cleanup as an error: stop the blink, restore the app icon, and disable the
        /// recorder items until the next start.
        /// </summary>
        private void OnRecStopping(string sessionID, enumRecStopType stopType, string outputFile, long millisecond)
        {
            this.SafeInvokeCallback(() =>
            {
                this.StopNotifyIconTimer();
                this.UpdateNotifyIcon();

                tsmiPauseRec.Enabled = tsmiStopRec.Enabled = tsmiShowRecToolbar.Enabled = false;
            });
        }
        #endregion

        #region 托盘图标闪烁

        /// <summary>
        /// Each start builds a new timer with a fresh Elapsed handler. At 400 ms per tick the icon
        /// changes every 400 ms, a full blink every 800 ms.
        /// </summary>
        private void StartNotifyIconTimer()
        {
            this.notifyIconTimer = new System.Timers.Timer();
            this.notifyIconTimer.Interval = 400;
            // SynchronizingObject makes Elapsed run on the form's thread, so the handler can set
            // notifyIcon.Icon directly.
            this.notifyIconTimer.SynchronizingObject = this;
            this.notifyIconTimer.Elapsed += (sender, e) =>
            {
                this.notifyIconTimerTickCount++;
                this.UpdateNotifyIcon();
            };
            this.notifyIconTimer.Start();
        }

        private void StopNotifyIconTimer()
        {
            if (this.notifyIconTimer != null)
            {
                // The field is cleared before Stop and Dispose, so later code sees no timer even
                // if the timer is still shutting down.
                System.Timers.Timer timer = this.notifyIconTimer;
                this.notifyIconTimer = null;

                timer.Stop();
                timer.Dispose();
            }

            // Resetting to 0 even when no timer existed keeps the next UpdateNotifyIcon on the app
            // icon.
            this.notifyIconTimerTickCount = 0;
        }

        /// <summary>
        /// Called from the timer and from each recorder event. Paused status takes priority over
        /// the blink. Outside a pause, tick 0 shows the app icon, tick 1 the recording icon, tick 2
        /// the app icon again.
        /// </summary>
        private void UpdateNotifyIcon()
        {
            // 暂停状态显示暂停的icon
            if (Rec.Status == enumRecStatus.Paused)
            {
                this.notifyIcon.Icon = ResMgr.Table.PausedIcon;
            }
            // 偶数tick显示程序icon，单数显示录制icon（闪烁效果）
            else if (this.notifyIconTimerTickCount % 2 == 0)
            {
                this.notifyIcon.Icon = ResMgr.Table.AppIcon;
            }
            else
            {
                this.notifyIcon.Icon = ResMgr.Table.RecordingIcon;
            }
        }

        #endregion

        /// <summary>
        /// Assigns renderers, DPI-scaled image sizes and state images to tiles and menu items. This
        /// needs the controls from InitializeComponent, which the constructor runs first.
        /// </summary>
        private void LoadVisualStyles()
        {
            this.notifyIcon.Icon = ResMgr.Table.AppIcon;

            this.notifyIconMenu.Renderer = new ContentMenuRender();

            this.mainMenu.Renderer = this.appsMenu.Renderer = new ContentMenuRender();
            // Main and apps menu images use a scaled 24×24, and the tray menu uses 16×16.
            this.mainMenu.ImageScalingSize = this.appsMenu.ImageScalingSize = DpiHelper.GetScaledSize(24, 24);
            this.notifyIconMenu.ImageScalingSize = DpiHelper.GetScaledSize(16, 16);

            this.tileDownload.SetImages(ResMgr.Table.TileDownloadNormal, ResMgr.Table.TileDownloadHover, ResMgr.Table.TileDownloadSelected);
            this.tileDetecting.SetImages(ResMgr.Table.TileDetectingNormal, ResMgr.Table.TileDetectingHover, ResMgr.Table.TileDetectingSelected);
            this.tileLibrary.SetImages(ResMgr.Table.TileLibraryNormal, ResMgr.Table.TileLibraryHover, ResMgr.Table.TileLibrarySelected);
            this.tileRecord.SetImages(ResMgr.Table.TileRecordNormal, ResMgr.Table.TileRecordHover, ResMgr.Table.TileRecordSelected);
            this.tileConvert.SetImages(ResMgr.Table.TileConvertNormal, ResMgr.Table.TileConvertHover, ResMgr.Table.TileConvertSelected);

            this.tsmiAppsAudioEdit.SetImages(ResMgr.Table.AppsMenuAudioEditNormal, ResMgr.Table.AppsMenuAudioEditHover);
            this.tsmiAppsMoblie.SetImages(ResMgr.Table.AppsMenuMobileNormal, ResMgr.Table.AppsMenuMobileHover);
            this.tsmiAppsiItunes.SetImages(ResMgr.Table.AppsMenuiTunesNormal, ResMgr.Table.AppsMenuiTunesHover);
            this.tsmiAppsMore.SetImages(ResMgr.Table.AppsMenuMoreNormal, ResMgr.Table.AppsMenuMoreHover);

            this.tsmiMainSettings.SetImages(ResMgr.Table.MainMenuSettingsNormal, ResMgr.Table.MainMenuSettingsHover);
            this.tsmiMainUpdate.SetImages(ResMgr.Table.MainMenuUpdateNormal, ResMgr.Table.MainMenuUpdateHover);
            this.tsmiMainRegister.SetImages(ResMgr.Table.MainMenuRegisterNormal, ResMgr.Table.MainMenuRegisterHover);
            this.tsmiMainUserGuide.SetImages(ResMgr.Table.MainMenuHelpNormal, ResMgr.Table.MainMenuHelpHover);
            this.tsmiMainForum.SetImages(ResMgr.Table.MainMenuForumNormal, ResMgr.Table.MainMenuForumHover);

            this.tsmiShowWindow.SetImages(ResMgr.Table.ShowMainWinMenuNormal, ResMgr.Table.ShowMainWinMenuHover);
            this.tsmiOptions.SetImages(ResMgr.Table.OptionsMenuNormal, ResMgr.Table.OptionsMenuHover);
            this.tsmiAbout.SetImages(ResMgr.Table.AboutMenuNormal, ResMgr.Table.AboutMenuHover);
            this.tsmiExit.SetImages(ResMgr.Table.ExitMenuNormal, ResMgr.Table.ExitMenuHover);

            this.tsmiPauseRec.SetImages(ResMgr.Table.PauseRecMenuNormal, ResMgr.Table.PauseRecMenuHover);
            this.tsmiStopRec.SetImages(ResMgr.Table.StopRecMenuNormal, ResMgr.Table.StopRecMenuHover);
            this.tsmiShowRecToolbar.SetImages(ResMgr.Table.ShowRecToolbarMenuNormal, ResMgr.Table.ShowRecToolbarMenuHover);

            // Sets the font on main menu items and their direct children, but only those of type
            // ToolStripMenuItemEx. Separators are skipped, and items nested deeper than one
            // submenu are not touched.
            foreach (var menuEntry in this.mainMenu.Items)
            {
                var item = menuEntry as ToolStripMenuItemEx;
                if (item != null)
                {
                    item.Font = Fonts.Font12;

                    foreach (var subEntry in item.DropDownItems)
                    {
                        var subItem = subEntry as ToolStripMenuItemEx;
                        if (null != subItem)
                        {
                            subItem.Font = Fonts.Font12;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fits the content panel between the header and the status panel, then places the visible
        /// tiles left to right.
        /// </summary>
        private void UpdateLayout()
        {
            SuspendLayout();

            // The content panel runs from HEADER_HEIGHT below the top of the client area down to
            // the top of pnlStatus, which is docked at the bottom.
            pnlContent.Bounds = Rectangle.FromLTRB(ClientRectangle.Left, ClientRectangle.Top + FrameForm.HEADER_HEIGHT,
                ClientRectangle.Right, pnlStatus.Top);

            pnlStatus.Padding = DpiHelper.GetScaledPadding(0, 1, 0, 0);

            // Tiles start at a scaled x of 300 and are spaced by a scaled 13. With 113-wide tiles
            // and no scaling, five tiles land at 300, 426, 552, 678 and 804.
            var x = DpiHelper.GetScaledValue(300, ScaleXY.X);
            var padding = DpiHelper.GetScaledValue(13, ScaleXY.X);
            tileDetecting.Visible = tileLibrary.Visible = Program.EnableInternalDetectAndLib;

            // The tile list depends on the detect feature, so disabled tiles are neither shown nor
            // given a slot.
            foreach (var ctrl in Program.EnableInternalDetectAndLib ? (new Control[] { tileDownload, tileDetecting, tileLibrary, tileRecord, tileConvert })
                : (new Control[] {  tileDownload,           tileRecord, tileConvert }))
            {
                // In the simplified-Chinese build, the library and detect tiles are hidden and do
                // not advance x. If one of their pages is showing, the view falls back to
                // Download. Three tiles then sit at 300, 426 and 552.
                if (ctrl == tileLibrary && App.IsChineseSimplified)
                {
                    ctrl.Visible = false;
                    if (libraryTabPage != null && libraryTabPage.Visible)
                        ShowTabPage(MainPageIndex.Download);
                }
                else if (ctrl == tileDetecting && App.IsChineseSimplified)
                {
                    ctrl.Visible = false;
                    if (detectTabPage != null && detectTabPage.Visible)
                        ShowTabPage(MainPageIndex.Download);
                }
                else
                {
                    ctrl.Visible = true;
                    ctrl.Left = x;
                    x += ctrl.Width + padding;
                }
            }

            ResumeLayout();
        }

        /// <summary>
        /// Re-reads every visible string through Lang and ends with UpdateLayout. It runs once from
        /// OnLoad and again on each LanguageChanged.
        /// </summary>
        private void OnLanguageChanged()
        {
            this.Text = App.Name;
            notifyIcon.Text = App.Name;

            tileDownload.Title = Lang.Get("tab_download");
            tileDetecting.Title = Lang.Get("tab_detecting");
            tileLibrary.Title = Lang.Get("tab_library");
            tileRecord.Title = Lang.Get("tab_record");
            tileConvert.Title = Lang.Get("tab_convert");

            tsmiAppsAudioEdit.Text = Lang.Get("app_audio_edit");
            tsmiAppsMoblie.Text = Lang.Get("app_mobile_device");
            tsmiAppsiItunes.Text = Lang.Get("app_itunes");
            tsmiAppsMore.Text = Lang.Get("app_more");

            tsmiMainSettings.Text = Lang.Get("settings");
            tsmiMainUpdate.Text = Lang.Get("check_updates");
            // The register item's text depends on whether accounts are used.
            tsmiMainRegister.Text = Account.UseAccount ? Lang.Get("button_register") : Lang.Get("register");
            tsmiMainLang.Text = Lang.Get("language");
            tsmiMainUserGuide.Text = Lang.Get("tutorial");
            
            tsmiFeedback.Text = Lang.Get("feedback");
            tsmiMainHelp.Text = Lang.Get("help");
            tsmiMainAbout.Text = Lang.Get("about");

            tsmiMainSuggestWebsite.Text = Lang.Get("suggest_website");
            tsmiMainSupport.Text = Lang.Get("support");
            tsmiMainForum.Text = Lang.Get("forum");

            tsmiShowWindow.Text = Lang.Get("show_main_window");
            tsmiOptions.Text = Lang.Get("settings");
            tsmiExit.Text = Lang.Get("exit");
            tsmiAbout.Text = Lang.Get("about");

            // The pause item takes its text from the live recorder status, so a language switch
            // during a pause keeps the Resume wording.
            tsmiPauseRec.Text = Rec.Status == enumRecStatus.Paused ? Lang.Get("rec_record_Resume") : Lang.Get("rec_record_Pause");
            tsmiStopRec.Text = Lang.Get("stop");
            tsmiShowRecToolbar.Text = Lang.Get("rec_options_ShowToolbar");

            UpdateLayout();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the tray icon and the three context menus built with
            // it. Disposing the container releases them with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region 用designer生成的代码
        /// <summary>
        /// Creates every control with its starting position, colors and handlers, and attaches the
        /// menus and status bars. The tray icon is visible from construction. The three recorder
        /// items and their separator start hidden until notifyIconMenu_Opening shows them during
        /// recording.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tileDownload = new Zenvitor.VideoDownloadCapture.Controls.MainTabTile();
            this.tileDetecting = new Zenvitor.VideoDownloadCapture.Controls.MainTabTile();
            this.tileLibrary = new Zenvitor.VideoDownloadCapture.Controls.MainTabTile();
            this.tileRecord = new Zenvitor.VideoDownloadCapture.Controls.MainTabTile();
            this.tileConvert = new Zenvitor.VideoDownloadCapture.Controls.MainTabTile();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyIconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPauseRec = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiStopRec = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiShowRecToolbar = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiShowWindow = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiOptions = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiAbout = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.pnlStatus = new Zenvitor.VideoDownloadCapture.Controls.PanelEx();
            this.convertStatusBar = new Zenvitor.VideoDownloadCapture.Controls.ConvertStatusBar();
            this.recordStatusBar = new Zenvitor.VideoDownloadCapture.Controls.RecordStatusBar();
            this.downloadStatusBar = new Zenvitor.VideoDownloadCapture.Controls.DownloadStatusBar();
            this.sizingGripper1 = new Zenvitor.VideoDownloadCapture.Controls.SizingGripper();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.appsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAppsAudioEdit = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiAppsMoblie = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiAppsiItunes = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiAppsMore = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.mainMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiMainSettings = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiMainLang = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiMainRegister = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMainUserGuide = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiMainForum = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiMainHelp = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiMainSuggestWebsite = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiMainSupport = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiFeedback = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMainUpdate = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.tsmiMainAbout = new Zenvitor.VideoDownloadCapture.Controls.ToolStripMenuItemEx();
            this.notifyIconMenu.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.appsMenu.SuspendLayout();
            this.mainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tileDownload
            // 
            this.tileDownload.BackColor = System.Drawing.Color.Transparent;
            this.tileDownload.ImageHover = null;
            this.tileDownload.ImageNormal = null;
            this.tileDownload.ImageSelected = null;
            this.tileDownload.IsSelected = false;
            this.tileDownload.Location = new System.Drawing.Point(300, 0);
            this.tileDownload.Name = "tileDownload";
            this.tileDownload.Size = new System.Drawing.Size(113, 95);
            this.tileDownload.SuspendBeSelected = false;
            this.tileDownload.TabIndex = 0;
            this.tileDownload.Title = "Download";
            // 
            // tileDetecting
            // 
            this.tileDetecting.BackColor = System.Drawing.Color.Transparent;
            this.tileDetecting.ImageHover = null;
            this.tileDetecting.ImageNormal = null;
            this.tileDetecting.ImageSelected = null;
            this.tileDetecting.IsSelected = false;
            this.tileDetecting.Location = new System.Drawing.Point(426, 0);
            this.tileDetecting.Name = "tileDetecting";
            this.tileDetecting.Size = new System.Drawing.Size(113, 95);
            this.tileDetecting.SuspendBeSelected = false;
            this.tileDetecting.TabIndex = 1;
            this.tileDetecting.Title = "Detecting";
            // 
            // tileLibrary
            // 
            this.tileLibrary.BackColor = System.Drawing.Color.Transparent;
            this.tileLibrary.ImageHover = null;
            this.tileLibrary.ImageNormal = null;
            this.tileLibrary.ImageSelected = null;
            this.tileLibrary.IsSelected = false;
            this.tileLibrary.Location = new System.Drawing.Point(553, 0);
            this.tileLibrary.Name = "tileLibrary";
            this.tileLibrary.Size = new System.Drawing.Size(113, 95);
            this.tileLibrary.SuspendBeSelected = false;
            this.tileLibrary.TabIndex = 2;
            this.tileLibrary.Title = "Library";
            // 
            // tileRecord
            // 
            this.tileRecord.BackColor = System.Drawing.Color.Transparent;
            this.tileRecord.ImageHover = null;
            this.tileRecord.ImageNormal = null;
            this.tileRecord.ImageSelected = null;
            this.tileRecord.IsSelected = false;
            this.tileRecord.Location = new System.Drawing.Point(679, 0);
            this.tileRecord.Name = "tileRecord";
            this.tileRecord.Size = new System.Drawing.Size(113, 95);
            this.tileRecord.SuspendBeSelected = false;
            this.tileRecord.TabIndex = 3;
            this.tileRecord.Title = "Record";
            // 
            // tileConvert
            // 
            this.tileConvert.BackColor = System.Drawing.Color.Transparent;
            this.tileConvert.ImageHover = null;
            this.tileConvert.ImageNormal = null;
            this.tileConvert.ImageSelected = null;
            this.tileConvert.IsSelected = false;
            this.tileConvert.Location = new System.Drawing.Point(804, 0);
            this.tileConvert.Name = "tileConvert";
            this.tileConvert.Size = new System.Drawing.Size(113, 95);
            this.tileConvert.SuspendBeSelected = false;
            this.tileConvert.TabIndex = 4;
            this.tileConvert.Title = "Convert";
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.notifyIconMenu;
            this.notifyIcon.Text = "Video Download Capture";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // notifyIconMenu
            // 
            this.notifyIconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPauseRec,
            this.tsmiStopRec,
            this.tsmiShowRecToolbar,
            this.toolStripSeparator2,
            this.tsmiShowWindow,
            this.tsmiOptions,
            this.tsmiAbout,
            this.toolStripSeparator1,
            this.tsmiExit});
            this.notifyIconMenu.Name = "notifyIconMenu";
            this.notifyIconMenu.Size = new System.Drawing.Size(240, 268);
            this.notifyIconMenu.Opening += new System.ComponentModel.CancelEventHandler(this.notifyIconMenu_Opening);
            // 
            // tsmiPauseRec
            // 
            this.tsmiPauseRec.BackColor = System.Drawing.Color.White;
            this.tsmiPauseRec.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiPauseRec.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiPauseRec.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiPauseRec.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiPauseRec.HoverImage = null;
            this.tsmiPauseRec.Name = "tsmiPauseRec";
            this.tsmiPauseRec.NormalBackColor = System.Drawing.Color.White;
            this.tsmiPauseRec.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiPauseRec.NormalImage = null;
            this.tsmiPauseRec.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiPauseRec.Size = new System.Drawing.Size(241, 36);
            this.tsmiPauseRec.Text = "Pause";
            this.tsmiPauseRec.Visible = false;
            this.tsmiPauseRec.Click += new System.EventHandler(this.tsmiPauseRec_Click);
            // 
            // tsmiStopRec
            // 
            this.tsmiStopRec.BackColor = System.Drawing.Color.White;
            this.tsmiStopRec.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiStopRec.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiStopRec.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiStopRec.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiStopRec.HoverImage = null;
            this.tsmiStopRec.Name = "tsmiStopRec";
            this.tsmiStopRec.NormalBackColor = System.Drawing.Color.White;
            this.tsmiStopRec.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiStopRec.NormalImage = null;
            this.tsmiStopRec.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiStopRec.Size = new System.Drawing.Size(241, 36);
            this.tsmiStopRec.Text = "Stop";
            this.tsmiStopRec.Visible = false;
            this.tsmiStopRec.Click += new System.EventHandler(this.tsmiStopRec_Click);
            // 
            // tsmiShowRecToolbar
            // 
            this.tsmiShowRecToolbar.BackColor = System.Drawing.Color.White;
            this.tsmiShowRecToolbar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiShowRecToolbar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiShowRecToolbar.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiShowRecToolbar.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiShowRecToolbar.HoverImage = null;
            this.tsmiShowRecToolbar.Name = "tsmiShowRecToolbar";
            this.tsmiShowRecToolbar.NormalBackColor = System.Drawing.Color.White;
            this.tsmiShowRecToolbar.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiShowRecToolbar.NormalImage = null;
            this.tsmiShowRecToolbar.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiShowRecToolbar.Size = new System.Drawing.Size(241, 36);
            this.tsmiShowRecToolbar.Text = "Show toolbar";
            this.tsmiShowRecToolbar.Visible = false;
            this.tsmiShowRecToolbar.Click += new System.EventHandler(this.tsmiShowRecToolbar_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(236, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // tsmiShowWindow
            // 
            this.tsmiShowWindow.BackColor = System.Drawing.Color.White;
            this.tsmiShowWindow.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiShowWindow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiShowWindow.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiShowWindow.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiShowWindow.HoverImage = null;
            this.tsmiShowWindow.Name = "tsmiShowWindow";
            this.tsmiShowWindow.NormalBackColor = System.Drawing.Color.White;
            this.tsmiShowWindow.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiShowWindow.NormalImage = null;
            this.tsmiShowWindow.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiShowWindow.Size = new System.Drawing.Size(241, 36);
            this.tsmiShowWindow.Text = "Show Video Download Capture";
            this.tsmiShowWindow.Click += new System.EventHandler(this.tsmiShowWindow_Click);
            // 
            // tsmiOptions
            // 
            this.tsmiOptions.BackColor = System.Drawing.Color.White;
            this.tsmiOptions.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiOptions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiOptions.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiOptions.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiOptions.HoverImage = null;
            this.tsmiOptions.Name = "tsmiOptions";
            this.tsmiOptions.NormalBackColor = System.Drawing.Color.White;
            this.tsmiOptions.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiOptions.NormalImage = null;
            this.tsmiOptions.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiOptions.Size = new System.Drawing.Size(241, 36);
            this.tsmiOptions.Text = "Options";
            this.tsmiOptions.Click += new System.EventHandler(this.tsmiOptions_Click);
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.BackColor = System.Drawing.Color.White;
            this.tsmiAbout.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiAbout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAbout.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiAbout.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiAbout.HoverImage = null;
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.NormalBackColor = System.Drawing.Color.White;
            this.tsmiAbout.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAbout.NormalImage = null;
            this.tsmiAbout.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiAbout.Size = new System.Drawing.Size(241, 36);
            this.tsmiAbout.Text = "About";
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(236, 6);
            // 
            // tsmiExit
            // 
            this.tsmiExit.BackColor = System.Drawing.Color.White;
            this.tsmiExit.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiExit.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiExit.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiExit.HoverImage = null;
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.NormalBackColor = System.Drawing.Color.White;
            this.tsmiExit.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiExit.NormalImage = null;
            this.tsmiExit.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiExit.Size = new System.Drawing.Size(241, 36);
            this.tsmiExit.Text = "Exit";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // pnlStatus
            // 
            this.pnlStatus.BackColor = System.Drawing.Color.White;
            this.pnlStatus.Controls.Add(this.convertStatusBar);
            this.pnlStatus.Controls.Add(this.recordStatusBar);
            this.pnlStatus.Controls.Add(this.downloadStatusBar);
            this.pnlStatus.Controls.Add(this.sizingGripper1);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatus.Location = new System.Drawing.Point(0, 706);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlStatus.Size = new System.Drawing.Size(1200, 36);
            this.pnlStatus.TabIndex = 5;
            this.pnlStatus.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlStatus_Paint);
            // 
            // convertStatusBar
            // 
            this.convertStatusBar.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.convertStatusBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(102)))), ((int)(((byte)(108)))));
            this.convertStatusBar.Location = new System.Drawing.Point(477, 1);
            this.convertStatusBar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.convertStatusBar.Name = "convertStatusBar";
            this.convertStatusBar.Size = new System.Drawing.Size(150, 35);
            this.convertStatusBar.TabIndex = 3;
            // 
            // recordStatusBar
            // 
            this.recordStatusBar.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.recordStatusBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(102)))), ((int)(((byte)(108)))));
            this.recordStatusBar.Location = new System.Drawing.Point(327, 1);
            this.recordStatusBar.Margin = new System.Windows.Forms.Padding(2);
            this.recordStatusBar.Name = "recordStatusBar";
            this.recordStatusBar.Size = new System.Drawing.Size(150, 35);
            this.recordStatusBar.TabIndex = 2;
            // 
            // downloadStatusBar
            // 
            this.downloadStatusBar.Location = new System.Drawing.Point(0, 1);
            this.downloadStatusBar.Name = "downloadStatusBar";
            this.downloadStatusBar.Size = new System.Drawing.Size(327, 35);
            this.downloadStatusBar.TabIndex = 1;
            // 
            // sizingGripper1
            // 
            this.sizingGripper1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.sizingGripper1.BackColor = System.Drawing.Color.Transparent;
            this.sizingGripper1.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.sizingGripper1.Location = new System.Drawing.Point(1188, 24);
            this.sizingGripper1.Name = "sizingGripper1";
            this.sizingGripper1.Size = new System.Drawing.Size(8, 8);
            this.sizingGripper1.TabIndex = 0;
            // 
            // pnlContent
            // 
            this.pnlContent.Location = new System.Drawing.Point(0, 95);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(1200, 611);
            this.pnlContent.TabIndex = 6;
            // 
            // appsMenu
            // 
            this.appsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAppsAudioEdit,
            this.tsmiAppsMoblie,
            this.tsmiAppsiItunes,
            this.tsmiAppsMore});
            this.appsMenu.Name = "appsMenu";
            this.appsMenu.Size = new System.Drawing.Size(202, 148);
            // 
            // tsmiAppsAudioEdit
            // 
            this.tsmiAppsAudioEdit.BackColor = System.Drawing.Color.White;
            this.tsmiAppsAudioEdit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiAppsAudioEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAppsAudioEdit.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiAppsAudioEdit.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiAppsAudioEdit.HoverImage = null;
            this.tsmiAppsAudioEdit.Name = "tsmiAppsAudioEdit";
            this.tsmiAppsAudioEdit.NormalBackColor = System.Drawing.Color.White;
            this.tsmiAppsAudioEdit.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAppsAudioEdit.NormalImage = null;
            this.tsmiAppsAudioEdit.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiAppsAudioEdit.Size = new System.Drawing.Size(203, 36);
            this.tsmiAppsAudioEdit.Text = "Audio edit";
            this.tsmiAppsAudioEdit.Click += new System.EventHandler(this.tsmiAppsAudioEdit_Click);
            // 
            // tsmiAppsMoblie
            // 
            this.tsmiAppsMoblie.BackColor = System.Drawing.Color.White;
            this.tsmiAppsMoblie.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiAppsMoblie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAppsMoblie.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiAppsMoblie.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiAppsMoblie.HoverImage = null;
            this.tsmiAppsMoblie.Name = "tsmiAppsMoblie";
            this.tsmiAppsMoblie.NormalBackColor = System.Drawing.Color.White;
            this.tsmiAppsMoblie.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAppsMoblie.NormalImage = null;
            this.tsmiAppsMoblie.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiAppsMoblie.Size = new System.Drawing.Size(203, 36);
            this.tsmiAppsMoblie.Text = "Add to moblie device";
            this.tsmiAppsMoblie.Click += new System.EventHandler(this.tsmiAppsMoblie_Click);
            // 
            // tsmiAppsiItunes
            // 
            this.tsmiAppsiItunes.BackColor = System.Drawing.Color.White;
            this.tsmiAppsiItunes.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiAppsiItunes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAppsiItunes.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiAppsiItunes.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiAppsiItunes.HoverImage = null;
            this.tsmiAppsiItunes.Name = "tsmiAppsiItunes";
            this.tsmiAppsiItunes.NormalBackColor = System.Drawing.Color.White;
            this.tsmiAppsiItunes.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAppsiItunes.NormalImage = null;
            this.tsmiAppsiItunes.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiAppsiItunes.Size = new System.Drawing.Size(203, 36);
            this.tsmiAppsiItunes.Text = "Add to iTunes";
            this.tsmiAppsiItunes.Click += new System.EventHandler(this.tsmiAppsiItunes_Click);
            // 
            // tsmiAppsMore
            // 
            this.tsmiAppsMore.BackColor = System.Drawing.Color.White;
            this.tsmiAppsMore.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiAppsMore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAppsMore.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiAppsMore.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiAppsMore.HoverImage = null;
            this.tsmiAppsMore.Name = "tsmiAppsMore";
            this.tsmiAppsMore.NormalBackColor = System.Drawing.Color.White;
            this.tsmiAppsMore.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiAppsMore.NormalImage = null;
            this.tsmiAppsMore.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiAppsMore.Size = new System.Drawing.Size(203, 36);
            this.tsmiAppsMore.Text = "More";
            this.tsmiAppsMore.Click += new System.EventHandler(this.tsmiAppsMore_Click);
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMainSettings,
            this.tsmiMainLang,
            this.tsmiMainRegister,
            this.toolStripSeparator3,
            this.tsmiMainUserGuide,
            this.tsmiMainForum,
            this.tsmiMainHelp,
            this.toolStripSeparator4,
            this.tsmiMainUpdate,
            this.tsmiMainAbout});
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(137, 304);
            this.mainMenu.Opening += new System.ComponentModel.CancelEventHandler(this.mainMenu_Opening);
            // 
            // tsmiMainSettings
            // 
            this.tsmiMainSettings.BackColor = System.Drawing.Color.White;
            this.tsmiMainSettings.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiMainSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainSettings.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiMainSettings.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiMainSettings.HoverImage = null;
            this.tsmiMainSettings.Name = "tsmiMainSettings";
            this.tsmiMainSettings.NormalBackColor = System.Drawing.Color.White;
            this.tsmiMainSettings.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainSettings.NormalImage = null;
            this.tsmiMainSettings.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiMainSettings.Size = new System.Drawing.Size(138, 36);
            this.tsmiMainSettings.Text = "Settings";
            this.tsmiMainSettings.Click += new System.EventHandler(this.tsmiMainSettings_Click);
            // 
            // tsmiMainLang
            // 
            this.tsmiMainLang.BackColor = System.Drawing.Color.White;
            this.tsmiMainLang.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiMainLang.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainLang.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiMainLang.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiMainLang.HoverImage = null;
            this.tsmiMainLang.Name = "tsmiMainLang";
            this.tsmiMainLang.NormalBackColor = System.Drawing.Color.White;
            this.tsmiMainLang.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainLang.NormalImage = null;
            this.tsmiMainLang.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiMainLang.Size = new System.Drawing.Size(138, 36);
            this.tsmiMainLang.Text = "Lang";
            // 
            // tsmiMainRegister
            // 
            this.tsmiMainRegister.BackColor = System.Drawing.Color.White;
            this.tsmiMainRegister.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiMainRegister.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainRegister.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiMainRegister.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiMainRegister.HoverImage = null;
            this.tsmiMainRegister.Name = "tsmiMainRegister";
            this.tsmiMainRegister.NormalBackColor = System.Drawing.Color.White;
            this.tsmiMainRegister.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainRegister.NormalImage = null;
            this.tsmiMainRegister.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiMainRegister.Size = new System.Drawing.Size(138, 36);
            this.tsmiMainRegister.Text = "Register";
            this.tsmiMainRegister.Click += new System.EventHandler(this.tsmiMainRegister_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(133, 6);
            // 
            // tsmiMainUserGuide
            // 
            this.tsmiMainUserGuide.BackColor = System.Drawing.Color.White;
            this.tsmiMainUserGuide.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmiMainUserGuide.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainUserGuide.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiMainUserGuide.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiMainUserGuide.HoverImage = null;
            this.tsmiMainUserGuide.Name = "tsmiMainUserGuide";
            this.tsmiMainUserGuide.NormalBackColor = System.Drawing.Color.White;
            this.tsmiMainUserGuide.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainUserGuide.NormalImage = null;
            this.tsmiMainUserGuide.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiMainUserGuide.Size = new System.Drawing.Size(138, 36);
            this.tsmiMainUserGuide.Text = "User guide";
            this.tsmiMainUserGuide.Click += new System.EventHandler(this.tsmiMainUserGuide_Click);
            // 
            // tsmiMainForum
            // 
            this.tsmiMainForum.BackColor = System.Drawing.Color.White;
            this.tsmiMainForum.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmiMainForum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainForum.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiMainForum.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiMainForum.HoverImage = null;
            this.tsmiMainForum.Name = "tsmiMainForum";
            this.tsmiMainForum.NormalBackColor = System.Drawing.Color.White;
            this.tsmiMainForum.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainForum.NormalImage = null;
            this.tsmiMainForum.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiMainForum.Size = new System.Drawing.Size(138, 36);
            this.tsmiMainForum.Text = "Forum";
            this.tsmiMainForum.Click += new System.EventHandler(this.tsmiMainForum_Click);
            // 
            // tsmiMainHelp
            // 
            this.tsmiMainHelp.BackColor = System.Drawing.Color.White;
            this.tsmiMainHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMainSuggestWebsite,
            this.tsmiMainSupport,
            this.tsmiFeedback});
            this.tsmiMainHelp.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmiMainHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainHelp.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiMainHelp.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiMainHelp.HoverImage = null;
            this.tsmiMainHelp.Name = "tsmiMainHelp";
            this.tsmiMainHelp.NormalBackColor = System.Drawing.Color.White;
            this.tsmiMainHelp.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainHelp.NormalImage = null;
            this.tsmiMainHelp.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiMainHelp.Size = new System.Drawing.Size(138, 36);
            this.tsmiMainHelp.Text = "Help";
            // 
            // tsmiMainSuggestWebsite
            // 
            this.tsmiMainSuggestWebsite.BackColor = System.Drawing.Color.White;
            this.tsmiMainSuggestWebsite.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmiMainSuggestWebsite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainSuggestWebsite.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiMainSuggestWebsite.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiMainSuggestWebsite.HoverImage = null;
            this.tsmiMainSuggestWebsite.Name = "tsmiMainSuggestWebsite";
            this.tsmiMainSuggestWebsite.NormalBackColor = System.Drawing.Color.White;
            this.tsmiMainSuggestWebsite.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainSuggestWebsite.NormalImage = null;
            this.tsmiMainSuggestWebsite.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiMainSuggestWebsite.Size = new System.Drawing.Size(200, 36);
            this.tsmiMainSuggestWebsite.Text = "Suggest new videosite";
            this.tsmiMainSuggestWebsite.Click += new System.EventHandler(this.tsmiMainSuggestWebsite_Click);
            // 
            // tsmiMainSupport
            // 
            this.tsmiMainSupport.BackColor = System.Drawing.Color.White;
            this.tsmiMainSupport.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmiMainSupport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainSupport.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiMainSupport.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiMainSupport.HoverImage = null;
            this.tsmiMainSupport.Name = "tsmiMainSupport";
            this.tsmiMainSupport.NormalBackColor = System.Drawing.Color.White;
            this.tsmiMainSupport.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainSupport.NormalImage = null;
            this.tsmiMainSupport.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiMainSupport.Size = new System.Drawing.Size(200, 36);
            this.tsmiMainSupport.Text = "Support";
            this.tsmiMainSupport.Click += new System.EventHandler(this.tsmiMainSupport_Click);
            // 
            // tsmiFeedback
            // 
            this.tsmiFeedback.BackColor = System.Drawing.Color.White;
            this.tsmiFeedback.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmiFeedback.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiFeedback.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiFeedback.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiFeedback.HoverImage = null;
            this.tsmiFeedback.Name = "tsmiFeedback";
            this.tsmiFeedback.NormalBackColor = System.Drawing.Color.White;
            this.tsmiFeedback.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiFeedback.NormalImage = null;
            this.tsmiFeedback.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiFeedback.Size = new System.Drawing.Size(200, 36);
            this.tsmiFeedback.Text = "Feedback";
            this.tsmiFeedback.Click += new System.EventHandler(this.tsmiFeedback_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(133, 6);
            // 
            // tsmiMainUpdate
            // 
            this.tsmiMainUpdate.BackColor = System.Drawing.Color.White;
            this.tsmiMainUpdate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsmiMainUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainUpdate.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiMainUpdate.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiMainUpdate.HoverImage = null;
            this.tsmiMainUpdate.Name = "tsmiMainUpdate";
            this.tsmiMainUpdate.NormalBackColor = System.Drawing.Color.White;
            this.tsmiMainUpdate.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainUpdate.NormalImage = null;
            this.tsmiMainUpdate.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiMainUpdate.Size = new System.Drawing.Size(138, 36);
            this.tsmiMainUpdate.Text = "Update";
            this.tsmiMainUpdate.Click += new System.EventHandler(this.tsmiMainUpdate_Click);
            // 
            // tsmiMainAbout
            // 
            this.tsmiMainAbout.BackColor = System.Drawing.Color.White;
            this.tsmiMainAbout.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmiMainAbout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainAbout.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tsmiMainAbout.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(235)))));
            this.tsmiMainAbout.HoverImage = null;
            this.tsmiMainAbout.Name = "tsmiMainAbout";
            this.tsmiMainAbout.NormalBackColor = System.Drawing.Color.White;
            this.tsmiMainAbout.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.tsmiMainAbout.NormalImage = null;
            this.tsmiMainAbout.Padding = new System.Windows.Forms.Padding(2, 8, 0, 8);
            this.tsmiMainAbout.Size = new System.Drawing.Size(138, 36);
            this.tsmiMainAbout.Text = "About";
            this.tsmiMainAbout.Click += new System.EventHandler(this.tsmiMainAbout_Click);
            // 
            // VDCMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1200, 742);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.tileConvert);
            this.Controls.Add(this.tileRecord);
            this.Controls.Add(this.tileLibrary);
            this.Controls.Add(this.tileDetecting);
            this.Controls.Add(this.tileDownload);
            this.Name = "VDCMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Video Download Capture";
            this.notifyIconMenu.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.appsMenu.ResumeLayout(false);
            this.mainMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Container passed to the tray icon and context menus at creation and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MainTabTile tileDownload;
        private MainTabTile tileDetecting;
        private MainTabTile tileLibrary;
        private MainTabTile tileRecord;
        private MainTabTile tileConvert;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip notifyIconMenu;
        private ToolStripMenuItemEx tsmiShowWindow;
        private ToolStripMenuItemEx tsmiOptions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItemEx tsmiExit;
        /// <summary>
        /// Docked to the bottom. Its top edge is the lower bound UpdateLayout gives pnlContent.
        /// </summary>
        private PanelEx pnlStatus;
        /// <summary>
        /// Hosts all tab pages docked to fill. UpdateLayout resets its bounds on every resize.
        /// </summary>
        private System.Windows.Forms.Panel pnlContent;
        private SizingGripper sizingGripper1;
        private System.Windows.Forms.ContextMenuStrip appsMenu;
        private System.Windows.Forms.ContextMenuStrip mainMenu;
        private ToolStripMenuItemEx tsmiAppsAudioEdit;
        private ToolStripMenuItemEx tsmiAppsMoblie;
        private ToolStripMenuItemEx tsmiAppsiItunes;
        private ToolStripMenuItemEx tsmiAppsMore;
        private ToolStripMenuItemEx tsmiMainSettings;
        private ToolStripMenuItemEx tsmiMainLang;
        private ToolStripMenuItemEx tsmiMainRegister;
        private ToolStripMenuItemEx tsmiMainUpdate;
        private ToolStripMenuItemEx tsmiMainHelp;
        private ToolStripMenuItemEx tsmiMainAbout;
        /// <summary>
        /// Shared by the download, detect and library pages. The record and convert pages each have
        /// their own bar.
        /// </summary>
        private DownloadStatusBar downloadStatusBar;
        private ConvertStatusBar convertStatusBar;
        private RecordStatusBar recordStatusBar;
        private ToolStripMenuItemEx tsmiAbout;
        private ToolStripMenuItemEx tsmiPauseRec;
        private ToolStripMenuItemEx tsmiStopRec;
        private ToolStripMenuItemEx tsmiShowRecToolbar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItemEx tsmiMainSuggestWebsite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItemEx tsmiMainUserGuide;
        private ToolStripMenuItemEx tsmiMainSupport;
        private ToolStripMenuItemEx tsmiFeedback;
        private ToolStripMenuItemEx tsmiMainForum;
        #endregion

    }
}
