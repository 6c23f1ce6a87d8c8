/*
 * Supplies one complete skin for the user interface as an implementation of IResourceTable: each
 * property is a get-only accessor that returns either a fixed RGB Color or an Image or Icon read
 * from one of the resource classes ResourceSVR, ResourceRec2, ResourceAudio or
 * Properties.Resources. The class declares no fields and keeps no state, so getters can be read at
 * any time, in any order and from any caller, and every read goes straight to the resource class
 * behind it. Controls usually pick one property per visual state, most often a Normal, Hover and
 * Down (or Selected) triple, and many properties return the same resource as another property, so
 * one image can appear in several places.
 */
using System.Drawing.Drawing2D;
using System.Drawing;
using Zenvitor.VideoDownloadCapture.Resource;

namespace Zenvitor.VideoDownloadCapture
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly. Because every member is a
    /// get-only property without a backing field, nothing in the class can change after
    /// construction and no constructor or initialisation order has to be respected; adding a member
    /// to IResourceTable means adding a matching getter here or the class no longer compiles.
    /// </summary>
    class SvrNormalResourceTable : IResourceTable
    {

        /// <summary>
        /// The three-argument FromArgb sets alpha to 255, so the header color is fully opaque; the
        /// channels 66, 155, 221 are hex 42, 9B, DD. MainThemeColor returns exactly the same value
        /// from its own getter, so changing only one of the two makes the header and the theme
        /// color differ.
        /// </summary>
        public Color MainHeaderBackColor
        {
            get { return Color.FromArgb(66, 155, 221); }
        }

        /// <summary>
        /// Opaque white (255, 255, 255), the same value returned by the next two properties. Each
        /// is an independent getter, so changing one of them leaves the other two white.
        /// </summary>
        public Color MainTileColor
        {
            get { return Color.FromArgb(255, 255, 255); }
        }

        /// <summary>
        /// Also opaque white, identical to MainTileColor; it is a separate getter, so it can be
        /// changed on its own.
        /// </summary>
        public Color MainZenvitorColor
        {
            get { return Color.FromArgb(255, 255, 255); }
        }

        /// <summary>
        /// Normal tile text is white, the same as the tile color returned above, so text and tile
        /// share one value unless one of the getters changes.
        /// </summary>
        public Color MainTileNormalTextColor
        {
            get { return Color.FromArgb(255, 255, 255); }
        }

        /// <summary>
        /// The hover text color keeps blue at 255 but lowers red to 160 and green to 215, so it is
        /// the only color in this table that is not either pure white or the 66, 155, 221 theme
        /// value.
        /// </summary>
        public Color MainTileHoverTextColor
        {
            get { return Color.FromArgb(160, 215, 255); }
        }

        /// <summary>
        /// Same RGB triple as MainHeaderBackColor; keep the two in step if the theme color changes.
        /// </summary>
        public Color MainThemeColor
        {
            get { return Color.FromArgb(66, 155, 221); }
        }

        #region main form
        #region base
        /// <summary>
        /// Header logo taken from ResourceSVR.logo33; LogoAbout and the tray entries further down
        /// use the separate logo124 and logo16 resources, so changing this one does not affect
        /// them.
        /// </summary>
        public Image HeaderIcon
        {
            get { return ResourceSVR.logo33; }
        }

        /// <summary>
        /// Window header buttons come in Normal, Hover and Down triples. The popup minimize
        /// properties further down return these same three min_ images, so replacing one of these
        /// resources changes both the main and the popup minimize buttons.
        /// </summary>
        public Image HeaderMinBtnNormal
        {
            get { return ResourceSVR.min_normal; }
        }

        public Image HeaderMinBtnHover
        {
            get { return ResourceSVR.min_hover; }
        }
        public Image HeaderMinBtnDown
        {
            get { return ResourceSVR.min_down; }
        }

        /// <summary>
        /// Maximize triple backed by the max_ resources; it is independent of the restore triple
        /// that follows.
        /// </summary>
        public Image HeaderMaxBtnNormal
        {
            get { return ResourceSVR.max_normal; }
        }
        public Image HeaderMaxBtnHover
        {
            get { return ResourceSVR.max_hover; }
        }
        public Image HeaderMaxBtnDown
        {
            get { return ResourceSVR.max_down; }
        }

        /// <summary>
        /// Restore is a separate triple from maximize and is backed by the orig_ resources rather
        /// than the max_ ones.
        /// </summary>
        public Image HeaderRestoreBtnNormal
        {
            get { return ResourceSVR.orig_normal; }
        }
        public Image HeaderRestoreBtnHover
        {
            get { return ResourceSVR.orig_hover; }
        }
        public Image HeaderRestoreBtnDown
        {
            get { return ResourceSVR.orig_down; }
        }

        /// <summary>
        /// Close triple for the main header. HeaderPopupCloseBtnHover and HeaderPopupCloseBtnDown
        /// return the same close_hover and close_down images, so only the normal state differs
        /// between the main and popup close buttons.
        /// </summary>
        public Image HeaderCloseBtnNormal
        {
            get { return ResourceSVR.close_normal; }
        }
        public Image HeaderCloseBtnHover
        {
            get { return ResourceSVR.close_hover; }
        }
        public Image HeaderCloseBtnDown
        {
            get { return ResourceSVR.close_down; }
        }

        /// <summary>
        /// Only the normal popup close image is different (close_normal_gray); hover and down fall
        /// back to the main close button images.
        /// </summary>
        public Image HeaderPopupCloseBtnNormal
        {
            get { return ResourceSVR.close_normal_gray; }
        }
        public Image HeaderPopupCloseBtnHover
        {
            get { return ResourceSVR.close_hover; }
        }
        public Image HeaderPopupCloseBtnDown
        {
            get { return ResourceSVR.close_down; }
        }

        /// <summary>
        /// All three popup minimize states return the same min_ images as the main header minimize
        /// button.
        /// </summary>
        public System.Drawing.Image HeaderPopupMinBtnNormal
        {
            get { return ResourceSVR.min_normal; }
        }
        public System.Drawing.Image HeaderPopupMinBtnHover
        {
            get { return ResourceSVR.min_hover; }
        }
        public System.Drawing.Image HeaderPopupMinBtnDown
        {
            get { return ResourceSVR.min_down; }
        }

        /// <summary>
        /// Menu button triple backed by the top_menu_set_ resources.
        /// </summary>
        public System.Drawing.Image HeaderMenuNormal
        {
            get { return ResourceSVR.top_menu_set_normal; }
        }
        public System.Drawing.Image HeaderMenuHover
        {
            get { return ResourceSVR.top_menu_set_hover; }
        }
        public System.Drawing.Image HeaderMenuDown
        {
            get { return ResourceSVR.top_menu_set_down; }
        }

        /// <summary>
        /// Apps button triple backed by the top_menu_apps_ resources.
        /// </summary>
        public System.Drawing.Image HeaderAppsNormal
        {
            get { return ResourceSVR.top_menu_apps_normal; }
        }
        public System.Drawing.Image HeaderAppsHover
        {
            get { return ResourceSVR.top_menu_apps_hover; }
        }
        public System.Drawing.Image HeaderAppsDown
        {
            get { return ResourceSVR.top_menu_apps_down; }
        }

        /// <summary>
        /// The message button has the usual three states plus a fourth alert image,
        /// HeaderMessageAlert, which comes from alert_message rather than from the top_menu_notice_
        /// family.
        /// </summary>
        public System.Drawing.Image HeaderMessageNormal
        {
            get { return ResourceSVR.top_menu_notice_normal; }
        }
        public System.Drawing.Image HeaderMessageHover
        {
            get { return ResourceSVR.top_menu_notice_hover; }
        }
        public System.Drawing.Image HeaderMessageDown
        {
            get { return ResourceSVR.top_menu_notice_down; }
        }
        /// <summary>
        /// Extra image for the message button's alert state; it is a different resource from
        /// HeaderAccountAlert's top_alert.
        /// </summary>
        public System.Drawing.Image HeaderMessageAlert
        {
            get { return ResourceSVR.alert_message; }
        }

        /// <summary>
        /// The account button, like the message button, has three states plus a separate alert
        /// image.
        /// </summary>
        public System.Drawing.Image HeaderAccountNormal
        {
            get { return ResourceSVR.top_menu_account_normal; }
        }
        public System.Drawing.Image HeaderAccountHover
        {
            get { return ResourceSVR.top_menu_account_hover; }
        }
        public System.Drawing.Image HeaderAccountDown
        {
            get { return ResourceSVR.top_menu_account_down; }
        }
        /// <summary>
        /// Account alert image top_alert; distinct from the message alert image above.
        /// </summary>
        public System.Drawing.Image HeaderAccountAlert
        {
            get { return ResourceSVR.top_alert; }
        }

        /// <summary>
        /// Store button triple backed by the top_menu_cart_ resources.
        /// </summary>
        public System.Drawing.Image HeaderStoreNormal
        {
            get { return ResourceSVR.top_menu_cart_normal; }
        }
        public System.Drawing.Image HeaderStoreHover
        {
            get { return ResourceSVR.top_menu_cart_hover; }
        }
        public System.Drawing.Image HeaderStoreDown
        {
            get { return ResourceSVR.top_menu_cart_down; }
        }
        #endregion

        #region tile
        /// <summary>
        /// Tile triples use Normal, Hover and Selected; the Selected property maps to the matching
        /// _down resource, e.g. TileDownloadSelected returns download_down.
        /// </summary>
        public System.Drawing.Image TileDownloadNormal
        {
            get { return ResourceSVR.download_normal; }
        }
        public System.Drawing.Image TileDownloadHover
        {
            get { return ResourceSVR.download_hover; }
        }
        public System.Drawing.Image TileDownloadSelected
        {
            get { return ResourceSVR.download_down; }
        }
        /// <summary>
        /// Detecting tile triple backed by detect_normal, detect_hover and detect_down.
        /// </summary>
        public System.Drawing.Image TileDetectingNormal
        {
            get { return ResourceSVR.detect_normal; }
        }
        public System.Drawing.Image TileDetectingHover
        {
            get { return ResourceSVR.detect_hover; }
        }
        public System.Drawing.Image TileDetectingSelected
        {
            get { return ResourceSVR.detect_down; }
        }
        /// <summary>
        /// Library tile triple; Selected again maps to the _down resource.
        /// </summary>
        public System.Drawing.Image TileLibraryNormal
        {
            get { return ResourceSVR.library_normal; }
        }
        public System.Drawing.Image TileLibraryHover
        {
            get { return ResourceSVR.library_hover; }
        }
        public System.Drawing.Image TileLibrarySelected
        {
            get { return ResourceSVR.library_down; }
        }
        /// <summary>
        /// Record tile triple (record_normal/hover/down); this is a different resource from
        /// RecordButton's record_recorder further down.
        /// </summary>
        public System.Drawing.Image TileRecordNormal
        {
            get { return ResourceSVR.record_normal; }
        }
        public System.Drawing.Image TileRecordHover
        {
            get { return ResourceSVR.record_hover; }
        }
        public System.Drawing.Image TileRecordSelected
        {
            get { return ResourceSVR.record_down; }
        }
        /// <summary>
        /// Convert tile triple backed by the convert_ resources.
        /// </summary>
        public System.Drawing.Image TileConvertNormal
        {
            get { return ResourceSVR.convert_normal; }
        }
        public System.Drawing.Image TileConvertHover
        {
            get { return ResourceSVR.convert_hover; }
        }
        public System.Drawing.Image TileConvertSelected
        {
            get { return ResourceSVR.convert_down; }
        }
        #endregion
        #endregion

        #region message
        /// <summary>
        /// Five message box images, one per box kind (error, warn, info, question, OK), each a
        /// single image from a pop_ resource with no hover or down variant.
        /// </summary>
        public System.Drawing.Image MessageBoxError
        {
            get { return ResourceSVR.pop_erro_image; }
        }

        public System.Drawing.Image MessageBoxWarn
        {
            get { return ResourceSVR.pop_alert_image; }
        }
        public System.Drawing.Image MessageBoxInfo
        {
            get { return ResourceSVR.pop_info_image; }
        }

        /// <summary>
        /// The question image comes from pop_help_image.
        /// </summary>
        public System.Drawing.Image MessageBoxQuestion
        {
            get { return ResourceSVR.pop_help_image; }
        }

        public System.Drawing.Image MessageBoxOK
        {
            get { return ResourceSVR.pop_ok_image; }
        }
        #endregion

        #region Options
        /// <summary>
        /// Single image for the options window, pop_set_image.
        /// </summary>
        public System.Drawing.Image OptionsLogo
        {
            get { return ResourceSVR.pop_set_image; }
        }
        #endregion

        #region radio button and menu
        /// <summary>
        /// MenuChecked and RadioButtonChecked both return select_down_down, so the checked mark on
        /// menus and on radio buttons is the same picture.
        /// </summary>
        public System.Drawing.Image MenuChecked
        {
            get { return ResourceSVR.select_down_down; }
        }
        /// <summary>
        /// Radio buttons expose Checked, Hover and Normal images; there is no separate Down
        /// property in this group.
        /// </summary>
        public System.Drawing.Image RadioButtonChecked
        {
            get { return ResourceSVR.select_down_down; }
        }
        /// <summary>
        /// Hover image for an unchecked radio button, select_hover_hover.
        /// </summary>
        public System.Drawing.Image RadioButtonHover
        {
            get { return ResourceSVR.select_hover_hover; }
        }
        public System.Drawing.Image RadioButtonNormal
        {
            get { return ResourceSVR.select_normal_normal; }
        }
        #endregion

        public System.Drawing.Image SizingGrip
        {
            get { return ResourceSVR.l; }
        }

        #region download form & Item
        /// <summary>
        /// Download view navigation items use Normal, Hover and Selected triples; Selected maps to
        /// the _down resource as with the tiles.
        /// </summary>
        public System.Drawing.Image DownloadDownloadingNormal
        {
            get { return ResourceSVR.downloading_normal; }
        }
        public System.Drawing.Image DownloadDownloadingHover
        {
            get { return ResourceSVR.downloading_hover; }
        }
        public System.Drawing.Image DownloadDownloadingSelected
        {
            get { return ResourceSVR.downloading_down; }
        }
        /// <summary>
        /// Completed item triple backed by the download_complete_ resources.
        /// </summary>
        public System.Drawing.Image DownloadCompletedNormal
        {
            get { return ResourceSVR.download_complete_normal; }
        }
        public System.Drawing.Image DownloadCompletedHover
        {
            get { return ResourceSVR.download_complete_hover; }
        }
        public System.Drawing.Image DownloadCompletedSelected
        {
            get { return ResourceSVR.download_complete_down; }
        }
        /// <summary>
        /// The trash triple uses download_delete_ images, which are different resources from the
        /// download_delete_btn_ images behind DownloadDeleteBtnNormal/Hover/Down further down.
        /// </summary>
        public System.Drawing.Image DownloadTrashNormal
        {
            get { return ResourceSVR.download_delete_normal; }
        }
        public System.Drawing.Image DownloadTrashHover
        {
            get { return ResourceSVR.download_delete_hover; }
        }
        public System.Drawing.Image DownloadTrashSelected
        {
            get { return ResourceSVR.download_delete_down; }
        }

        /// <summary>
        /// Batch download button triple (batch_download_ resources).
        /// </summary>
        public System.Drawing.Image DownloadBatchBtnNormal
        {
            get { return ResourceSVR.batch_download_normal; }
        }
        public System.Drawing.Image DownloadBatchBtnHover
        {
            get { return ResourceSVR.batch_download_hover; }
        }
        public System.Drawing.Image DownloadBatchBtnDown
        {
            get { return ResourceSVR.batch_download_down; }
        }

        /// <summary>
        /// The quality setting button is drawn with the resolution_ images.
        /// </summary>
        public System.Drawing.Image DownloadQualitySetBtnNormal
        {
            get { return ResourceSVR.resolution_normal; }
        }
        public System.Drawing.Image DownloadQualitySetBtnHover
        {
            get { return ResourceSVR.resolution_hover; }
        }
        public System.Drawing.Image DownloadQualitySetBtnDown
        {
            get { return ResourceSVR.resolution_down; }
        }

        /// <summary>
        /// Video and audio type buttons each have their own Normal, Hover and Down triple.
        /// </summary>
        public System.Drawing.Image DownloadTypeVideoNormal
        {
            get { return ResourceSVR.download_video_normal; }
        }
        public System.Drawing.Image DownloadTypeVideoHover
        {
            get { return ResourceSVR.download_video_hover; }
        }
        public System.Drawing.Image DownloadTypeVideoDown
        {
            get { return ResourceSVR.download_video_down; }
        }

        public System.Drawing.Image DownloadTypeAudioNormal
        {
            get { return ResourceSVR.download_audio_normal; }
        }
        public System.Drawing.Image DownloadTypeAudioHover
        {
            get { return ResourceSVR.download_audio_hover; }
        }
        public System.Drawing.Image DownloadTypeAudioDown
        {
            get { return ResourceSVR.download_audio_down; }
        }

        /// <summary>
        /// Play button triple from the download_play_ resources; the context menu play entries use
        /// the separate right_click_play_ images.
        /// </summary>
        public System.Drawing.Image DownloadPlayBtnNormal
        {
            get { return ResourceSVR.download_play_normal; }
        }
        public System.Drawing.Image DownloadPlayBtnHover
        {
            get { return ResourceSVR.download_play_hover; }
        }
        public System.Drawing.Image DownloadPlayBtnDown
        {
            get { return ResourceSVR.download_play_down; }
        }

        /// <summary>
        /// Start button triple; the resource names are download_start_dowload_normal, _hover and
        /// _down.
        /// </summary>
        public System.Drawing.Image DownloadStartBtnNormal
        {
            get { return ResourceSVR.download_start_dowload_normal; }
        }
        public System.Drawing.Image DownloadStartBtnHover
        {
            get { return ResourceSVR.download_start_dowload_hover; }
        }
        public System.Drawing.Image DownloadStartBtnDown
        {
            get { return ResourceSVR.download_start_dowload_down; }
        }

        /// <summary>
        /// Stop button triple from the download_stop_ resources.
        /// </summary>
        public System.Drawing.Image DownloadStopBtnNormal
        {
            get { return ResourceSVR.download_stop_normal; }
        }
        public System.Drawing.Image DownloadStopBtnHover
        {
            get { return ResourceSVR.download_stop_hover; }
        }
        public System.Drawing.Image DownloadStopBtnDown
        {
            get { return ResourceSVR.download_stop_down; }
        }

        /// <summary>
        /// Delete button triple, backed by download_delete_btn_ and not by the download_delete_
        /// images used for the trash item.
        /// </summary>
        public System.Drawing.Image DownloadDeleteBtnNormal
        {
            get { return ResourceSVR.download_delete_btn_normal; }
        }
        public System.Drawing.Image DownloadDeleteBtnHover
        {
            get { return ResourceSVR.download_delete_btn_hover; }
        }
        public System.Drawing.Image DownloadDeleteBtnDown
        {
            get { return ResourceSVR.download_delete_btn_down; }
        }

        /// <summary>
        /// Open folder button triple (download_open_fold_ resources).
        /// </summary>
        public System.Drawing.Image DownloadOpenFolderBtnNormal
        {
            get { return ResourceSVR.download_open_fold_normal; }
        }
        public System.Drawing.Image DownloadOpenFolderBtnHover
        {
            get { return ResourceSVR.download_open_fold_hover; }
        }
        public System.Drawing.Image DownloadOpenFolderBtnDown
        {
            get { return ResourceSVR.download_open_fold_down; }
        }

        /// <summary>
        /// Drop-down arrow triple; the normal image is download_select_arrow with no suffix, while
        /// hover and down add _hover and _down.
        /// </summary>
        public System.Drawing.Image DownloadDropDownArrowNormal
        {
            get { return ResourceSVR.download_select_arrow; }
        }
        public System.Drawing.Image DownloadDropDownArrowHover
        {
            get { return ResourceSVR.download_select_arrow_hover; }
        }
        public System.Drawing.Image DownloadDropDownArrowDown
        {
            get { return ResourceSVR.download_select_arrow_down; }
        }

        /// <summary>
        /// Six status images, one per download state (downloading, waiting, failed, done,
        /// converting, stopped), each a single image with no hover or down variant.
        /// </summary>
        public System.Drawing.Image DownloadStatusDownloading
        {
            get { return ResourceSVR.status_download; }
        }
        public System.Drawing.Image DownloadStatusWaiting
        {
            get { return ResourceSVR.status_wait; }
        }
        public System.Drawing.Image DownloadStatusFailed
        {
            // The failed state is drawn with status_erro.
            get { return ResourceSVR.status_erro; }
        }
        public System.Drawing.Image DownloadStatusDone
        {
            get { return ResourceSVR.status_done; }
        }
        public System.Drawing.Image DownloadStatusConverting
        {
            get { return ResourceSVR.status_convert; }
        }
        public System.Drawing.Image DownloadStatusStopped
        {
            get { return ResourceSVR.status_stopped; }
        }

        /// <summary>
        /// Context menu entries come as Normal and Hover pairs only, with no Down image. The record
        /// list entries further down return the same right_click_ images for play, convert, remove,
        /// clear, rename and open folder.
        /// </summary>
        public System.Drawing.Image DownloadMenuPlayNormal
        {
            get { return ResourceSVR.right_click_play_normal; }
        }
        public System.Drawing.Image DownloadMenuPlayHover
        {
            get { return ResourceSVR.right_click_play_hover; }
        }

        /// <summary>
        /// Open folder menu pair; RecordListOpenFolderNormal and RecordListOpenFolderHover return
        /// these same two images.
        /// </summary>
        public System.Drawing.Image DownloadMenuOpenFolderNormal
        {
            get { return ResourceSVR.right_click_open_fold_normal; }
        }
        public System.Drawing.Image DownloadMenuOpenFolderHover
        {
            get { return ResourceSVR.right_click_open_fold_hover; }
        }

        /// <summary>
        /// Remove selection menu pair; RecordListRemoveNormal and RecordListRemoveHover share these
        /// images.
        /// </summary>
        public Image DownloadMenuRemoveSelNormal
        {
            get { return ResourceSVR.right_click_delete_normal; }
        }
        public Image DownloadMenuRemoveSelHover
        {
            get { return ResourceSVR.right_click_delete_hover; }
        }

        /// <summary>
        /// Clear menu pair; also returned by RecordListClearNormal and RecordListClearHover.
        /// </summary>
        public Image DownloadMenuClearNormal
        {
            get { return ResourceSVR.right_click_clear_normal; }
        }
        public Image DownloadMenuClearHover
        {
            get { return ResourceSVR.right_click_clear_hover; }
        }

        /// <summary>
        /// Rename menu pair; shared with RecordListRenameNormal and RecordListRenameHover.
        /// </summary>
        public System.Drawing.Image DownloadMenuRenameNormal
        {
            get { return ResourceSVR.right_click_rename_normal; }
        }
        public System.Drawing.Image DownloadMenuRenameHover
        {
            get { return ResourceSVR.right_click_rename_hover; }
        }

        /// <summary>
        /// Log menu pair (right_click_log_ resources); the record list has no counterpart for it.
        /// </summary>
        public Image DownloadMenuLogNormal
        {
            get { return ResourceSVR.right_click_log_normal; }
        }
        public Image DownloadMenuLogHover
        {
            get { return ResourceSVR.right_click_log_hover; }
        }

        /// <summary>
        /// Add-to menu pair (right_click_add_ resources).
        /// </summary>
        public System.Drawing.Image DownloadMenuAddToNormal
        {
            get { return ResourceSVR.right_click_add_normal; }
        }
        public System.Drawing.Image DownloadMenuAddToHover
        {
            get { return ResourceSVR.right_click_add_hover; }
        }

        /// <summary>
        /// Convert menu pair; shared with RecordListConvertNormal and RecordListConvertHover.
        /// </summary>
        public System.Drawing.Image DownloadMenuConvertNormal
        {
            get { return ResourceSVR.right_click_convert_normal; }
        }
        public System.Drawing.Image DownloadMenuConvertHover
        {
            get { return ResourceSVR.right_click_convert_hover; }
        }

        /// <summary>
        /// Mobile menu pair (right_click_mobile_ resources), separate from the app_add_mobile_
        /// images of the apps menu.
        /// </summary>
        public System.Drawing.Image DownloadMenuMobileNormal
        {
            get { return ResourceSVR.right_click_mobile_normal; }
        }
        public System.Drawing.Image DownloadMenuMobileHover
        {
            get { return ResourceSVR.right_click_mobile_hover; }
        }

        public System.Drawing.Image DownloadMenuiTunesNormal
        {
            get { return ResourceSVR.right_click_itunes_normal; }
        }
        public System.Drawing.Image DownloadMenuiTunesHover
        {
            get { return ResourceSVR.right_click_itunes_hover; }
        }
        /// <summary>
        /// Stop menu pair (right_click_stop_ resources).
        /// </summary>
        public System.Drawing.Image DownloadMenuStopNormal
        {
            get { return ResourceSVR.right_click_stop_normal; }
        }
        public System.Drawing.Image DownloadMenuStopHover
        {
            get { return ResourceSVR.right_click_stop_hover; }
        }
        /// <summary>
        /// Arrow pair for menu entries with a submenu (right_click_arrow_ resources).
        /// </summary>
        public System.Drawing.Image DownloadMenuSubArrowNormal
        {
            get { return ResourceSVR.right_click_arrow_normal; }
        }
        public System.Drawing.Image DownloadMenuSubArrowHover
        {
            get { return ResourceSVR.right_click_arrow_hover; }
        }
        /// <summary>
        /// Start menu normal image is right_click_start_download with no _normal suffix; hover adds
        /// _hover.
        /// </summary>
        public System.Drawing.Image DownloadMenuStartNormal
        {
            get { return ResourceSVR.right_click_start_download; }
        }
        public System.Drawing.Image DownloadMenuStartHover
        {
            get { return ResourceSVR.right_click_start_download_hover; }
        }
        /// <summary>
        /// Restart returns exactly the same two images as the start entry, so start and restart
        /// look identical in the menu.
        /// </summary>
        public System.Drawing.Image DownloadMenuRestartNormal
        {
            get { return ResourceSVR.right_click_start_download; }
        }
        public System.Drawing.Image DownloadMenuRestartHover
        {
            get { return ResourceSVR.right_click_start_download_hover; }
        }
        #endregion

        #region apps dropmenu
        /// <summary>
        /// Apps drop-down entries are Normal and Hover pairs from the app_ resources.
        /// </summary>
        public System.Drawing.Image AppsMenuAudioEditNormal
        {
            get { return ResourceSVR.app_audio_edit_normal; }
        }
        public System.Drawing.Image AppsMenuAudioEditHover
        {
            get { return ResourceSVR.app_audio_edit_hover; }
        }

        /// <summary>
        /// Mobile entry of the apps menu, backed by app_add_mobile_ images.
        /// </summary>
        public System.Drawing.Image AppsMenuMobileNormal
        {
            get { return ResourceSVR.app_add_mobile_normal; }
        }
        public System.Drawing.Image AppsMenuMobileHover
        {
            get { return ResourceSVR.app_add_mobile_hover; }
        }

        public System.Drawing.Image AppsMenuiTunesNormal
        {
            get { return ResourceSVR.app_add_itunes_normal; }
        }
        public System.Drawing.Image AppsMenuiTunesHover
        {
            get { return ResourceSVR.app_add_itunes_hover; }
        }

        /// <summary>
        /// More entry of the apps menu (app_more_ resources).
        /// </summary>
        public System.Drawing.Image AppsMenuMoreNormal
        {
            get { return ResourceSVR.app_more_normal; }
        }
        public System.Drawing.Image AppsMenuMoreHover
        {
            get { return ResourceSVR.app_more_hover; }
        }

        /// <summary>
        /// Main menu settings pair uses top_setting_ images; the tray OptionsMenu entries use
        /// ResourceSVR.setting_ instead, so the two settings icons are independent.
        /// </summary>
        public System.Drawing.Image MainMenuSettingsNormal
        {
            get { return ResourceSVR.top_setting_normal; }
        }
        public System.Drawing.Image MainMenuSettingsHover
        {
            get { return ResourceSVR.top_setting_hover; }
        }

        /// <summary>
        /// Language entry pair (top_lang_ resources).
        /// </summary>
        public System.Drawing.Image MainMenuLangNormal
        {
            get { return ResourceSVR.top_lang_normal; }
        }
        public System.Drawing.Image MainMenuLangHover
        {
            get { return ResourceSVR.top_lang_hover; }
        }

        /// <summary>
        /// The update entry is drawn with the top_refresh_ images.
        /// </summary>
        public System.Drawing.Image MainMenuUpdateNormal
        {
            get { return ResourceSVR.top_refresh_normal; }
        }
        public System.Drawing.Image MainMenuUpdateHover
        {
            get { return ResourceSVR.top_refresh_hover; }
        }

        /// <summary>
        /// Register entry pair. VideoLocked further down returns top_register_normal as well, so
        /// replacing that resource changes both places.
        /// </summary>
        public System.Drawing.Image MainMenuRegisterNormal
        {
            get { return ResourceSVR.top_register_normal; }
        }
        public System.Drawing.Image MainMenuRegisterHover
        {
            get { return ResourceSVR.top_register_hover; }
        }

        /// <summary>
        /// Forum entry pair; these resources are named forum_normal and forum_hover without the
        /// top_ prefix used by the other entries.
        /// </summary>
        public System.Drawing.Image MainMenuForumNormal
        {
            get { return ResourceSVR.forum_normal; }
        }
        public System.Drawing.Image MainMenuForumHover
        {
            get { return ResourceSVR.forum_hover; }
        }

        /// <summary>
        /// About entry pair (top_about_us_); the tray about entry uses the separate about_us_
        /// images.
        /// </summary>
        public System.Drawing.Image MainMenuAboutNormal
        {
            get { return ResourceSVR.top_about_us_normal; }
        }
        public System.Drawing.Image MainMenuAboutHover
        {
            get { return ResourceSVR.top_about_us_hover; }
        }

        /// <summary>
        /// Suggest sites entry is drawn with the feedback images; the normal one is named feedback
        /// with no suffix.
        /// </summary>
        public System.Drawing.Image MainMenuSuggestSitesNormal
        {
            get { return ResourceSVR.feedback; }
        }
        public System.Drawing.Image MainMenuSuggestSitesHover
        {
            get { return ResourceSVR.feedback_hover; }
        }

        /// <summary>
        /// Help entry pair (top_help_ resources).
        /// </summary>
        public System.Drawing.Image MainMenuHelpNormal
        {
            get { return ResourceSVR.top_help_normal; }
        }
        public System.Drawing.Image MainMenuHelpHover
        {
            get { return ResourceSVR.top_help_hover; }
        }
        #endregion

        #region recorder form
        /// <summary>
        /// Recorder arrows are Gray and White variants rather than Normal and Hover; Gray maps to
        /// recorder_arrow_gray and White to recorder_arrow.
        /// </summary>
        public Image RecordDropdownArrowGray
        {
            get { return ResourceSVR.recorder_arrow_gray; }
        }
        public Image RecordDropdownArrowWhite
        {
            get { return ResourceSVR.recorder_arrow; }
        }

        /// <summary>
        /// Single image for the recorder's record button, record_recorder.
        /// </summary>
        public Image RecordButton
        {
            get { return ResourceSVR.record_recorder; }
        }

        /// <summary>
        /// Audio input icons come in Gray and White pairs; for system sound, Gray is
        /// rec_audio_input and White is rec_audio_input_white.
        /// </summary>
        public System.Drawing.Image RecordAudioInputSystemGray
        {
            get { return ResourceSVR.rec_audio_input; }
        }
        public System.Drawing.Image RecordAudioInputSystemWhite
        {
            get { return ResourceSVR.rec_audio_input_white; }
        }

        /// <summary>
        /// For the microphone input the suffixes run the other way: Gray returns input_mike_normal
        /// and White returns input_mike.
        /// </summary>
        public System.Drawing.Image RecordAudioInputMikeGray
        {
            get { return ResourceSVR.input_mike_normal; }
        }
        public System.Drawing.Image RecordAudioInputMikeWhite
        {
            get { return ResourceSVR.input_mike; }
        }

        /// <summary>
        /// Both-inputs pair: Gray is input_micphone_system_normal, White is input_micphone_system.
        /// </summary>
        public System.Drawing.Image RecordAudioInputBothGray
        {
            get { return ResourceSVR.input_micphone_system_normal; }
        }
        public System.Drawing.Image RecordAudioInputBothWhite
        {
            get { return ResourceSVR.input_micphone_system; }
        }

        /// <summary>
        /// No-input pair: Gray is non_input_normal and White is non_input_hover.
        /// </summary>
        public System.Drawing.Image RecordAudioInputNoneGray
        {
            get { return ResourceSVR.non_input_normal; }
        }
        public System.Drawing.Image RecordAudioInputNoneWhite
        {
            get { return ResourceSVR.non_input_hover; }
        }

        /// <summary>
        /// Region capture mode pair (region_normal, region_hover).
        /// </summary>
        public System.Drawing.Image RecordRegionNormal
        {
            get { return ResourceSVR.region_normal; }
        }
        public System.Drawing.Image RecordRegionHover
        {
            get { return ResourceSVR.region_hover; }
        }


        /// <summary>
        /// Fullscreen capture mode pair.
        /// </summary>
        public System.Drawing.Image RecordFullscreenNormal
        {
            get { return ResourceSVR.fullscreen_normal; }
        }
        public System.Drawing.Image RecordFullscreenHover
        {
            get { return ResourceSVR.fullscreen_hover; }
        }

        /// <summary>
        /// Around-mouse capture mode pair (aroundmouse_ resources).
        /// </summary>
        public System.Drawing.Image RecordAroundMouseNormal
        {
            get { return ResourceSVR.aroundmouse_normal; }
        }
        public System.Drawing.Image RecordAroundMouseHover
        {
            get { return ResourceSVR.aroundmouse_hover; }
        }

        /// <summary>
        /// Webcam mode pair (webcam_ resources).
        /// </summary>
        public System.Drawing.Image RecordWebcamNormal
        {
            get { return ResourceSVR.webcam_normal; }
        }
        public System.Drawing.Image RecordWebcamHover
        {
            get { return ResourceSVR.webcam_hover; }
        }

        /// <summary>
        /// Audio recorder mode pair (audio_recorder_ resources).
        /// </summary>
        public System.Drawing.Image RecordAudioNormal
        {
            get { return ResourceSVR.audio_recorder_normal; }
        }
        public System.Drawing.Image RecordAudioHover
        {
            get { return ResourceSVR.audio_recorder_hover; }
        }

        /// <summary>
        /// All eight RecordAudio None, SysSound, Mike and Both Normal/Hover properties return
        /// Properties.Resources.blank_transparent, a different resource class from the rest of this
        /// table, so every one of these slots shows the same image. Giving any of them a real icon
        /// means pointing that single getter at another resource.
        /// </summary>
        public Image RecordAudioNoneNormal
        {
            get { return Properties.Resources.blank_transparent; }
        }
        public Image RecordAudioNoneHover
        {
            get { return Properties.Resources.blank_transparent; }
        }

        public Image RecordAudioSysSoundNormal
        {
            get { return Properties.Resources.blank_transparent; }
        }
        public Image RecordAudioSysSoundHover
        {
            get { return Properties.Resources.blank_transparent; }
        }

        public Image RecordAudioMikeNormal
        {
            get { return Properties.Resources.blank_transparent; }
        }
        public Image RecordAudioMikeHover
        {
            get { return Properties.Resources.blank_transparent; }
        }

        public Image RecordAudioBothNormal
        {
            get { return Properties.Resources.blank_transparent; }
        }
        public Image RecordAudioBothHover
        {
            get { return Properties.Resources.blank_transparent; }
        }
        #endregion

        #region record list
        /// <summary>
        /// Record list entries are Normal and Hover pairs that reuse the download context menu
        /// images, e.g. RecordListPlayNormal returns the same right_click_play_normal as
        /// DownloadMenuPlayNormal.
        /// </summary>
        public System.Drawing.Image RecordListPlayNormal
        {
            get { return ResourceSVR.right_click_play_normal; }
        }
        public System.Drawing.Image RecordListPlayHover
        {
            get { return ResourceSVR.right_click_play_hover; }
        }

        public System.Drawing.Image RecordListConvertNormal
        {
            get { return ResourceSVR.right_click_convert_normal; }
        }
        public System.Drawing.Image RecordListConvertHover
        {
            get { return ResourceSVR.right_click_convert_hover; }
        }

        public System.Drawing.Image RecordListRemoveNormal
        {
            get { return ResourceSVR.right_click_delete_normal; }
        }
        public System.Drawing.Image RecordListRemoveHover
        {
            get { return ResourceSVR.right_click_delete_hover; }
        }

        public System.Drawing.Image RecordListClearNormal
        {
            get { return ResourceSVR.right_click_clear_normal; }
        }
        public System.Drawing.Image RecordListClearHover
        {
            get { return ResourceSVR.right_click_clear_hover; }
        }

        public System.Drawing.Image RecordListRenameNormal
        {
            get { return ResourceSVR.right_click_rename_normal; }
        }
        public System.Drawing.Image RecordListRenameHover
        {
            get { return ResourceSVR.right_click_rename_hover; }
        }

        public System.Drawing.Image RecordListOpenFolderNormal
        {
            get { return ResourceSVR.right_click_open_fold_normal; }
        }
        public System.Drawing.Image RecordListOpenFolderHover
        {
            get { return ResourceSVR.right_click_open_fold_hover; }
        }
        #endregion

        #region Tools form
        /// <summary>
        /// Up-arrow triple taken from the time_task_arrow_ family, the same family as the task
        /// button triple below.
        /// </summary>
        public Image DropDownButtonUpArrowNormal
        {
            get { return ResourceSVR.time_task_arrow_normal; }
        }
        public Image DropDownButtonUpArrowHover
        {
            get { return ResourceSVR.time_task_arrow_hover; }
        }
        public Image DropDownButtonUpArrowDown
        {
            get { return ResourceSVR.time_task_arrow_down; }
        }

        /// <summary>
        /// The detect button is drawn from two triples: a background from the buttom_detect_
        /// resources and a foreground from the radar_fore_ resources, each with Normal, Hover and
        /// Down.
        /// </summary>
        public System.Drawing.Image DetectRadarBackNormal
        {
            get { return ResourceSVR.buttom_detect_normal; }
        }
        public System.Drawing.Image DetectRadarBackHover
        {
            get { return ResourceSVR.buttom_detect_hover; }
        }
        public System.Drawing.Image DetectRadarBackDown
        {
            get { return ResourceSVR.buttom_detect_down; }
        }
        /// <summary>
        /// Foreground triple of the detect button (radar_fore_normal, _hover, _down).
        /// </summary>
        public System.Drawing.Image DetectRadarForeNormal
        {
            get { return ResourceSVR.radar_fore_normal; }
        }
        public System.Drawing.Image DetectRadarForeHover
        {
            get { return ResourceSVR.radar_fore_hover; }
        }
        public System.Drawing.Image DetectRadarForeDown
        {
            get { return ResourceSVR.radar_fore_down; }
        }

        /// <summary>
        /// Task button triple from the time_task_ resources.
        /// </summary>
        public System.Drawing.Image TaskButtonNormal
        {
            get { return ResourceSVR.time_task_normal; }
        }
        public System.Drawing.Image TaskButtonHover
        {
            get { return ResourceSVR.time_task_hover; }
        }
        public System.Drawing.Image TaskButtonDown
        {
            get { return ResourceSVR.time_task_down; }
        }

        #region check box
        /// <summary>
        /// Check box images: Normal, Hover and Down for the ordinary states plus two indeterminate
        /// images; the indeterminate state has no Down image.
        /// </summary>
        public System.Drawing.Image CheckBoxNormal
        {
            get { return ResourceSVR.check_normal; }
        }
        public System.Drawing.Image CheckBoxHover
        {
            get { return ResourceSVR.check_hover; }
        }

        public System.Drawing.Image CheckBoxDown
        {
            get { return ResourceSVR.check_down; }
        }

        /// <summary>
        /// Indeterminate pair backed by check_semi_normal and check_semi_hover.
        /// </summary>
        public System.Drawing.Image CheckBoxIndeterminateNormal
        {
            get { return ResourceSVR.check_semi_normal; }
        }
        public System.Drawing.Image CheckBoxIndeterminateHover
        {
            get { return ResourceSVR.check_semi_hover; }
        }
        #endregion

        #region download form
        /// <summary>
        /// Single image for the paste action, ResourceSVR.add.
        /// </summary>
        public System.Drawing.Image PasteDownlad
        {
            get { return ResourceSVR.add; }
        }
        #endregion
        #endregion

        #region Tray Menu
        /// <summary>
        /// Large logo for the about window, logo124.
        /// </summary>
        public System.Drawing.Image LogoAbout
        {
            get { return ResourceSVR.logo124; }
        }
        /// <summary>
        /// Show main window entry returns logo16 for both normal and hover, so this tray entry does
        /// not change on hover.
        /// </summary>
        public System.Drawing.Image ShowMainWinMenuNormal
        {
            get { return ResourceSVR.logo16; }
        }
        public System.Drawing.Image ShowMainWinMenuHover
        {
            get { return ResourceSVR.logo16; }
        }
        /// <summary>
        /// Tray options pair from ResourceSVR.setting_; ResourceRec2 has members of the same names
        /// used by RecCameraOptions, but those are separate resources.
        /// </summary>
        public System.Drawing.Image OptionsMenuNormal
        {
            get { return ResourceSVR.setting_normal; }
        }
        public System.Drawing.Image OptionsMenuHover
        {
            get { return ResourceSVR.setting_hover; }
        }
        /// <summary>
        /// Tray about pair (about_us_ resources).
        /// </summary>
        public System.Drawing.Image AboutMenuNormal
        {
            get { return ResourceSVR.about_us_normal; }
        }
        public System.Drawing.Image AboutMenuHover
        {
            get { return ResourceSVR.about_us_hover; }
        }
        /// <summary>
        /// Tray exit pair (exit_ resources).
        /// </summary>
        public System.Drawing.Image ExitMenuNormal
        {
            get { return ResourceSVR.exit_normal; }
        }
        public System.Drawing.Image ExitMenuHover
        {
            get { return ResourceSVR.exit_hover; }
        }

        /// <summary>
        /// Pause, resume, stop and show-toolbar tray entries each return the same bar_ image for
        /// normal and hover, so none of them changes appearance on hover.
        /// </summary>
        public Image PauseRecMenuNormal
        {
            get { return ResourceSVR.bar_pause; }
        }
        public Image PauseRecMenuHover
        {
            get { return ResourceSVR.bar_pause; }
        }
        public Image ResumeRecMenuNormal
        {
            get { return ResourceSVR.bar_start; }
        }
        public Image ResumeRecMenuHover
        {
            get { return ResourceSVR.bar_start; }
        }

        /// <summary>
        /// Stop recording entry, bar_stop for both states.
        /// </summary>
        public Image StopRecMenuNormal
        {
            get { return ResourceSVR.bar_stop; }
        }
        public Image StopRecMenuHover
        {
            get { return ResourceSVR.bar_stop; }
        }

        /// <summary>
        /// Show toolbar entry, bar_toolbar for both states.
        /// </summary>
        public Image ShowRecToolbarMenuNormal
        {
            get { return ResourceSVR.bar_toolbar; }
        }
        public Image ShowRecToolbarMenuHover
        {
            get { return ResourceSVR.bar_toolbar; }
        }
        #endregion

        #region Setting Form>Directories
        /// <summary>
        /// Browse directory triple; the Down property returns select_icon_hover, the same image as
        /// Hover.
        /// </summary>
        public System.Drawing.Image BrowseDirBtnNormal
        {
            get { return ResourceSVR.select_icon_normal; }
        }
        public System.Drawing.Image BrowseDirBtnHover
        {
            get { return ResourceSVR.select_icon_hover; }
        }
        public System.Drawing.Image BrowseDirBtnDown
        {
            get { return ResourceSVR.select_icon_hover; }
        }
        /// <summary>
        /// Open directory triple; Down again returns the hover image, open_icon_hover.
        /// </summary>
        public System.Drawing.Image OpenDirBtnNormal
        {
            get { return ResourceSVR.open_icon_normal; }
        }
        public System.Drawing.Image OpenDirBtnHover
        {
            get { return ResourceSVR.open_icon_hover; }
        }
        public System.Drawing.Image OpenDirBtnDown
        {
            get { return ResourceSVR.open_icon_hover; }
        }
        #endregion

        #region Setting Form>Tasks
        /// <summary>
        /// Single images for the scheduled task choices shutdown, lock, quit and sleep.
        /// </summary>
        public Image TaskShutdown
        {
            get { return ResourceSVR.task_shutdown; }
        }

        public Image TaskLock
        {
            get { return ResourceSVR.task_lock; }
        }

        /// <summary>
        /// Quit task is drawn with task_extaskt.
        /// </summary>
        public Image TaskQuit
        {
            get { return ResourceSVR.task_extaskt; }
        }

        public Image TaskSleep
        {
            get { return ResourceSVR.task_sleep; }
        }
        #endregion

        #region Loging Form
        #region account form
        /// <summary>
        /// Add account triple (add_account_ resources).
        /// </summary>
        public System.Drawing.Image AddAccountBtnNormal
        {
            get { return ResourceSVR.add_account_normal; }
        }
        public System.Drawing.Image AddAccountBtnHover
        {
            get { return ResourceSVR.add_account_hover; }
        }
        public System.Drawing.Image AddAccountBtnDown
        {
            get { return ResourceSVR.add_account_down; }
        }

        /// <summary>
        /// Remove account triple, backed by the delete_account_ resources.
        /// </summary>
        public System.Drawing.Image RemoveAccountBtnNormal
        {
            get { return ResourceSVR.delete_account_normal; }
        }
        public System.Drawing.Image RemoveAccountBtnHover
        {
            get { return ResourceSVR.delete_account_hover; }
        }
        public System.Drawing.Image RemoveAccountBtnDown
        {
            get { return ResourceSVR.delete_account_down; }
        }

        /// <summary>
        /// Returns ResourceSVR.error, which is a different resource from ResourceAudio.error behind
        /// AudioProcessError.
        /// </summary>
        public Image ErrorWarning
        {
            get { return ResourceSVR.error; }
        }
        #endregion
        #region User form
        /// <summary>
        /// User form images are single images without state variants, mostly from pop_ resources.
        /// </summary>
        public System.Drawing.Image Trial
        {
            get { return ResourceSVR.pop_trial; }
        }

        public System.Drawing.Image Registered
        {
            get { return ResourceSVR.pop_registered; }
        }

        /// <summary>
        /// Registered ID image comes from pop_register_email.
        /// </summary>
        public System.Drawing.Image RegisteredID
        {
            get { return ResourceSVR.pop_register_email; }
        }

        /// <summary>
        /// Tick image is pop_right.
        /// </summary>
        public System.Drawing.Image Tick
        {
            get { return ResourceSVR.pop_right; }
        }

        /// <summary>
        /// Invalid image is ResourceSVR.invalid.
        /// </summary>
        public System.Drawing.Image Invalid
        {
            get { return ResourceSVR.invalid; }
        }

        public System.Drawing.Image Award
        {
            get { return ResourceSVR.pop_award; }
        }
        #endregion
        #endregion

        #region Flash player pic

        /// <summary>
        /// Reuses top_register_normal, the image of the main menu register entry.
        /// </summary>
        public System.Drawing.Image VideoLocked
        {
            get { return ResourceSVR.top_register_normal; }
        }

        #endregion

        #region RecorderForm
        /// <summary>
        /// Recorder form images come from ResourceRec2. Start, stop and pause each exist in an 18
        /// and a 24 variant with Normal, Hover and Down, and the two variants use different
        /// resource name patterns: start18_normal versus start_normal24.
        /// </summary>
        public System.Drawing.Image RecStart18Normal
        {
            get { return ResourceRec2.start18_normal; }
        }

        public System.Drawing.Image RecStart18Hover
        {
            get { return ResourceRec2.start18_hover; }
        }

        public System.Drawing.Image RecStart18Down
        {
            get { return ResourceRec2.start18_down; }
        }

        /// <summary>
        /// The 24 variants put the size after the state, e.g. start_normal24, start_hover24,
        /// start_down24.
        /// </summary>
        public System.Drawing.Image RecStart24Normal
        {
            get { return ResourceRec2.start_normal24; }
        }

        public System.Drawing.Image RecStart24Hover
        {
            get { return ResourceRec2.start_hover24; }
        }

        public System.Drawing.Image RecStart24Down
        {
            get { return ResourceRec2.start_down24; }
        }

        /// <summary>
        /// Stop 18 triple (stop18_normal, stop18_hover, stop18_down).
        /// </summary>
        public System.Drawing.Image RecStop18Normal
        {
            get { return ResourceRec2.stop18_normal; }
        }

        public System.Drawing.Image RecStop18Hover
        {
            get { return ResourceRec2.stop18_hover; }
        }

        public System.Drawing.Image RecStop18Down
        {
            get { return ResourceRec2.stop18_down; }
        }

        /// <summary>
        /// Stop 24 triple, named stop_normal24 and so on.
        /// </summary>
        public System.Drawing.Image RecStop24Normal
        {
            get { return ResourceRec2.stop_normal24; }
        }

        public System.Drawing.Image RecStop24Hover
        {
            get { return ResourceRec2.stop_hover24; }
        }

        public System.Drawing.Image RecStop24Down
        {
            get { return ResourceRec2.stop_down24; }
        }

        /// <summary>
        /// Pause 18 triple (pause18_ resources).
        /// </summary>
        public System.Drawing.Image RecPause18Normal
        {
            get { return ResourceRec2.pause18_normal; }
        }

        public System.Drawing.Image RecPause18Hover
        {
            get { return ResourceRec2.pause18_hover; }
        }

        public System.Drawing.Image RecPause18Down
        {
            get { return ResourceRec2.pause18_down; }
        }

        /// <summary>
        /// Pause 24 triple (pause_normal24, pause_hover24, pause_down24).
        /// </summary>
        public System.Drawing.Image RecPause24Normal
        {
            get { return ResourceRec2.pause_normal24; }
        }

        public System.Drawing.Image RecPause24Hover
        {
            get { return ResourceRec2.pause_hover24; }
        }

        public System.Drawing.Image RecPause24Down
        {
            get { return ResourceRec2.pause_down24; }
        }

        /// <summary>
        /// Add camera triple (camera_add_ resources).
        /// </summary>
        public System.Drawing.Image RecAddCameraNormal
        {
            get { return ResourceRec2.camera_add_normal; }
        }

        public System.Drawing.Image RecAddCameraHover
        {
            get { return ResourceRec2.camera_add_hover; }
        }

        public System.Drawing.Image RecAddCameraDown
        {
            get { return ResourceRec2.camera_add_down; }
        }

        /// <summary>
        /// Remove camera triple, backed by the camera_reduce_ resources.
        /// </summary>
        public System.Drawing.Image RecRemoveCameraNormal
        {
            get { return ResourceRec2.camera_reduce_normal; }
        }

        public System.Drawing.Image RecRemoveCameraHover
        {
            get { return ResourceRec2.camera_reduce_hover; }
        }

        public System.Drawing.Image RecRemoveCameraDown
        {
            get { return ResourceRec2.camera_reduce_down; }
        }

        /// <summary>
        /// Edit button triple; the drawing tools that follow are each a Normal, Hover and Down
        /// triple from edit_ resources.
        /// </summary>
        public System.Drawing.Image RecEditNormal
        {
            get { return ResourceRec2.edit_normal; }
        }

        public System.Drawing.Image RecEditHover
        {
            get { return ResourceRec2.edit_hover; }
        }

        public System.Drawing.Image RecEditDown
        {
            get { return ResourceRec2.edit_down; }
        }

        /// <summary>
        /// Arrow tool triple (edit_arrow_ resources).
        /// </summary>
        public Image RecEditArrowNormal
        {
            get { return ResourceRec2.edit_arrow_normal; }
        }

        public Image RecEditArrowHover
        {
            get { return ResourceRec2.edit_arrow_hover; }
        }

        public Image RecEditArrowDown
        {
            get { return ResourceRec2.edit_arrow_down; }
        }

        /// <summary>
        /// Brush tool triple; the Down property returns edit_brush_hover, the same image as Hover.
        /// </summary>
        public Image RecEditBrushNormal
        {
            get { return ResourceRec2.edit_brush_normal; }
        }

        public Image RecEditBrushHover
        {
            get { return ResourceRec2.edit_brush_hover; }
        }

        public Image RecEditBrushDown
        {
            get { return ResourceRec2.edit_brush_hover; }
        }

        /// <summary>
        /// Ellipse tool triple from edit_ellipes_normal, _hover and _down.
        /// </summary>
        public Image RecEditEllipseNormal
        {
            get { return ResourceRec2.edit_ellipes_normal; }
        }

        public Image RecEditEllipseHover
        {
            get { return ResourceRec2.edit_ellipes_hover; }
        }

        public Image RecEditEllipseDown
        {
            get { return ResourceRec2.edit_ellipes_down; }
        }

        /// <summary>
        /// Highlighter tool triple from the edit_hight_ resources.
        /// </summary>
        public Image RecEditHighlighterNormal
        {
            get { return ResourceRec2.edit_hight_normal; }
        }

        public Image RecEditHighlighterHover
        {
            get { return ResourceRec2.edit_hight_hover; }
        }

        public Image RecEditHighlighterDown
        {
            get { return ResourceRec2.edit_hight_down; }
        }

        /// <summary>
        /// Line tool triple; Down returns edit_line_hover, the same image as Hover.
        /// </summary>
        public Image RecEditLineNormal
        {
            get { return ResourceRec2.edit_line_normal; }
        }

        public Image RecEditLineHover
        {
            get { return ResourceRec2.edit_line_hover; }
        }

        public Image RecEditLineDown
        {
            get { return ResourceRec2.edit_line_hover; }
        }

        /// <summary>
        /// Rectangle tool triple, backed by the edit_square_ resources.
        /// </summary>
        public Image RecEditRectNormal
        {
            get { return ResourceRec2.edit_square_normal; }
        }

        public Image RecEditRectHover
        {
            get { return ResourceRec2.edit_square_hover; }
        }

        public Image RecEditRectDown
        {
            get { return ResourceRec2.edit_square_down; }
        }

        /// <summary>
        /// Text tool triple from the edit_font_ resources; RecEditFontLabel returns edit_font_hover
        /// as well.
        /// </summary>
        public Image RecEditTextNormal
        {
            get { return ResourceRec2.edit_font_normal; }
        }

        public Image RecEditTextHover
        {
            get { return ResourceRec2.edit_font_hover; }
        }

        public Image RecEditTextDown
        {
            get { return ResourceRec2.edit_font_down; }
        }

        /// <summary>
        /// Eraser tool triple (edit_eraser_ resources).
        /// </summary>
        public Image RecEditEraseNormal
        {
            get { return ResourceRec2.edit_eraser_normal; }
        }

        public Image RecEditEraseHover
        {
            get { return ResourceRec2.edit_eraser_hover; }
        }

        public Image RecEditEraseDown
        {
            get { return ResourceRec2.edit_eraser_down; }
        }

        /// <summary>
        /// Undo triple; Down returns edit_undo_hover, the same image as Hover.
        /// </summary>
        public Image RecEditUndoNormal
        {
            get { return ResourceRec2.edit_undo_normal; }
        }

        public Image RecEditUndoHover
        {
            get { return ResourceRec2.edit_undo_hover; }
        }

        public Image RecEditUndoDown
        {
            get { return ResourceRec2.edit_undo_hover; }
        }

        /// <summary>
        /// Brush size choices small, middle and large, each a full triple from small_brush_,
        /// mid_brush_ and large_brush_ resources.
        /// </summary>
        public Image RecEditSmallNormal
        {
            get { return ResourceRec2.small_brush_normal; }
        }

        public Image RecEditSmallHover
        {
            get { return ResourceRec2.small_brush_hover; }
        }

        public Image RecEditSmallDown
        {
            get { return ResourceRec2.small_brush_down; }
        }

        /// <summary>
        /// Middle size triple (mid_brush_ resources).
        /// </summary>
        public Image RecEditMiddleNormal
        {
            get { return ResourceRec2.mid_brush_normal; }
        }

        public Image RecEditMiddleHover
        {
            get { return ResourceRec2.mid_brush_hover; }
        }

        public Image RecEditMiddleDown
        {
            get { return ResourceRec2.mid_brush_down; }
        }

        /// <summary>
        /// Large size triple (large_brush_ resources).
        /// </summary>
        public Image RecEditLargeNormal
        {
            get { return ResourceRec2.large_brush_normal; }
        }

        public Image RecEditLargeHover
        {
            get { return ResourceRec2.large_brush_hover; }
        }

        public Image RecEditLargeDown
        {
            get { return ResourceRec2.large_brush_down; }
        }

        /// <summary>
        /// Same image as RecEditTextHover (edit_font_hover), so both change together.
        /// </summary>
        public System.Drawing.Image RecEditFontLabel
        {
            get { return ResourceRec2.edit_font_hover; }
        }

        /// <summary>
        /// Two single triangle images, edit_oper_tri and edit_config_tri, exposed by separate
        /// properties.
        /// </summary>
        public System.Drawing.Image RecEditOperTriangle
        {
            get { return ResourceRec2.edit_oper_tri; }
        }

        public System.Drawing.Image RecEditConfigTrigangle
        {
            get { return ResourceRec2.edit_config_tri; }
        }

        /// <summary>
        /// Single image for the no-sound state, sound_none.
        /// </summary>
        public System.Drawing.Image RecSoundNone
        {
            get { return ResourceRec2.sound_none; }
        }

        /// <summary>
        /// Camera options triple from ResourceRec2.setting_, not from the ResourceSVR members of
        /// the same name used by the tray options entry.
        /// </summary>
        public System.Drawing.Image RecCameraOptionsNormal
        {
            get { return ResourceRec2.setting_normal; }
        }

        public System.Drawing.Image RecCameraOptionsHover
        {
            get { return ResourceRec2.setting_hover; }
        }

        public System.Drawing.Image RecCameraOptionsDown
        {
            get { return ResourceRec2.setting_down; }
        }

        /// <summary>
        /// Single image, connect_webcam.
        /// </summary>
        public System.Drawing.Image RecConnectWebcam
        {
            get { return ResourceRec2.connect_webcam; }
        }

        /// <summary>
        /// Close image for the recorder window, screenrecorder_close, with no hover or down
        /// variant.
        /// </summary>
        public Image RecWindowClose
        {
            get { return ResourceRec2.screenrecorder_close; }
        }

        /// <summary>
        /// Recorder drop-down arrow triple from camera_arrow_; it is the third independent arrow
        /// family in this table, next to RecordDropdownArrow and DownloadDropDownArrow.
        /// </summary>
        public Image RecDropDownArrowNormal
        {
            get { return ResourceRec2.camera_arrow_normal; }
        }

        public Image RecDropDownArrowHover
        {
            get { return ResourceRec2.camera_arrow_hover; }
        }

        public Image RecDropDownArrowDown
        {
            get { return ResourceRec2.camera_arrow_down; }
        }

        /// <summary>
        /// Start and stop images of the record button, rec_start and rec_stop, each a single image.
        /// </summary>
        public Image RecRecordButtonStart
        {
            get { return ResourceRec2.rec_start; }
        }

        public Image RecRecordButtonStop
        {
            get { return ResourceRec2.rec_stop; }
        }

        #endregion

        #region Audio Tools
        /// <summary>
        /// Audio tool images come from ResourceAudio; the three process states done, waiting and
        /// error are single images.
        /// </summary>
        public System.Drawing.Image AudioProcessDone
        {
            get { return ResourceAudio.done; }
        }

        /// <summary>
        /// Waiting image is ResourceAudio.wait; AudioFileProcessing returns the same resource.
        /// </summary>
        public System.Drawing.Image AudioProcessWaiting
        {
            get { return ResourceAudio.wait; }
        }

        public System.Drawing.Image AudioProcessError
        {
            get { return ResourceAudio.error; }
        }

        public Image AudioiTunesLogo
        {
            get { return ResourceAudio.itunes_logo; }
        }

        /// <summary>
        /// Zoom in triple (zoomin_ resources); zoom out below follows the same pattern.
        /// </summary>
        public System.Drawing.Image AudioEditorZoomInNormal
        {
            get { return ResourceAudio.zoomin_normal; }
        }

        public System.Drawing.Image AudioEditorZoomInHover
        {
            get { return ResourceAudio.zoomin_hover; }
        }

        public System.Drawing.Image AudioEditorZoomInDown
        {
            get { return ResourceAudio.zoomin_down; }
        }

        /// <summary>
        /// Zoom out triple (zoomout_ resources).
        /// </summary>
        public System.Drawing.Image AudioEditorZoomOutNormal
        {
            get { return ResourceAudio.zoomout_normal; }
        }

        public System.Drawing.Image AudioEditorZoomOutHover
        {
            get { return ResourceAudio.zoomout_hover; }
        }

        public System.Drawing.Image AudioEditorZoomOutDown
        {
            get { return ResourceAudio.zoomout_down; }
        }

        /// <summary>
        /// Single image for the play time display, ResourceAudio.schaduler.
        /// </summary>
        public System.Drawing.Image AudioEditorPlayTime
        {
            get { return ResourceAudio.schaduler; }
        }

        /// <summary>
        /// Player controls play all, play selection, pause, stop and export are each a Normal,
        /// Hover and Down triple from _editor_ resources.
        /// </summary>
        public System.Drawing.Image AudioEditorPlayAllNormal
        {
            get { return ResourceAudio.play_editor_normal; }
        }

        public System.Drawing.Image AudioEditorPlayAllHover
        {
            get { return ResourceAudio.play_editor_hover; }
        }

        public System.Drawing.Image AudioEditorPlayAllDown
        {
            get { return ResourceAudio.play_editor_down; }
        }

        /// <summary>
        /// Play selection triple (playselect_editor_ resources).
        /// </summary>
        public System.Drawing.Image AudioEditorPlaySelNormal
        {
            get { return ResourceAudio.playselect_editor_normal; }
        }

        public System.Drawing.Image AudioEditorPlaySelHover
        {
            get { return ResourceAudio.playselect_editor_hover; }
        }

        public System.Drawing.Image AudioEditorPlaySelDown
        {
            get { return ResourceAudio.playselect_editor_down; }
        }

        /// <summary>
        /// Pause triple (pause_editor_ resources).
        /// </summary>
        public System.Drawing.Image AudioEditorPauseNormal
        {
            get { return ResourceAudio.pause_editor_normal; }
        }

        public System.Drawing.Image AudioEditorPauseHover
        {
            get { return ResourceAudio.pause_editor_hover; }
        }

        public System.Drawing.Image AudioEditorPauseDown
        {
            get { return ResourceAudio.pause_editor_down; }
        }

        /// <summary>
        /// Stop triple (stop_editor_ resources).
        /// </summary>
        public System.Drawing.Image AudioEditorStopNormal
        {
            get { return ResourceAudio.stop_editor_normal; }
        }

        public System.Drawing.Image AudioEditorStopHover
        {
            get { return ResourceAudio.stop_editor_hover; }
        }

        public System.Drawing.Image AudioEditorStopDown
        {
            get { return ResourceAudio.stop_editor_down; }
        }

        /// <summary>
        /// Export triple (export_editor_ resources).
        /// </summary>
        public System.Drawing.Image AudioEditorExportNormal
        {
            get { return ResourceAudio.export_editor_normal; }
        }

        public System.Drawing.Image AudioEditorExportHover
        {
            get { return ResourceAudio.export_editor_hover; }
        }

        public System.Drawing.Image AudioEditorExportDown
        {
            get { return ResourceAudio.export_editor_down; }
        }

        /// <summary>
        /// Single image for an exported file, audio_exported.
        /// </summary>
        public System.Drawing.Image AudioExported
        {
            get { return ResourceAudio.audio_exported; }
        }

        /// <summary>
        /// Returns ResourceAudio.wait, the same image as AudioProcessWaiting, so processing and
        /// waiting look the same.
        /// </summary>
        public System.Drawing.Image AudioFileProcessing
        {
            get { return ResourceAudio.wait; }
        }

        /// <summary>
        /// Load file pair; the insert silence properties further down return these same two images.
        /// </summary>
        public System.Drawing.Image AudioEditorLoadFileNormal
        {
            get { return ResourceAudio.load_file_normal; }
        }

        public System.Drawing.Image AudioEditorLoadFileHover
        {
            get { return ResourceAudio.load_file_hover; }
        }

        /// <summary>
        /// From here the editor commands are Normal and Hover pairs only, with no Down image.
        /// </summary>
        public Image AudioEditorSaveAsNormal
        {
            get { return ResourceAudio.saveas_normal; }
        }

        public Image AudioEditorSaveAsHover
        {
            get { return ResourceAudio.saveas_hover; }
        }

        /// <summary>
        /// Close command pair from ResourceAudio.close_, separate from ResourceSVR's close_ images
        /// used in the window header.
        /// </summary>
        public Image AudioEditorCloseNormal
        {
            get { return ResourceAudio.close_normal; }
        }

        public Image AudioEditorCloseHover
        {
            get { return ResourceAudio.close_hover; }
        }

        public Image AudioEditorCutNormal
        {
            get { return ResourceAudio.cut_normal; }
        }

        public Image AudioEditorCutHover
        {
            get { return ResourceAudio.cut_hover; }
        }

        public Image AudioEditorCopyNormal
        {
            get { return ResourceAudio.copy_normal; }
        }

        public Image AudioEditorCopyHover
        {
            get { return ResourceAudio.copy_hover; }
        }

        /// <summary>
        /// Three paste modes (append, insert, mix), each with its own pasteappend_, pasteinsert_ or
        /// pastemix_ pair.
        /// </summary>
        public Image AudioEditorPasteAppendNormal
        {
            get { return ResourceAudio.pasteappend_normal; }
        }

        public Image AudioEditorPasteAppendHover
        {
            get { return ResourceAudio.pasteappend_hover; }
        }

        public Image AudioEditorPasteInsertNormal
        {
            get { return ResourceAudio.pasteinsert_normal; }
        }

        public Image AudioEditorPasteInsertHover
        {
            get { return ResourceAudio.pasteinsert_hover; }
        }

        public Image AudioEditorPasteMixNormal
        {
            get { return ResourceAudio.pastemix_normal; }
        }

        public Image AudioEditorPasteMixHover
        {
            get { return ResourceAudio.pastemix_hover; }
        }

        /// <summary>
        /// Selection commands delete, reduce to selection, select all and invert selection each
        /// have their own pair.
        /// </summary>
        public Image AudioEditorDeleteSelNormal
        {
            get { return ResourceAudio.deleteselection_normal; }
        }

        public Image AudioEditorDeleteSelHover
        {
            get { return ResourceAudio.deleteselection_hover; }
        }

        public Image AudioEditorReduceToSelNormal
        {
            get { return ResourceAudio.reducetoselection_normal; }
        }

        public Image AudioEditorReduceToSelHover
        {
            get { return ResourceAudio.reducetoselection_hover; }
        }

        public Image AudioEditorSelectAllNormal
        {
            get { return ResourceAudio.selectall_normal; }
        }

        public Image AudioEditorSelectAllHover
        {
            get { return ResourceAudio.selectall_hover; }
        }

        public Image AudioEditorInvertSelNormal
        {
            get { return ResourceAudio.invertselection_normal; }
        }

        public Image AudioEditorInvertSelHover
        {
            get { return ResourceAudio.invertselection_hover; }
        }

        /// <summary>
        /// Insert silence returns load_file_normal and load_file_hover, the same images as the load
        /// file command; its hover property is named AudioEditorInsertSilenceSelHover.
        /// </summary>
        public Image AudioEditorInsertSilenceNormal
        {
            get { return ResourceAudio.load_file_normal; }
        }

        public Image AudioEditorInsertSilenceSelHover
        {
            get { return ResourceAudio.load_file_hover; }
        }

        /// <summary>
        /// Sound file commands append, insert, mix and overwrite each have their own pair of
        /// _soundfile_ resources.
        /// </summary>
        public Image AudioEditorAppendSoundNormal
        {
            get { return ResourceAudio.appendsoundfile_normal; }
        }

        public Image AudioEditorAppendSoundHover
        {
            get { return ResourceAudio.appendsoundfile_hover; }
        }

        public Image AudioEditorInsertSoundNormal
        {
            get { return ResourceAudio.insertsoundfile_normal; }
        }

        public Image AudioEditorInsertSoundHover
        {
            get { return ResourceAudio.insertsoundfile_hover; }
        }

        public Image AudioEditorMixSoundNormal
        {
            get { return ResourceAudio.mixsoundfile_normal; }
        }

        public Image AudioEditorMixSoundHover
        {
            get { return ResourceAudio.mixsoundfile_hover; }
        }

        public Image AudioEditorOverwriteSoundNormal
        {
            get { return ResourceAudio.overwritewithsoundfile_normal; }
        }

        public Image AudioEditorOverwriteSoundHover
        {
            get { return ResourceAudio.overwritewithsoundfile_hover; }
        }

        /// <summary>
        /// Zoom to selection pair, backed by zooltoselection_normal and zooltoselection_hover.
        /// </summary>
        public Image AudioEditorZoomToSelectionNormal
        {
            get { return ResourceAudio.zooltoselection_normal; }
        }

        public Image AudioEditorZoomToSelectionHover
        {
            get { return ResourceAudio.zooltoselection_hover; }
        }

        /// <summary>
        /// Zoom to full wave pair (zoomtofullwave_ resources).
        /// </summary>
        public Image AudioEditorZoomToFullWaveNormal
        {
            get { return ResourceAudio.zoomtofullwave_normal; }
        }

        public Image AudioEditorZoomToFullWaveHover
        {
            get { return ResourceAudio.zoomtofullwave_hover; }
        }

        /// <summary>
        /// Only a normal image exists for the audio tool window close button, frm_close_normal; no
        /// hover or down property is defined.
        /// </summary>
        public System.Drawing.Image AudioToolFormCloseBtnNormal
        {
            get { return ResourceAudio.frm_close_normal; }
        }

        #endregion

        #region Icons
        /// <summary>
        /// These three properties return Icon rather than Image: the application icon plus separate
        /// recording and paused icons, all from ico_ resources in ResourceSVR.
        /// </summary>
        public Icon AppIcon
        {
            get { return ResourceSVR.ico_svr; }
        }
        /// <summary>
        /// Recording state icon, ico_rec_recording_svr.
        /// </summary>
        public Icon RecordingIcon
        {
            get { return ResourceSVR.ico_rec_recording_svr; }
        }
        /// <summary>
        /// Paused state icon, ico_rec_paused_svr.
        /// </summary>
        public Icon PausedIcon
        {
            get { return ResourceSVR.ico_rec_paused_svr; }
        }
        #endregion
    }
}
