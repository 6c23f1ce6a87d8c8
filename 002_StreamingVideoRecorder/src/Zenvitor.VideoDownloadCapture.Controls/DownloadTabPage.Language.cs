/*
 * Relabels a download tab page for the current language, rewrites certain page-numbered video
 * URLs, and frees its designer components. OnLanguageChanged takes every tab title, tooltip,
 * context-menu text and grid column header from Lang.Get, then refreshes counts and layout.
 * Changed_Url returns either a rewritten page address or its input unchanged. Dispose frees the
 * component container before handing off to the base class.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.Infrastructure.Extension;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    public partial class DownloadTabPage : MainTabPage
    {
        /// <summary>
        /// Several keys are shared by more than one control, so one change to a translation such as
        /// "remove_selected", "open_folder" or "source" shows up on the toolbar, in more than one
        /// list menu and in several grids at once.
        /// </summary>
        private void OnLanguageChanged()
        {
            tabDownloading.Title = Lang.Get("downloading", false, false);
            tabTrash.Title = Lang.Get("trash", false, false);
            // Runs right after the two tab titles are reset and before the remaining texts are
            // set.
            UpdateItemsCount();
            btnPasteDownload.TextStr = Lang.Get("tip_paste_url", false, false);
            btnBatch.SetToolTipText(Lang.Get("download_multi_add", false, false));
            btnDownType.SetToolTipText(Lang.Get("download_type", false, false));
            btnStart.SetToolTipText(Lang.Get("download_menu_start", false, false));
            btnStop.SetToolTipText(Lang.Get("stop", false, false));
            btnOpenFolder.SetToolTipText(Lang.Get("open_folder", false, false));
            btnDelSel.SetToolTipText(Lang.Get("remove_selected", false, false));
            tsmiDlingSelAll.Text = Lang.Get("list_select_all", false, false);
            tsmiDlingDeselAll.Text = Lang.Get("list_select_none", false, false);
            tsmiDlingSelFailed.Text = Lang.Get("failed", false, false);
            tsmiDlingSelPaused.Text = Lang.Get("stopped", false, false);
            tsmiDlingSel.Text = Lang.Get("downloading", false, false);
            tsmiDlingStart.Text = Lang.Get("download_menu_start", false, false);
            tsmiDlingStop.Text = Lang.Get("stop", false, false);
            tsmiDlingRename.Text = Lang.Get("rec_record_Rename", false, false);
            tsmiDlingRemoveSel.Text = Lang.Get("remove_selected", false, false);
            tsmiDlingClear.Text = Lang.Get("clear_task", false, false);
            tsmiDlingOpenFolder.Text = Lang.Get("open_folder", false, false);
            tsmiDlingPlay.Text = Lang.Get("play", false, false);
            tsmiDlingShowLog.Text = Lang.Get("download_log", false, false);
            tsmiCmptedPlay.Text = Lang.Get("play", false, false);
            tsmiCmptedOpenFolder.Text = Lang.Get("open_folder", false, false);
            tsmiCmptedRemoveSel.Text = Lang.Get("remove_selected", false, false);
            tsmiCmptedClear.Text = Lang.Get("clear_task", false, false);
            tsmiCmptedRename.Text = Lang.Get("rec_record_Rename", false, false);
            tsmiCmptedLog.Text = Lang.Get("download_log", false, false);
            tsmiCmptedAddTo.Text = Lang.Get("add_to", false, false);
            tsmiCmptedConvert.Text = Lang.Get("convert", false, false);
            tsmiCmptedMobile.Text = Lang.Get("app_mobile_device", false, false);
            tsmiCmptediTunes.Text = Lang.Get("app_itunes", false, false);
            tsmiTrashRestart.Text = Lang.Get("download_menu_restart", false, false);
            tsmiTrashRemoveSel.Text = Lang.Get("remove_selected", false, false);
            tsmiTrashClear.Text = Lang.Get("clear_task", false, false);
            tsmiTrashRestore.Text = Lang.Get("task_restore", false, false);
            tsmiDownTypeVideo.Text = Lang.Get("video", false, false);
            tsmiDownTypeAudio.Text = Lang.Get("audio", false, false);
            colTrashFileName.HeaderText = Lang.Get("download_listheader_filename", false, false);
            colTrashSize.HeaderText = Lang.Get("download_listheader_size", false, false);
            colTrashDate.HeaderText = Lang.Get("date", false, false);
            colTrashSource.HeaderText = Lang.Get("source", false, false);
            colCompletedFileName.HeaderText = Lang.Get("download_listheader_filename", false, false);
            colCompletedSize.HeaderText = Lang.Get("download_listheader_size", false, false);
            colCompletedDate.HeaderText = Lang.Get("date", false, false);
            colCompletedDuration.HeaderText = Lang.Get("duration", false, false);
            colCompletedSource.HeaderText = Lang.Get("source", false, false);
            colDownloadSpeed.HeaderText = Lang.Get("download_listheader_speed", false, false);
            colDownloadSize.HeaderText = Lang.Get("download_listheader_size", false, false);
            colDownloadSource.HeaderText = Lang.Get("source", false, false);
            colDownloadStatus.HeaderText = Lang.Get("download_listheader_status", false, false);
            colDownloadFileName.HeaderText = Lang.Get("download_listheader_filename", false, false);
            colDownloadProgress.HeaderText = Lang.Get("download_listheader_progress", false, false);
            // Called only after every text has been replaced, so it works from the new strings
            // rather than those of the previous language.
            UpdateLayout();
        }

        /// <summary>
        /// Returns the input unchanged if it is blank, cannot be parsed as a URI, has a host
        /// without bilibili.com in it, or has no "page" anywhere in it.
        /// </summary>
        private string Changed_Url(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                return url;

            // Any exception raised inside, whether by the Uri constructor or by the index
            // fallback, is swallowed by the empty catch, and the url is returned as it came in.
            try
            {
                Uri uri = new Uri(url).ForceCanonical();
                string host = uri.Host;

                if (new[] { "bilibili.com" }.Any(s => host.Contains(s, StringComparison.OrdinalIgnoreCase)) &&
                    new[] { "page" }.Any(s => url.Contains(s, StringComparison.OrdinalIgnoreCase)))
                {
                    // Drops the fragment, takes the text after the last '?', and looks for a page
                    // pair. For example, "…/video/abc?p=1&page=3#t" yields "3". Without such a
                    // pair it falls back to whatever follows the first '=' in the full url. If
                    // there is no '=', the indexing throws and the catch keeps the url as it was.
                    string index = url.Split('#')[0].Split('?').Last().Split('&').Select(p => p.Split('='))
                        .Where(p => p.Length > 1 && p[0].Equals("page", StringComparison.OrdinalIgnoreCase))
                        .Select(p => p[1]).FirstOrDefault() ?? url.Split('=')[1];
                    // Keeps the url up to its last '/' and replaces everything after it. For
                    // example, a bilibili.com URL ending in /video/abc?page=3 becomes one ending
                    // in /video/index_3.html.
                    url = url.Substring(0, url.LastIndexOf('/')) + "/index_" + index + ".html";
                }
            }
            catch { }

            return url;
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the component container only on an explicit dispose, not from a finalizer, and
            // skips it if the container was never created.
            if (disposing && (this.components != null))
                this.components.Dispose();
            // Base disposal runs in both cases, after the components are freed.
            base.Dispose(disposing);
        }
    }
}
