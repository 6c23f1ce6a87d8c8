/*
 * Keeps the UI language in step with the saved setting. Initilize loads the language list through
 * Lang and picks a LangInfo from AppSettings.Language, falling back to English and then to the
 * first entry, and applies that choice to Lang.CurrentLanguageName. ChangeLanguage updates the
 * setting, Lang and CurLangInfo for a later choice and then raises LanguageChanged. The menu
 * loaders build one item per language, tagged with its LangInfo, whose clicks lead back into
 * ChangeLanguage; they read Lang.LangInfos and the setting that Initilize normalises, so they
 * depend on it having run.
 */
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Controls;
using log4net;
using System;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
    /// <summary>
    /// Did not handle the changing language in Program.cs or VDCMainForm.SettingsAndDataForm.cs
    /// due to there are some code needs to change language directly.
    /// </summary>
    static class LangHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(LangHelper));

        /// <summary>
        /// Function signature for LanguageChanged event
        /// </summary>
        [Serializable]
        public delegate void LangChangedEventHandler();
        /// <summary>
        /// Receives an event when the language is changed
        /// </summary>
        public static event LangChangedEventHandler LanguageChanged = delegate { };
        
        /// <summary>
        /// Stays null if no language list was loaded or initialisation threw; ChangeLanguage then
        /// accepts any non-null language.
        /// </summary>
        public static LangInfo CurLangInfo { get; private set; }

        public static void Initilize()
        {
            try
            {
                Lang.Init(string.Empty, true);

                if (Lang.LangInfos == null || Lang.LangInfos.Length == 0)
                {
                    log.WarnFormat("No lang info loaded.");
                    return;
                }

                CurLangInfo = CheckCurrentLanguage();
                if (CurLangInfo != null)
                {
                    Lang.CurrentLanguageName = CurLangInfo.LanguageName;
                }
                else 
                {
                    log.ErrorFormat("Failed to get lang info, setting is {0}.", AppSettings.Language);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so startup continues with CurLangInfo possibly still
                // null.
                log.ErrorFormat("Error in initialize language, {0}.", ex.Message);
            }
        }

        public static void ChangeLanguage(LangInfo info)
        {
            // Null input, or the language already in use, returns without touching the setting or
            // raising LanguageChanged, so picking the checked item again does nothing.
            if (info == null || (CurLangInfo != null && CurLangInfo.LanguageName == info.LanguageName))
            {
                return;
            }

            try
            {
                AppSettings.Language = info.LanguageName;
                Lang.CurrentLanguageName = info.LanguageName;
                CurLangInfo = info;
                // The event starts with an empty delegate, so it can be raised without a null
                // check. A throwing handler lands in the catch below after the state has already
                // changed.
                LanguageChanged();
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in changing language, {0}, {1}.", info.LanguageName, ex.ToString());
            }
        }

        public static void ChangeLanguage(string langName)
        {
            // The lookup is an exact, case-sensitive name match; an empty name, an empty list or a
            // name with no match does nothing.
            if (string.IsNullOrEmpty(langName) || Lang.LangInfos == null || Lang.LangInfos.Length == 0)
            {
                return;
            }

            foreach (var info in Lang.LangInfos)
            {
                if (info.LanguageName == langName)
                {
                    ChangeLanguage(info);
                    break;
                }
            }
        }

        public static void LoadUILangItems(ToolStripMenuItem langMenu)
        {
            if (langMenu == null)
            {
                return;
            }

            langMenu.ImageScaling = ToolStripItemImageScaling.None;

            var langInfos = Lang.LangInfos;
            if (langInfos != null)
            {
                foreach (var info in langInfos)
                {
                    if (info == null)
                    {
                        continue;
                    }

                    // The menu is not cleared first, so calling this twice lists every language
                    // twice.
                    langMenu.DropDownItems.Add(CreateMenuItem(info));
                }
            }
        }

        public static void LoadUILangItems(ContextMenuStrip langMenu)
        {
            if (langMenu == null)
            {
                return;
            }

            // The context menu overload uses a DPI-scaled 16×11 image size instead of turning
            // image scaling off.
            langMenu.ImageScalingSize = DpiHelper.GetScaledSize(16, 11);

            var langInfos = Lang.LangInfos;
            if (langInfos != null)
            {
                foreach (LangInfo info in langInfos)
                {
                    if (info == null)
                    {
                        continue;
                    }

                    langMenu.Items.Add(CreateMenuItem(info));
                }
            }
        }

        private static ToolStripMenuItemEx CreateMenuItem(LangInfo info)
        {
            // Checked compares against the normalised AppSettings.Language, and Tag carries the
            // LangInfo that OnLangMenuItemClicked reads back.
            var item = new ToolStripMenuItemEx()
            {
                Text = info.DisplayName,
                Tag = info,
                ImageScaling = ToolStripItemImageScaling.SizeToFit,
                Checked = AppSettings.Language == info.LanguageName,
                HoverForeColorAsChecked = true,
            };

            item.Click += OnLangMenuItemClicked;

            return item;
        }

        private static void OnLangMenuItemClicked(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            if (item == null)
            {
                return;
            }

            var langInfo = item.Tag as LangInfo;
            if (langInfo == null)
            {
                return;
            }

            // The setting is also written here, so it is stored even when ChangeLanguage returns
            // early because CurLangInfo already has that name.
            AppSettings.Language = langInfo.LanguageName;
            try
            {
                LangHelper.ChangeLanguage(langInfo);
            }
            catch (Exception ex)
            {
                log.WarnFormat("Error in change language, {0}.", ex.Message);
            }

            // Check marks move to the clicked item only when it sits in a ContextMenuStrip; items
            // with other owners keep their Checked state.
            var menu = item.Owner as ContextMenuStrip;
            if (menu != null)
            {
                foreach (ToolStripMenuItem menuItem in menu.Items)
                {
                    menuItem.Checked = (menuItem == item);
                }
            }
        }

        /// <summary>
        /// For version 6.4.1.0
        /// </summary>
        /// <returns></returns>
        private static LangInfo CheckCurrentLanguage()
        {
            // An exact match on the saved setting wins at once, even if English appeared earlier.
            // Otherwise the entry named "English" is chosen, or else the first entry, and the
            // fallback is written back to the setting. For example, a saved "French" with the list
            // Deutsch and English returns English and rewrites the setting. Returns null only for
            // a missing or empty list.
            if (Lang.LangInfos == null || Lang.LangInfos.Length == 0)
            {
                return null;
            }

            bool hasLangCfg = !string.IsNullOrEmpty(AppSettings.Language);
            LangInfo engLangInfo = null;

            foreach (var info in Lang.LangInfos)
            {
                if (info != null)
                {
                    if (hasLangCfg && info.LanguageName == AppSettings.Language)
                    {
                        return info;
                    }
                    else if (info.LanguageName == "English")
                    {
                        engLangInfo = info;
                    }
                }
            }

            if (engLangInfo != null)
            {
                AppSettings.Language = engLangInfo.LanguageName;
                return engLangInfo;
            }

            // Just get the first lang info
            AppSettings.Language = Lang.LangInfos[0].LanguageName;
            return Lang.LangInfos[0];
        }
    }
}
