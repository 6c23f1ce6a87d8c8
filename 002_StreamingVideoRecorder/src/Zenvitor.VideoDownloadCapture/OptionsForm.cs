/*
 * Modal options dialog that pairs each side-bar label with one page control per PageIndex. All
 * pages are stacked in pnlPages, and only the selected page is visible. ShowForm keeps at most one
 * dialog open through a static field, picks the starting page, and centers the dialog on the owner
 * when the owner is usable. OK asks each page that needs saving to save, and it persists
 * AppSettings and closes only when all pages succeed. The constructor's steps run in order: labels
 * exist before pages are wired, and the side-bar color set by LoadVisualStyles is reused by
 * SelectPage for highlighting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using log4net;
using Zenvitor.VideoDownloadCapture.Controls;
using Zenvitor.CommUtilities;

namespace Zenvitor.VideoDownloadCapture
{
    public partial class OptionsForm : PopupFrameForm
    {
        private static ILog s_log = LogManager.GetLogger("S_OptionsForm");
        /// <summary>
        /// Holds the dialog while its modal loop runs; ShowForm clears it in finally, so a second
        /// call during that time only brings the open dialog forward.
        /// </summary>
        private static OptionsForm showingInstance = null;

        public enum PageIndex
        {
            General,
            Download,
            Format,
            Recorder,
            Convert,
            Account,
        }

        private class TabPageCtrls
        { 
            public Label TileLabel { get; set; }

            public OptionsTabPage TabPage { get; set; }
        }

        /// <summary>
        /// Filled once by InitializeOptionsPages; SelectPage, SaveAllConfigs and OnLanguageChanged
        /// all walk it.
        /// </summary>
        Dictionary<PageIndex, TabPageCtrls> optCtrls = new Dictionary<PageIndex, TabPageCtrls>();

        private OptionsForm()
        {
            InitializeComponent();
            // InitializeComponent must create the labels before pages are hooked to them, and
            // optCtrls must be filled before OnLanguageChanged relabels the pages.
            this.InitializeOptionsPages();
            this.LoadVisualStyles();
            this.OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        public static void ShowForm(IWin32Window owner, PageIndex showingTab = PageIndex.General)
        {
            if (showingInstance != null)
            {
                showingInstance.BringToFront();
                return;
            }

            try
            {
                var frm = new OptionsForm();
                showingInstance = frm;

                // An owner that is not a Form becomes null here and takes the centered-on-screen
                // path below.
                frm.Owner = owner as Form;
                // The page is selected before showing, so the dialog opens directly on the
                // requested tab.
                frm.SelectPage(showingTab);
                // A missing, hidden or minimized owner gives CenterParent nothing useful to center
                // on, so the dialog is centered on the screen and shown without an owner.
                if (frm.Owner == null ||
                    !frm.Owner.Visible ||
                    frm.Owner.WindowState == FormWindowState.Minimized)
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                }
                else 
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog(owner);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; finally still resets showingInstance, so the next call
                // can open a fresh dialog.
                s_log.Error("Show form error: " + ex.ToString());
            }
            finally
            {
                showingInstance = null;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult ends the modal dialog; when a page refuses to save, the dialog
            // stays open on that page.
            if (this.SaveAllConfigs())
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

		/// <summary>
        /// Load with fix.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="cboCtrl"></param>
        /// <param name="dataArray"></param>
        /// <param name="curValue">The current saving config.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <param name="showingArray">The string value to be showed.</param>
        /// <param name="fix">Whether to fix the saving config.</param>
        /// <returns>The real value, maybe fixed to the default value.</returns>
        public static T LoadItemsWithFix<T>(ref ComboBox cboCtrl, 
            T[] dataArray, 
            T curValue, 
            T defaultValue, 
            string[] showingArray = null,
            bool fix = true)
        {
            // Fills the list and selects the entry whose ToString() matches curValue ignoring
            // case; if several entries match, the last one wins. With no match and fix true, the
            // entry matching defaultValue is selected and defaultValue is returned for the caller
            // to store. With fix false, curValue is returned and nothing is selected. Example:
            // data {"mp4","avi"}, current "MKV", default "avi" selects index 1 and returns "avi";
            // current "MP4" selects index 0 and returns "MP4" unchanged.
            cboCtrl.Items.Clear();

            // Display and data arrays of different lengths leave the control empty, and curValue
            // is returned untouched.
            if (showingArray != null && dataArray.Length != showingArray.Length)
            {
                return curValue;
            }

            // Load data and try to select current value
            for (int i = 0; i < dataArray.Length; i++)
            {
                if (showingArray != null)
                {
                    cboCtrl.Items.Add(showingArray[i]);
                }
                else
                {
                    cboCtrl.Items.Add(dataArray[i].ToString());
                }

                if (dataArray[i].ToString().ToLower() == curValue.ToString().ToLower())
                {
                    cboCtrl.SelectedIndex = i;
                }
            }

            // Selected means found the exact index of current value in data array
            if (cboCtrl.SelectedIndex != -1)
            {
                return curValue;
            }

            // Can't find the current value, select default one and save the default value.
            if (fix)
            {
                for (int i = 0; i < dataArray.Length; i++)
                {
                    if (dataArray[i].ToString().ToLower() == defaultValue.ToString().ToLower())
                    {
                        cboCtrl.SelectedIndex = i;
                        break;
                    }
                }

                // defaultValue is returned even when no entry matches it, in which case nothing is
                // selected.
                return defaultValue;
            }

            return curValue;
        }

        public static T LoadItemsWithFix<T>(ref ListBox cboCtrl,
            T[] dataArray,
            T curValue,
            T defaultValue,
            string[] showingArray = null,
            bool fix = true)
        {
            // Same matching and fallback rules as the ComboBox overload, applied to a ListBox.
            cboCtrl.Items.Clear();

            if (showingArray != null && dataArray.Length != showingArray.Length)
            {
                return curValue;
            }

            // Load data and try to select current value
            for (int i = 0; i < dataArray.Length; i++)
            {
                if (showingArray != null)
                {
                    cboCtrl.Items.Add(showingArray[i]);
                }
                else
                {
                    cboCtrl.Items.Add(dataArray[i].ToString());
                }

                if (dataArray[i].ToString().ToLower() == curValue.ToString().ToLower())
                {
                    cboCtrl.SelectedIndex = i;
                }
            }

            // Selected means found the exact index of current value in data array
            if (cboCtrl.SelectedIndex != -1)
            {
                return curValue;
            }

            // Can't find the current value, select default one and save the default value.
            if (fix)
            {
                for (int i = 0; i < dataArray.Length; i++)
                {
                    if (dataArray[i].ToString().ToLower() == defaultValue.ToString().ToLower())
                    {
                        cboCtrl.SelectedIndex = i;
                        break;
                    }
                }

                return defaultValue;
            }

            return curValue;
        }

        private void InitializeOptionsPages()
        {
            this.optCtrls.Clear();

            this.optCtrls.Add(PageIndex.General, new TabPageCtrls()
            {
                TileLabel = this.lblGeneral,
                TabPage = new OptGeneralPage(),
            });
            this.optCtrls.Add(PageIndex.Download, new TabPageCtrls()
            {
                TileLabel = this.lblDownload,
                TabPage = new OptDownloadPage(),
            });
            this.optCtrls.Add(PageIndex.Format, new TabPageCtrls()
            {
                TileLabel = this.lblFormats,
                TabPage = new OptFormatsPage(),
            });
            this.optCtrls.Add(PageIndex.Recorder, new TabPageCtrls()
            {
                TileLabel = this.lblRecorder,
                TabPage = new OptRecorderPage(),
            });
            this.optCtrls.Add(PageIndex.Convert, new TabPageCtrls()
            {
                TileLabel = this.lblConvert,
                TabPage = new OptConvertPage(),
            });
            this.optCtrls.Add(PageIndex.Account, new TabPageCtrls()
            {
                TileLabel = this.lblAccount,
                TabPage = new OptAccountPage(),
            });

            // Every page fills pnlPages and starts hidden; SelectPage later makes exactly the
            // chosen one visible.
            foreach (var item in this.optCtrls)
            {
                // Add currently a certain flow behavior without TabControl.
                item.Value.TabPage.Dock = DockStyle.Fill;
                item.Value.TabPage.Visible = false;
                item.Value.TabPage.BackColor = Color.White;
                this.pnlPages.Controls.Add(item.Value.TabPage);

                // The lambda captures the per-iteration foreach variable, so each label selects
                // its own page.
                item.Value.TileLabel.Click += (sender, e) =>
                { 
                    this.SelectPage(item.Key);
                };
            }
        }

        private void SelectPage(PageIndex pageIndex)
        { 
            // The selected label shows the side-bar color on white, merging with the white page;
            // all others revert to white text on a transparent background.
            foreach (var item in this.optCtrls)
            {
                if (item.Key == pageIndex)
                {
                    item.Value.TileLabel.ForeColor = this.pnlLeft.BackColor;
                    item.Value.TileLabel.BackColor = Color.White;
                    item.Value.TabPage.Visible = true;
                }
                else 
                {
                    item.Value.TileLabel.ForeColor = Color.White;
                    item.Value.TileLabel.BackColor = Color.Transparent;
                    item.Value.TabPage.Visible = false;
                }
            }
        }

		private bool SaveAllConfigs()
        {
            // Pages whose NeedSaveConfig is false are skipped. The first page whose SaveConfigs
            // returns false is shown and stops the loop before AppSettings.Save runs; pages
            // earlier in the loop have already run SaveConfigs.
            foreach (var item in this.optCtrls)
            {
                if (!item.Value.TabPage.NeedSaveConfig)
                {
                    continue;
                }

                if (!item.Value.TabPage.SaveConfigs())
                {
                    this.SelectPage(item.Key);
                    return false;
                }
            }

            AppSettings.Save();
            return true;
        }

        private void LoadVisualStyles()
        {
            // SelectPage reuses this color as the highlight text color, so it must be set before
            // any page is selected.
            this.pnlLeft.BackColor = ResMgr.Table.MainThemeColor;
            this.picOptLogo.Image = ResMgr.Table.OptionsLogo;
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();

            var labels = new[]
            { 
                this.lblGeneral,
                this.lblDownload,
                this.lblConvert,
                this.lblRecorder,
                this.lblAccount,
                this.lblFormats,
            };

            foreach (var item in labels)
            {
                // Labels get a DPI-scaled 180×40, the designer's unscaled size.
                item.Size = DpiHelper.GetScaledSize(180, 40);
            }

            // The page area spans horizontally from the side bar's right edge to this.Right, and
            // vertically from a DPI-scaled 32 down to the top of the button bar.
            pnlPages.Bounds = Rectangle.FromLTRB(
                pnlLeft.Right,
                DpiHelper.GetScaledValue(32, ScaleXY.Y),
                this.Right,
                this.pnlBottom.Top);

            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            foreach (var item in this.optCtrls)
            {
                // Pages relabel themselves first, then the side-bar and button texts change, and
                // UpdateLayout runs last so sizing follows the new texts.
                item.Value.TabPage.UpdateLanguage();
            }

            this.lblGeneral.Text = Lang.Get("rec_options_general");
            this.lblDownload.Text = Lang.Get("tab_download");
            this.lblRecorder.Text = Lang.Get("tab_record");
            this.lblConvert.Text = Lang.Get("tab_convert");
            this.lblAccount.Text = Lang.Get("account");
            this.lblFormats.Text = Lang.Get("format");

            this.btnOK.TextStr = Lang.Get("ok");
            this.btnCancel.TextStr = Lang.Get("cancel");

            this.UpdateLayout();
        }
    }
}
