/*
 * Maps each named look-and-feel slot of IResourceTable to a fixed color, or to an image or icon
 * read from the generated resource classes ResourceSVR, ResourceRec2 and ResourceAudio, and for a
 * few empty slots Properties.Resources. Every member is a read-only expression-style getter with
 * no fields, caching or constructor logic. The class therefore holds no state, and its getters can
 * be called in any order and any number of times. Hover, down and selected variants are separate
 * properties that a control picks between by its own state. Several variants resolve to the same
 * underlying resource, so editing one resource can change more than one control.
 */
using System.Drawing;
using System.Windows.Forms;

using Zenvitor.VideoDownloadCapture.Properties;
using Zenvitor.VideoDownloadCapture.Resource;
using System.Drawing.Text;
using Zenvitor.Utils;

namespace Zenvitor.VideoDownloadCapture
{
    /// <summary>
    /// Has no access modifier, so it is internal to this assembly; code outside can reach these
    /// values only through IResourceTable. Any member added to that interface needs a matching
    /// property here, or the class stops compiling. Adding a property here alone makes it visible
    /// only to code holding the concrete type.
    /// </summary>
    class SvrLargeResourceTable : IResourceTable
    {
        #region 颜色资源  - Color
        /// <summary>
        /// The three-argument Color.FromArgb gives a fully opaque color with alpha 255. The header
        /// background and MainThemeColor both build the RGB triple 66,155,221, so a retheme has to
        /// change both lines or the header and theme drift apart.
        /// </summary>
        public Color MainHeaderBackColor { get { return Color.FromArgb(66, 155, 221); } }
        /// <summary>
        /// MainTileColor, MainZenvitorColor and MainTileNormalTextColor each build their own opaque
        /// white (255,255,255). They are not linked, so changing one leaves the other two white.
        /// </summary>
        public Color MainTileColor { get { return Color.FromArgb(255, 255, 255); } }
        public Color MainZenvitorColor { get { return Color.FromArgb(255, 255, 255); } }
        public Color MainTileNormalTextColor { get { return Color.FromArgb(255, 255, 255); } }
        /// <summary>
        /// The hover text color 160,215,255 is higher than the theme blue 66,155,221 in every
        /// channel (160&gt;66, 215&gt;155, 255&gt;221), so hovered text is always paler than the
        /// theme. A new Color value is built on each access; Color is a struct, so nothing is
        /// allocated on the heap.
        /// </summary>
        public Color MainTileHoverTextColor { get { return Color.FromArgb(160, 215, 255); } }
        public Color MainThemeColor { get { return Color.FromArgb(66, 155, 221); } }
        #endregion

        #region 图片资源  - Image
        // 登录、注册、用户、菜单
        public Image HeaderIcon { get { return ResourceSVR.logo66; } }
        /// <summary>
        /// Caption buttons come in Normal, Hover and Down triples for minimize, maximize, restore
        /// and close. Each getter returns whatever the ResourceSVR property yields at that moment.
        /// This class keeps no reference, so whether a caller gets a shared or a fresh Image is
        /// decided by ResourceSVR, not here.
        /// </summary>
        public Image HeaderMinBtnNormal { get { return ResourceSVR.min_normal_2x; } }
        public Image HeaderMinBtnHover { get { return ResourceSVR.min_hover_2x; } }
        public Image HeaderMinBtnDown { get { return ResourceSVR.min_down_2x; } }
        public Image HeaderMaxBtnNormal { get { return ResourceSVR.max_normal_2x; } }
        public Image HeaderMaxBtnHover { get { return ResourceSVR.max_hover_2x; } }
        public Image HeaderMaxBtnDown { get { return ResourceSVR.max_down_2x; } }
        /// <summary>
        /// Restore reads the orig_* family, which is separate from max_*. A caption that toggles
        /// between maximize and restore reads two independent sets, and new art is needed for both.
        /// </summary>
        public Image HeaderRestoreBtnNormal { get { return ResourceSVR.orig_normal_2x; } }
        public Image HeaderRestoreBtnHover { get { return ResourceSVR.orig_hover_2x; } }
        public Image HeaderRestoreBtnDown { get { return ResourceSVR.orig_down_2x; } }
        public Image HeaderCloseBtnNormal { get { return ResourceSVR.close_normal_2x; } }
        public Image HeaderCloseBtnHover { get { return ResourceSVR.close_hover_2x; } }
        public Image HeaderCloseBtnDown { get { return ResourceSVR.close_down_2x; } }

        /// <summary>
        /// Only the normal state of the popup close button uses the gray close_normal_gray_2x
        /// image. Its hover and down getters return the same close_hover_2x and close_down_2x as
        /// the main window close button, so editing those two resources changes both buttons.
        /// </summary>
        public Image HeaderPopupCloseBtnNormal { get { return ResourceSVR.close_normal_gray_2x; } }
        public Image HeaderPopupCloseBtnHover { get { return ResourceSVR.close_hover_2x; } }
        public Image HeaderPopupCloseBtnDown { get { return ResourceSVR.close_down_2x; } }

        /// <summary>
        /// The popup minimize triple returns exactly the same three min_*_2x resources as the
        /// HeaderMinBtn triple. Popup and main minimize buttons cannot be given different art
        /// without repointing these getters.
        /// </summary>
        public Image HeaderPopupMinBtnNormal { get { return ResourceSVR.min_normal_2x; } }
        public Image HeaderPopupMinBtnHover { get { return ResourceSVR.min_hover_2x; } }
        public Image HeaderPopupMinBtnDown { get { return ResourceSVR.min_down_2x; } }

        /// <summary>
        /// Header toolbar items use the Normal/Hover/Down pattern. Message and account each add one
        /// Alert image that has no hover or down variant.
        /// </summary>
        public Image HeaderMenuNormal { get { return ResourceSVR.top_menu_set_normal_2x; } }
        public Image HeaderMenuHover { get { return ResourceSVR.top_menu_set_hover_2x; } }
        public Image HeaderMenuDown { get { return ResourceSVR.top_menu_set_down_2x; } }
        public Image HeaderAppsNormal { get { return ResourceSVR.top_menu_apps_normal_2x; } }
        public Image HeaderAppsHover { get { return ResourceSVR.top_menu_apps_hover_2x; } }
        public Image HeaderAppsDown { get { return ResourceSVR.top_menu_apps_down_2x; } }
        public Image HeaderMessageNormal { get { return ResourceSVR.top_menu_notice_normal_2x; } }
        public Image HeaderMessageHover { get { return ResourceSVR.top_menu_notice_hover_2x; } }
        public Image HeaderMessageDown { get { return ResourceSVR.top_menu_notice_down_2x; } }
        /// <summary>
        /// HeaderMessageAlert reads alert_message_2x, while HeaderAccountAlert reads top_alert_2x.
        /// These are two separate resources, so the two alert badges can differ.
        /// </summary>
        public Image HeaderMessageAlert { get { return ResourceSVR.alert_message_2x; } }
        public Image HeaderAccountNormal { get { return ResourceSVR.top_menu_account_normal_2x; } }
        public Image HeaderAccountHover { get { return ResourceSVR.top_menu_account_hover_2x; } }
        public Image HeaderAccountDown { get { return ResourceSVR.top_menu_account_down_2x; } }
        public Image HeaderAccountAlert { get { return ResourceSVR.top_alert_2x; } }
        public Image HeaderStoreNormal { get { return ResourceSVR.top_menu_cart_normal_2x; } }
        public Image HeaderStoreHover { get { return ResourceSVR.top_menu_cart_hover_2x; } }
        public Image HeaderStoreDown { get { return ResourceSVR.top_menu_cart_down_2x; } }

        // 分类标签
        public Image TileDownloadNormal { get { return ResourceSVR.download_normal_2x; } }
        /// <summary>
        /// Category tiles use Normal/Hover/Selected rather than Down. Every Selected getter returns
        /// the matching *_down_2x resource; for example, TileDownloadSelected returns
        /// download_down_2x. The pressed art therefore also serves as the lasting selected state.
        /// </summary>
        public Image TileDownloadHover { get { return ResourceSVR.download_hover_2x; } }
        public Image TileDownloadSelected { get { return ResourceSVR.download_down_2x; } }

        public Image TileDetectingNormal { get { return ResourceSVR.detect_normal_2x; } }
        public Image TileDetectingHover { get { return ResourceSVR.detect_hover_2x; } }
        public Image TileDetectingSelected { get { return ResourceSVR.detect_down_2x; } }

        public Image TileLibraryNormal { get { return ResourceSVR.library_normal_2x; } }
        public Image TileLibraryHover { get { return ResourceSVR.library_hover_2x; } }
        public Image TileLibrarySelected { get { return ResourceSVR.library_down_2x; } }

        public Image TileRecordNormal { get { return ResourceSVR.record_normal_2x; } }
        public Image TileRecordHover { get { return ResourceSVR.record_hover_2x; } }
        public Image TileRecordSelected { get { return ResourceSVR.record_down_2x; } }

        public Image TileConvertNormal { get { return ResourceSVR.convert_normal_2x; } }
        public Image TileConvertHover { get { return ResourceSVR.convert_hover_2x; } }
        public Image TileConvertSelected { get { return ResourceSVR.convert_down_2x; } }

        // 弹出框
        public Image MessageBoxError { get { return ResourceSVR.pop_erro_image_2x; } }
        /// <summary>
        /// Message box icons are one image per kind, with no state variants, all from the pop_*
        /// family. OptionsLogo sits in the same family, reading pop_set_image_2x.
        /// </summary>
        public Image MessageBoxWarn { get { return ResourceSVR.pop_alert_image_2x; } }
        public Image MessageBoxInfo { get { return ResourceSVR.pop_info_image_2x; } }
        public Image MessageBoxQuestion { get { return ResourceSVR.pop_help_image_2x; } }
        public Image MessageBoxOK { get { return ResourceSVR.pop_ok_image_2x; } }
        public Image OptionsLogo { get { return ResourceSVR.pop_set_image_2x; } }

        // 菜单
        public Image MenuChecked { get { return ResourceSVR.select_down_down_2x; } }
        /// <summary>
        /// MenuChecked and RadioButtonChecked both return select_down_down_2x, so a checked menu
        /// item and a checked radio button always share art. Radio hover and normal read the
        /// separate select_hover_hover_2x and select_normal_normal_2x.
        /// </summary>
        public Image RadioButtonChecked { get { return ResourceSVR.select_down_down_2x; } }
        public Image RadioButtonHover { get { return ResourceSVR.select_hover_hover_2x; } }
        public Image RadioButtonNormal { get { return ResourceSVR.select_normal_normal_2x; } }

        /// <summary>
        /// SizingGrip is a single image, l_2x, with no hover or pressed variant.
        /// </summary>
        public Image SizingGrip { get { return ResourceSVR.l_2x; } }

        // Download List Information
        public Image DownloadDownloadingNormal { get { return ResourceSVR.downloading_normal_2x; } }
        /// <summary>
        /// The download list has three categories, Downloading, Completed and Trash, each with
        /// Normal/Hover/Selected; Selected again maps to *_down_2x. Trash reads
        /// download_delete_*_2x, which is a different resource from the download_delete_btn_*_2x
        /// used by the DeleteBtn triple below.
        /// </summary>
        public Image DownloadDownloadingHover { get { return ResourceSVR.downloading_hover_2x; } }
        public Image DownloadDownloadingSelected { get { return ResourceSVR.downloading_down_2x; } }
        public Image DownloadCompletedNormal { get { return ResourceSVR.download_complete_normal_2x; } }
        public Image DownloadCompletedHover { get { return ResourceSVR.download_complete_hover_2x; } }
        public Image DownloadCompletedSelected { get { return ResourceSVR.download_complete_down_2x; } }
        public Image DownloadTrashNormal { get { return ResourceSVR.download_delete_normal_2x; } }
        public Image DownloadTrashHover { get { return ResourceSVR.download_delete_hover_2x; } }
        public Image DownloadTrashSelected { get { return ResourceSVR.download_delete_down_2x; } }
        // 批量下载
        public Image DownloadBatchBtnNormal { get { return ResourceSVR.batch_download_normal_2x; } }
        /// <summary>
        /// The batch download button is a plain three-state triple over batch_download_*_2x.
        /// </summary>
        public Image DownloadBatchBtnHover { get { return ResourceSVR.batch_download_hover_2x; } }
        public Image DownloadBatchBtnDown { get { return ResourceSVR.batch_download_down_2x; } }
        // 分辨率
        public Image DownloadQualitySetBtnNormal { get { return ResourceSVR.resolution_normal_2x; } }
        /// <summary>
        /// The quality set buttons read the resolution_* resources. The property name and the
        /// resource name differ, so searching by either name alone misses the other.
        /// </summary>
        public Image DownloadQualitySetBtnHover { get { return ResourceSVR.resolution_hover_2x; } }
        public Image DownloadQualitySetBtnDown { get { return ResourceSVR.resolution_down_2x; } }

        // 类型按钮
        public Image DownloadTypeVideoNormal { get { return ResourceSVR.download_video_normal_2x; } }
        /// <summary>
        /// Video and audio type toggles are two independent triples. Nothing here ties them
        /// together, so a caller that shows one as active chooses which triple to draw.
        /// </summary>
        public Image DownloadTypeVideoHover { get { return ResourceSVR.download_video_hover_2x; } }
        public Image DownloadTypeVideoDown { get { return ResourceSVR.download_video_down_2x; } }
        public Image DownloadTypeAudioNormal { get { return ResourceSVR.download_audio_normal_2x; } }
        public Image DownloadTypeAudioHover { get { return ResourceSVR.download_audio_hover_2x; } }
        public Image DownloadTypeAudioDown { get { return ResourceSVR.download_audio_down_2x; } }
        // 播放
        public Image DownloadPlayBtnNormal { get { return ResourceSVR.download_play_normal_2x; } }
        /// <summary>
        /// The play button triple is download_play_*_2x. The context-menu play item below uses the
        /// separate right_click_play_* images.
        /// </summary>
        public Image DownloadPlayBtnHover { get { return ResourceSVR.download_play_hover_2x; } }
        public Image DownloadPlayBtnDown { get { return ResourceSVR.download_play_down_2x; } }
        // 开始
        public Image DownloadStartBtnNormal { get { return ResourceSVR.download_start_dowload_normal_2x; } }
        /// <summary>
        /// These getters name the generated properties exactly as they appear,
        /// download_start_dowload_*. Renaming the entry in the resource file renames the generated
        /// property, and this code then fails to compile until it is updated to match.
        /// </summary>
        public Image DownloadStartBtnHover { get { return ResourceSVR.download_start_dowload_hover_2x; } }
        public Image DownloadStartBtnDown { get { return ResourceSVR.download_start_dowload_down_2x; } }
        // 停止
        public Image DownloadStopBtnNormal { get { return ResourceSVR.download_stop_normal_2x; } }
        /// <summary>
        /// The stop triple reads download_stop_*_2x, mirroring the start triple above.
        /// </summary>
        public Image DownloadStopBtnHover { get { return ResourceSVR.download_stop_hover_2x; } }
        public Image DownloadStopBtnDown { get { return ResourceSVR.download_stop_down_2x; } }
        // 删除
        public Image DownloadDeleteBtnNormal { get { return ResourceSVR.download_delete_btn_normal_2x; } }
        /// <summary>
        /// The delete button triple reads download_delete_btn_*_2x, which is separate from the
        /// Trash category images.
        /// </summary>
        public Image DownloadDeleteBtnHover { get { return ResourceSVR.download_delete_btn_hover_2x; } }
        public Image DownloadDeleteBtnDown { get { return ResourceSVR.download_delete_btn_down_2x; } }
        // 打开文件夹
        public Image DownloadOpenFolderBtnNormal { get { return ResourceSVR.download_open_fold_normal_2x; } }
        /// <summary>
        /// The open-folder triple reads download_open_fold_*_2x. The context-menu open-folder item
        /// reads the separate right_click_open_fold_* images.
        /// </summary>
        public Image DownloadOpenFolderBtnHover { get { return ResourceSVR.download_open_fold_hover_2x; } }
        public Image DownloadOpenFolderBtnDown { get { return ResourceSVR.download_open_fold_down_2x; } }
        // 下拉框
        public Image DownloadDropDownArrowNormal { get { return ResourceSVR.download_select_arrow_2x; } }
        /// <summary>
        /// The dropdown arrow's normal state reads download_select_arrow_2x, which has no _normal
        /// part in its name. Hover and down add _hover and _down to that base.
        /// </summary>
        public Image DownloadDropDownArrowHover { get { return ResourceSVR.download_select_arrow_hover_2x; } }
        public Image DownloadDropDownArrowDown { get { return ResourceSVR.download_select_arrow_down_2x; } }

        // 状态
        public Image DownloadStatusDownloading { get { return ResourceSVR.status_download_2x; } }
        /// <summary>
        /// Status icons are single images, one per download state. There are six: downloading,
        /// waiting, failed, done, converting and stopped, read from the status_*_2x family.
        /// </summary>
        public Image DownloadStatusWaiting { get { return ResourceSVR.status_wait_2x; } }
        public Image DownloadStatusFailed { get { return ResourceSVR.status_erro_2x; } }
        public Image DownloadStatusDone { get { return ResourceSVR.status_done_2x; } }
        public Image DownloadStatusConverting { get { return ResourceSVR.status_convert_2x; } }
        public Image DownloadStatusStopped { get { return ResourceSVR.status_stopped_2x; } }

        // 下载菜单
        public Image DownloadMenuPlayNormal { get { return ResourceSVR.right_click_play_normal_2x; } }
        /// <summary>
        /// Context-menu entries have only Normal and Hover, with no Down image. A menu renderer
        /// using this table has two states per item.
        /// </summary>
        public Image DownloadMenuPlayHover { get { return ResourceSVR.right_click_play_hover_2x; } }
        public Image DownloadMenuOpenFolderNormal { get { return ResourceSVR.right_click_open_fold_normal_2x; } }
        public Image DownloadMenuOpenFolderHover { get { return ResourceSVR.right_click_open_fold_hover_2x; } }
        public Image DownloadMenuRemoveSelNormal { get { return ResourceSVR.right_click_delete_normal_2x; } }
        public Image DownloadMenuRemoveSelHover { get { return ResourceSVR.right_click_delete_hover_2x; } }
        public Image DownloadMenuClearNormal { get { return ResourceSVR.right_click_clear_normal_2x; } }
        public Image DownloadMenuClearHover { get { return ResourceSVR.right_click_clear_hover_2x; } }
        public Image DownloadMenuRenameNormal { get { return ResourceSVR.right_click_rename_normal_2x; } }
        public Image DownloadMenuRenameHover { get { return ResourceSVR.right_click_rename_hover_2x; } }
        public Image DownloadMenuLogNormal { get { return ResourceSVR.right_click_log_normal_2x; } }
        public Image DownloadMenuLogHover { get { return ResourceSVR.right_click_log_hover_2x; } }
        // 子菜单
        public Image DownloadMenuAddToNormal { get { return ResourceSVR.right_click_add_normal_2x; } }
        /// <summary>
        /// Submenu entries follow the same Normal/Hover pairing. SubArrow is the
        /// right_click_arrow_* pair, a separate pair of getters from the item icons.
        /// </summary>
        public Image DownloadMenuAddToHover { get { return ResourceSVR.right_click_add_hover_2x; } }
        public Image DownloadMenuConvertNormal { get { return ResourceSVR.right_click_convert_normal_2x; } }
        public Image DownloadMenuConvertHover { get { return ResourceSVR.right_click_convert_hover_2x; } }
        public Image DownloadMenuMobileNormal { get { return ResourceSVR.right_click_mobile_normal_2x; } }
        public Image DownloadMenuMobileHover { get { return ResourceSVR.right_click_mobile_hover_2x; } }
        public Image DownloadMenuiTunesNormal { get { return ResourceSVR.right_click_itunes_normal_2x; } }
        public Image DownloadMenuiTunesHover { get { return ResourceSVR.right_click_itunes_hover_2x; } }
        public Image DownloadMenuStopNormal { get { return ResourceSVR.right_click_stop_normal_2x; } }
        public Image DownloadMenuStopHover { get { return ResourceSVR.right_click_stop_hover_2x; } }
        public Image DownloadMenuSubArrowNormal { get { return ResourceSVR.right_click_arrow_normal_2x; } }
        public Image DownloadMenuSubArrowHover { get { return ResourceSVR.right_click_arrow_hover_2x; } }
        // 开始下载
        public Image DownloadMenuStartNormal { get { return ResourceSVR.right_click_start_download_2x; } }
        /// <summary>
        /// The start-download menu item reads right_click_start_download_2x and its hover image.
        /// These are shared with the restart item that follows.
        /// </summary>
        public Image DownloadMenuStartHover { get { return ResourceSVR.right_click_start_download_hover_2x; } }
        // 重新开始下载
        public Image DownloadMenuRestartNormal { get { return ResourceSVR.right_click_start_download_2x; } }
        /// <summary>
        /// Restart returns exactly the same two resources as Start, so the two menu entries cannot
        /// be told apart by icon. Giving restart its own art means repointing only these two
        /// getters.
        /// </summary>
        public Image DownloadMenuRestartHover { get { return ResourceSVR.right_click_start_download_hover_2x; } }
        // 应用菜单
        public Image AppsMenuAudioEditNormal { get { return ResourceSVR.app_audio_edit_normal_2x; } }
        /// <summary>
        /// Apps menu entries are Normal/Hover pairs from the app_* family. The mobile and iTunes
        /// entries are separate resources from the right_click_mobile and right_click_itunes images
        /// used in the download submenu.
        /// </summary>
        public Image AppsMenuAudioEditHover { get { return ResourceSVR.app_audio_edit_hover_2x; } }
        public Image AppsMenuMobileNormal { get { return ResourceSVR.app_add_mobile_normal_2x; } }
        public Image AppsMenuMobileHover { get { return ResourceSVR.app_add_mobile_hover_2x; } }
        public Image AppsMenuiTunesNormal { get { return ResourceSVR.app_add_itunes_normal_2x; } }
        public Image AppsMenuiTunesHover { get { return ResourceSVR.app_add_itunes_hover_2x; } }
        public Image AppsMenuMoreNormal { get { return ResourceSVR.app_more_normal_2x; } }
        public Image AppsMenuMoreHover { get { return ResourceSVR.app_more_hover_2x; } }
        // 顶部右上角菜单
        public Image MainMenuSettingsNormal { get { return ResourceSVR.top_setting_normal_2x; } }
        public Image MainMenuSettingsHover { get { return ResourceSVR.top_setting_hover_2x; } }
        public Image MainMenuLangNormal { get { return ResourceSVR.top_lang_normal_2x; } }
        public Image MainMenuLangHover { get { return ResourceSVR.top_lang_hover_2x; } }
        public Image MainMenuUpdateNormal { get { return ResourceSVR.top_refresh_normal_2x; } }
        public Image MainMenuUpdateHover { get { return ResourceSVR.top_refresh_hover_2x; } }
        /// <summary>
        /// top_register_normal_2x is also returned by VideoLocked further down, so replacing it
        /// changes both the register menu item and that image.
        /// </summary>
        public Image MainMenuRegisterNormal { get { return ResourceSVR.top_register_normal_2x; } }
        public Image MainMenuRegisterHover { get { return ResourceSVR.top_register_hover_2x; } }
        public Image MainMenuForumNormal { get { return ResourceSVR.forum_normal_2x; } }
        public Image MainMenuForumHover { get { return ResourceSVR.forum_hover_2x; } }
        public Image MainMenuAboutNormal { get { return ResourceSVR.top_about_us_normal_2x; } }
        public Image MainMenuAboutHover { get { return ResourceSVR.top_about_us_hover_2x; } }
        public Image MainMenuSuggestSitesNormal { get { return ResourceSVR.feedback_2x; } }
        public Image MainMenuSuggestSitesHover { get { return ResourceSVR.feedback_hover_2x; } }
        public Image MainMenuHelpNormal { get { return ResourceSVR.top_help_normal_2x; } }
        public Image MainMenuHelpHover { get { return ResourceSVR.top_help_hover_2x; } }

        // Record 屏录控件资源
        public Image RecordDropdownArrowGray { get { return ResourceSVR.recorder_arrow_gray_2x; } }
        /// <summary>
        /// Record dropdown arrows come as a Gray/White pair instead of Normal/Hover. The caller
        /// picks the color that suits the background it draws on.
        /// </summary>
        public Image RecordDropdownArrowWhite { get { return ResourceSVR.recorder_arrow_2x; } }
        public Image RecordButton { get { return ResourceSVR.record_recorder_2x; } }
        /// <summary>
        /// Audio input sources (system, mike, both, none) each have a Gray and a White image. For
        /// None, White reads non_input_hover_2x, so it follows the hover naming of its resource
        /// rather than a white one.
        /// </summary>
        public Image RecordAudioInputSystemGray { get { return ResourceSVR.rec_audio_input_2x; } }
        public Image RecordAudioInputSystemWhite { get { return ResourceSVR.rec_audio_input_white_2x; } }
        public Image RecordAudioInputMikeGray { get { return ResourceSVR.input_mike_normal_2x; } }
        public Image RecordAudioInputMikeWhite { get { return ResourceSVR.input_mike_2x; } }
        public Image RecordAudioInputBothGray { get { return ResourceSVR.input_micphone_system_normal_2x; } }
        public Image RecordAudioInputBothWhite { get { return ResourceSVR.input_micphone_system_2x; } }
        public Image RecordAudioInputNoneGray { get { return ResourceSVR.non_input_normal_2x; } }
        public Image RecordAudioInputNoneWhite { get { return ResourceSVR.non_input_hover_2x; } }
        /// <summary>
        /// Capture-mode buttons (region, fullscreen, around mouse, webcam) are Normal/Hover pairs
        /// without a Down image.
        /// </summary>
        public Image RecordRegionNormal { get { return ResourceSVR.region_normal_2x; } }
        public Image RecordRegionHover { get { return ResourceSVR.region_hover_2x; } }
        public Image RecordFullscreenNormal { get { return ResourceSVR.fullscreen_normal_2x; } }
        public Image RecordFullscreenHover { get { return ResourceSVR.fullscreen_hover_2x; } }
        public Image RecordAroundMouseNormal { get { return ResourceSVR.aroundmouse_normal_2x; } }
        public Image RecordAroundMouseHover { get { return ResourceSVR.aroundmouse_hover_2x; } }
        public Image RecordWebcamNormal { get { return ResourceSVR.webcam_normal_2x; } }
        public Image RecordWebcamHover { get { return ResourceSVR.webcam_hover_2x; } }

        /// <summary>
        /// The audio recorder button is a real ResourceSVR pair. The eight audio-mode getters after
        /// it are not.
        /// </summary>
        public Image RecordAudioNormal { get { return ResourceSVR.audio_recorder_normal_2x; } }
        public Image RecordAudioHover { get { return ResourceSVR.audio_recorder_hover_2x; } }
        /// <summary>
        /// These eight getters all return Resources.blank_transparent from Properties rather than
        /// ResourceSVR. A control bound to them draws the same image for every audio mode and both
        /// states.
        /// </summary>
        public Image RecordAudioNoneNormal { get { return Resources.blank_transparent; } }
        public Image RecordAudioNoneHover { get { return Resources.blank_transparent; } }
        public Image RecordAudioSysSoundNormal { get { return Resources.blank_transparent; } }
        public Image RecordAudioSysSoundHover { get { return Resources.blank_transparent; } }
        public Image RecordAudioMikeNormal { get { return Resources.blank_transparent; } }
        public Image RecordAudioMikeHover { get { return Resources.blank_transparent; } }
        public Image RecordAudioBothNormal { get { return Resources.blank_transparent; } }
        public Image RecordAudioBothHover { get { return Resources.blank_transparent; } }

        // 录屏窗口菜单
        public Image RecordListPlayNormal { get { return ResourceSVR.right_click_play_normal_2x; } }
        /// <summary>
        /// Record list menu items reuse the right_click_* images of the download context menu for
        /// play, convert, delete, clear, rename and open folder. Editing one of those resources
        /// changes both menus.
        /// </summary>
        public Image RecordListPlayHover { get { return ResourceSVR.right_click_play_hover_2x; } }
        public Image RecordListConvertNormal { get { return ResourceSVR.right_click_convert_normal_2x; } }
        public Image RecordListConvertHover { get { return ResourceSVR.right_click_convert_hover_2x; } }
        public Image RecordListRemoveNormal { get { return ResourceSVR.right_click_delete_normal_2x; } }
        public Image RecordListRemoveHover { get { return ResourceSVR.right_click_delete_hover_2x; } }
        public Image RecordListClearNormal { get { return ResourceSVR.right_click_clear_normal_2x; } }
        public Image RecordListClearHover { get { return ResourceSVR.right_click_clear_hover_2x; } }
        public Image RecordListRenameNormal { get { return ResourceSVR.right_click_rename_normal_2x; } }
        public Image RecordListRenameHover { get { return ResourceSVR.right_click_rename_hover_2x; } }
        public Image RecordListOpenFolderNormal { get { return ResourceSVR.right_click_open_fold_normal_2x; } }
        public Image RecordListOpenFolderHover { get { return ResourceSVR.right_click_open_fold_hover_2x; } }

        // 控件
        public Image DropDownButtonUpArrowNormal { get { return ResourceSVR.time_task_arrow_normal_2x; } }
        /// <summary>
        /// The up-arrow dropdown reads time_task_arrow_*, the same family as the TaskButton triple.
        /// The two controls share a visual family but not the same images.
        /// </summary>
        public Image DropDownButtonUpArrowHover { get { return ResourceSVR.time_task_arrow_hover_2x; } }
        public Image DropDownButtonUpArrowDown { get { return ResourceSVR.time_task_arrow_down_2x; } }
        /// <summary>
        /// The detect radar has a back layer (buttom_detect_*) and a fore layer (radar_fore_*),
        /// each with three states. A caller draws both layers, so the two triples have to line up
        /// in size.
        /// </summary>
        public Image DetectRadarBackNormal { get { return ResourceSVR.buttom_detect_normal_2x; } }
        public Image DetectRadarBackHover { get { return ResourceSVR.buttom_detect_hover_2x; } }
        public Image DetectRadarBackDown { get { return ResourceSVR.buttom_detect_down_2x; } }
        public Image DetectRadarForeNormal { get { return ResourceSVR.radar_fore_normal_2x; } }
        public Image DetectRadarForeHover { get { return ResourceSVR.radar_fore_hover_2x; } }
        public Image DetectRadarForeDown { get { return ResourceSVR.radar_fore_down_2x; } }
        public Image TaskButtonNormal { get { return ResourceSVR.time_task_normal_2x; } }
        public Image TaskButtonHover { get { return ResourceSVR.time_task_hover_2x; } }
        public Image TaskButtonDown { get { return ResourceSVR.time_task_down_2x; } }
        /// <summary>
        /// The checkbox has Normal/Hover/Down. The indeterminate state has only Normal and Hover,
        /// from check_semi_*, with no Down getter.
        /// </summary>
        public Image CheckBoxNormal { get { return ResourceSVR.check_normal_2x; } }
        public Image CheckBoxHover { get { return ResourceSVR.check_hover_2x; } }
        public Image CheckBoxDown { get { return ResourceSVR.check_down_2x; } }
        public Image CheckBoxIndeterminateNormal { get { return ResourceSVR.check_semi_normal_2x; } }
        public Image CheckBoxIndeterminateHover { get { return ResourceSVR.check_semi_hover_2x; } }

        // AboutForm
        public Image PasteDownlad { get { return ResourceSVR.add_2x; } }
        /// <summary>
        /// PasteDownlad reads add_2x and LogoAbout reads logo248. Both are single images with no
        /// states.
        /// </summary>
        public Image LogoAbout { get { return ResourceSVR.logo248; } }

        // 系统通知区菜单图标
        public Image ShowMainWinMenuNormal { get { return ResourceSVR.logo32; } }
        /// <summary>
        /// The show-main-window tray item returns logo32 for both normal and hover, so it does not
        /// change on hover.
        /// </summary>
        public Image ShowMainWinMenuHover { get { return ResourceSVR.logo32; } }

        public Image OptionsMenuNormal { get { return ResourceSVR.setting_normal_2x; } }
        /// <summary>
        /// OptionsMenu reads ResourceSVR.setting_*. RecCameraOptions later reads
        /// ResourceRec2.setting_*; same-named properties in two generated classes are separate
        /// resources.
        /// </summary>
        public Image OptionsMenuHover { get { return ResourceSVR.setting_hover_2x; } }

        public Image AboutMenuNormal { get { return ResourceSVR.about_us_normal_2x; } }
        /// <summary>
        /// About and Exit have distinct hover images, unlike the recording tray items that follow.
        /// </summary>
        public Image AboutMenuHover { get { return ResourceSVR.about_us_hover_2x; } }

        public Image ExitMenuNormal { get { return ResourceSVR.exit_normal_2x; } }
        public Image ExitMenuHover { get { return ResourceSVR.exit_hover_2x; } }

        public Image PauseRecMenuNormal { get { return ResourceSVR.bar_pause_2x; } }
        /// <summary>
        /// Pause, resume, stop and show-toolbar each return the same bar_* image for normal and
        /// hover, so these tray items stay visually unchanged on hover.
        /// </summary>
        public Image PauseRecMenuHover { get { return ResourceSVR.bar_pause_2x; } }

        public Image ResumeRecMenuNormal { get { return ResourceSVR.bar_start_2x; } }
        public Image ResumeRecMenuHover { get { return ResourceSVR.bar_start_2x; } }

        public Image StopRecMenuNormal { get { return ResourceSVR.bar_stop_2x; } }
        public Image StopRecMenuHover { get { return ResourceSVR.bar_stop_2x; } }

        public Image ShowRecToolbarMenuNormal { get { return ResourceSVR.bar_toolbar_2x; } }
        public Image ShowRecToolbarMenuHover { get { return ResourceSVR.bar_toolbar_2x; } }

        // 选项/浏览路径按钮
        public Image BrowseDirBtnNormal { get { return ResourceSVR.select_icon_normal_2x; } }
        /// <summary>
        /// BrowseDirBtnDown returns the hover image select_icon_hover_2x. OpenDirBtnDown likewise
        /// returns open_icon_hover_2x, so pressing either button looks the same as hovering over
        /// it.
        /// </summary>
        public Image BrowseDirBtnHover { get { return ResourceSVR.select_icon_hover_2x; } }
        public Image BrowseDirBtnDown { get { return ResourceSVR.select_icon_hover_2x; } }

        // 选项 / OpenDirBtn
        public Image OpenDirBtnNormal { get { return ResourceSVR.open_icon_normal_2x; } }
        public Image OpenDirBtnHover { get { return ResourceSVR.open_icon_hover_2x; } }
        public Image OpenDirBtnDown { get { return ResourceSVR.open_icon_hover_2x; } }

        // 任务图标
        public Image TaskShutdown { get { return ResourceSVR.task_shutdown_2x; } }
        /// <summary>
        /// Task icons are single images. TaskQuit reads task_extaskt_2x as that generated property
        /// is named.
        /// </summary>
        public Image TaskLock { get { return ResourceSVR.task_lock_2x; } }
        public Image TaskQuit { get { return ResourceSVR.task_extaskt_2x; } }
        public Image TaskSleep { get { return ResourceSVR.task_sleep_2x; } }

        // 用户MyAccount
        public Image AddAccountBtnNormal { get { return ResourceSVR.add_account_normal_2x; } }
        /// <summary>
        /// Add and remove account are three-state triples from add_account_* and delete_account_*.
        /// </summary>
        public Image AddAccountBtnHover { get { return ResourceSVR.add_account_hover_2x; } }
        public Image AddAccountBtnDown { get { return ResourceSVR.add_account_down_2x; } }
        public Image RemoveAccountBtnNormal { get { return ResourceSVR.delete_account_normal_2x; } }
        public Image RemoveAccountBtnHover { get { return ResourceSVR.delete_account_hover_2x; } }
        public Image RemoveAccountBtnDown { get { return ResourceSVR.delete_account_down_2x; } }

        // 登录 用户
        public Image ErrorWarning { get { return ResourceSVR.error_2x; } }
        /// <summary>
        /// Login and registration images are single images from the pop_* family, plus error_2x and
        /// invalid_2x.
        /// </summary>
        public Image Trial { get { return ResourceSVR.pop_trial_2x; } }
        public Image Registered { get { return ResourceSVR.pop_registered_2x; } }
        public Image RegisteredID { get { return ResourceSVR.pop_register_email_2x; } }
        public Image Tick { get { return ResourceSVR.pop_right_2x; } }
        public Image Invalid { get { return ResourceSVR.invalid_2x; } }
        public Image Award { get { return ResourceSVR.pop_award_2x; } }
        /// <summary>
        /// VideoLocked returns top_register_normal_2x, the same resource as MainMenuRegisterNormal,
        /// so the locked marker and the register menu item always look alike.
        /// </summary>
        public Image VideoLocked { get { return ResourceSVR.top_register_normal_2x; } }

        // 录屏 录制按钮
        public Image RecStart18Normal { get { return ResourceRec2.start36_normal; } }
        /// <summary>
        /// The 18 getters read the 36 resources and the 24 getters read the 48 resources, a factor
        /// of two in each case. The names differ in order: the 36 set puts the size before the
        /// state (start36_normal), while the 48 set puts it after (start_normal48). New entries
        /// must follow whichever pattern the generated class uses.
        /// </summary>
        public Image RecStart18Hover { get { return ResourceRec2.start36_hover; } }
        public Image RecStart18Down { get { return ResourceRec2.start36_down; } }
        public Image RecStart24Normal { get { return ResourceRec2.start_normal48; } }
        public Image RecStart24Hover { get { return ResourceRec2.start_hover48; } }
        public Image RecStart24Down { get { return ResourceRec2.start_down48; } }

        /// <summary>
        /// Stop follows the same 18→36 and 24→48 mapping and the same two naming orders as Start.
        /// </summary>
        public Image RecStop18Normal { get { return ResourceRec2.stop36_normal; } }
        public Image RecStop18Hover { get { return ResourceRec2.stop36_hover; } }
        public Image RecStop18Down { get { return ResourceRec2.stop36_down; } }
        public Image RecStop24Normal { get { return ResourceRec2.stop_normal48; } }
        public Image RecStop24Hover { get { return ResourceRec2.stop_hover48; } }
        public Image RecStop24Down { get { return ResourceRec2.stop_down48; } }

        /// <summary>
        /// Pause repeats that pattern, giving three triples for each size.
        /// </summary>
        public Image RecPause18Normal { get { return ResourceRec2.pause36_normal; } }
        public Image RecPause18Hover { get { return ResourceRec2.pause36_hover; } }
        public Image RecPause18Down { get { return ResourceRec2.pause36_down; } }
        public Image RecPause24Normal { get { return ResourceRec2.pause_normal48; } }
        public Image RecPause24Hover { get { return ResourceRec2.pause_hover48; } }
        public Image RecPause24Down { get { return ResourceRec2.pause_down48; } }

        /// <summary>
        /// The add and remove camera triples read camera_add_* and camera_reduce_* from
        /// ResourceRec2.
        /// </summary>
        public Image RecAddCameraNormal { get { return ResourceRec2.camera_add_normal_2x; } }
        public Image RecAddCameraHover { get { return ResourceRec2.camera_add_hover_2x; } }
        public Image RecAddCameraDown { get { return ResourceRec2.camera_add_down_2x; } }
        public Image RecRemoveCameraNormal { get { return ResourceRec2.camera_reduce_normal_2x; } }
        public Image RecRemoveCameraHover { get { return ResourceRec2.camera_reduce_hover_2x; } }
        public Image RecRemoveCameraDown { get { return ResourceRec2.camera_reduce_down_2x; } }

        /// <summary>
        /// Edit toolbar tools each have a Normal/Hover/Down triple. The ellipse tool reads
        /// edit_ellipes_*, the highlighter edit_hight_*, and the rectangle edit_square_*, exactly
        /// as generated.
        /// </summary>
        public Image RecEditNormal { get { return ResourceRec2.edit_normal_2x; } }
        public Image RecEditHover { get { return ResourceRec2.edit_hover_2x; } }
        public Image RecEditDown { get { return ResourceRec2.edit_down_2x; } }
        public Image RecEditArrowNormal { get { return ResourceRec2.edit_arrow_normal_2x; } }
        public Image RecEditArrowHover { get { return ResourceRec2.edit_arrow_hover_2x; } }
        public Image RecEditArrowDown { get { return ResourceRec2.edit_arrow_down_2x; } }
        public Image RecEditBrushNormal { get { return ResourceRec2.edit_brush_normal_2x; } }
        public Image RecEditBrushHover { get { return ResourceRec2.edit_brush_hover_2x; } }
        /// <summary>
        /// RecEditBrushDown returns the hover image, as do RecEditLineDown and RecEditUndoDown.
        /// Those three tools show no separate pressed look.
        /// </summary>
        public Image RecEditBrushDown { get { return ResourceRec2.edit_brush_hover_2x; } }
        public Image RecEditEllipseNormal { get { return ResourceRec2.edit_ellipes_normal_2x; } }
        public Image RecEditEllipseHover { get { return ResourceRec2.edit_ellipes_hover_2x; } }
        public Image RecEditEllipseDown { get { return ResourceRec2.edit_ellipes_down_2x; } }
        public Image RecEditHighlighterNormal { get { return ResourceRec2.edit_hight_normal_2x; } }
        public Image RecEditHighlighterHover { get { return ResourceRec2.edit_hight_hover_2x; } }
        public Image RecEditHighlighterDown { get { return ResourceRec2.edit_hight_down_2x; } }
        public Image RecEditLineNormal { get { return ResourceRec2.edit_line_normal_2x; } }
        public Image RecEditLineHover { get { return ResourceRec2.edit_line_hover_2x; } }
        public Image RecEditLineDown { get { return ResourceRec2.edit_line_hover_2x; } }
        public Image RecEditRectNormal { get { return ResourceRec2.edit_square_normal_2x; } }
        public Image RecEditRectHover { get { return ResourceRec2.edit_square_hover_2x; } }
        public Image RecEditRectDown { get { return ResourceRec2.edit_square_down_2x; } }
        public Image RecEditTextNormal { get { return ResourceRec2.edit_font_normal_2x; } }
        public Image RecEditTextHover { get { return ResourceRec2.edit_font_hover_2x; } }
        public Image RecEditTextDown { get { return ResourceRec2.edit_font_down_2x; } }
        public Image RecEditEraseNormal { get { return ResourceRec2.edit_eraser_normal_2x; } }
        public Image RecEditEraseHover { get { return ResourceRec2.edit_eraser_hover_2x; } }
        public Image RecEditEraseDown { get { return ResourceRec2.edit_eraser_down_2x; } }
        public Image RecEditUndoNormal { get { return ResourceRec2.edit_undo_normal_2x; } }
        public Image RecEditUndoHover { get { return ResourceRec2.edit_undo_hover_2x; } }
        public Image RecEditUndoDown { get { return ResourceRec2.edit_undo_hover_2x; } }
        /// <summary>
        /// Brush sizes small, middle and large read small_brush_*, mid_brush_* and large_brush_*,
        /// each with a full triple.
        /// </summary>
        public Image RecEditSmallNormal { get { return ResourceRec2.small_brush_normal_2x; } }
        public Image RecEditSmallHover { get { return ResourceRec2.small_brush_hover_2x; } }
        public Image RecEditSmallDown { get { return ResourceRec2.small_brush_down_2x; } }
        public Image RecEditMiddleNormal { get { return ResourceRec2.mid_brush_normal_2x; } }
        public Image RecEditMiddleHover { get { return ResourceRec2.mid_brush_hover_2x; } }
        public Image RecEditMiddleDown { get { return ResourceRec2.mid_brush_down_2x; } }
        public Image RecEditLargeNormal { get { return ResourceRec2.large_brush_normal_2x; } }
        public Image RecEditLargeHover { get { return ResourceRec2.large_brush_hover_2x; } }
        public Image RecEditLargeDown { get { return ResourceRec2.large_brush_down_2x; } }
        /// <summary>
        /// RecEditFontLabel returns edit_font_hover_2x, the same resource as RecEditTextHover.
        /// </summary>
        public Image RecEditFontLabel { get { return ResourceRec2.edit_font_hover_2x; } }
        /// <summary>
        /// The two triangle images use an x2 suffix rather than _2x, as does sound_none_x2. Getters
        /// must match whichever suffix the resource carries.
        /// </summary>
        public Image RecEditOperTriangle { get { return ResourceRec2.edit_oper_tri_x2; } }
        public Image RecEditConfigTrigangle { get { return ResourceRec2.edit_config_tri_x2; } }

        public Image RecSoundNone { get { return ResourceRec2.sound_none_x2; } }
        /// <summary>
        /// Camera options read ResourceRec2's own setting_* triple, which is separate from the
        /// ResourceSVR setting pair used by the tray options item.
        /// </summary>
        public Image RecCameraOptionsNormal { get { return ResourceRec2.setting_normal_2x; } }
        public Image RecCameraOptionsHover { get { return ResourceRec2.setting_hover_2x; } }
        public Image RecCameraOptionsDown { get { return ResourceRec2.setting_down_2x; } }

        /// <summary>
        /// RecConnectWebcam and RecWindowClose are single images with no state variants.
        /// </summary>
        public Image RecConnectWebcam { get { return ResourceRec2.connect_webcam_x2; } }
        public Image RecWindowClose { get { return ResourceRec2.screenrecorder_close_2x; } }

        /// <summary>
        /// The camera dropdown arrow triple reads camera_arrow_*. It is distinct from the
        /// ResourceSVR dropdown arrows used elsewhere.
        /// </summary>
        public Image RecDropDownArrowNormal { get { return ResourceRec2.camera_arrow_normal_2x; } }
        public Image RecDropDownArrowHover { get { return ResourceRec2.camera_arrow_hover_2x; } }
        public Image RecDropDownArrowDown { get { return ResourceRec2.camera_arrow_down_2x; } }

        /// <summary>
        /// The record button has separate start and stop images rather than hover states; the
        /// caller picks one by recording state.
        /// </summary>
        public Image RecRecordButtonStart { get { return ResourceRec2.rec_start_2x; } }
        public Image RecRecordButtonStop { get { return ResourceRec2.rec_stop_2x; } }

        // AudioEdit
        public Image AudioProcessDone { get { return ResourceAudio.done_x2; } } // 进度图标 完成
        /// <summary>
        /// ResourceAudio names use an _x2 suffix. The progress icons Done, Waiting and Error are
        /// single images, and AudioFileProcessing later returns the same wait_x2 as Waiting.
        /// </summary>
        public Image AudioProcessWaiting { get { return ResourceAudio.wait_x2; } } // 进度图标 等待
        public Image AudioProcessError { get { return ResourceAudio.error_x2; } } // 进度图标 错误
        public Image AudioiTunesLogo { get { return ResourceAudio.itunes_logo_x2; } } // iTunes 图标
        /// <summary>
        /// Zoom in and zoom out are full Normal/Hover/Down triples.
        /// </summary>
        public Image AudioEditorZoomInNormal { get { return ResourceAudio.zoomin_normal_x2; } }
        public Image AudioEditorZoomInHover { get { return ResourceAudio.zoomin_hover_x2; } }
        public Image AudioEditorZoomInDown { get { return ResourceAudio.zoomin_down_x2; } }
        public Image AudioEditorZoomOutNormal { get { return ResourceAudio.zoomout_normal_x2; } }
        public Image AudioEditorZoomOutHover { get { return ResourceAudio.zoomout_hover_x2; } }
        public Image AudioEditorZoomOutDown { get { return ResourceAudio.zoomout_down_x2; } }
        /// <summary>
        /// AudioEditorPlayTime reads schaduler_x2 as that property is generated.
        /// </summary>
        public Image AudioEditorPlayTime { get { return ResourceAudio.schaduler_x2; } }
        /// <summary>
        /// Play-all, play-selection, pause and stop are each full triples from the *_editor_*
        /// family.
        /// </summary>
        public Image AudioEditorPlayAllNormal { get { return ResourceAudio.play_editor_normal_x2; } }
        public Image AudioEditorPlayAllHover { get { return ResourceAudio.play_editor_hover_x2; } }
        public Image AudioEditorPlayAllDown { get { return ResourceAudio.play_editor_down_x2; } }
        public Image AudioEditorPlaySelNormal { get { return ResourceAudio.playselect_editor_normal_x2; } }
        public Image AudioEditorPlaySelHover { get { return ResourceAudio.playselect_editor_hover_x2; } }
        public Image AudioEditorPlaySelDown { get { return ResourceAudio.playselect_editor_down_x2; } }
        public Image AudioEditorPauseNormal { get { return ResourceAudio.pause_editor_normal_x2; } }
        public Image AudioEditorPauseHover { get { return ResourceAudio.pause_editor_hover_x2; } }
        public Image AudioEditorPauseDown { get { return ResourceAudio.pause_editor_down_x2; } }
        public Image AudioEditorStopNormal { get { return ResourceAudio.stop_editor_normal_x2; } }
        public Image AudioEditorStopHover { get { return ResourceAudio.stop_editor_hover_x2; } }
        public Image AudioEditorStopDown { get { return ResourceAudio.stop_editor_down_x2; } }

        /// <summary>
        /// Export is a triple. AudioExported is a single image in a separate resource.
        /// </summary>
        public Image AudioEditorExportNormal { get { return ResourceAudio.export_editor_normal_x2; } }
        public Image AudioEditorExportHover { get { return ResourceAudio.export_editor_hover_x2; } }
        public Image AudioEditorExportDown { get { return ResourceAudio.export_editor_down_x2; } }
        public Image AudioExported { get { return ResourceAudio.audio_exported_x2; } }
        /// <summary>
        /// Returns wait_x2, identical to AudioProcessWaiting, so processing and waiting look the
        /// same.
        /// </summary>
        public Image AudioFileProcessing { get { return ResourceAudio.wait_x2; } }

        /// <summary>
        /// The file actions load, save-as and close are Normal/Hover pairs with no Down image.
        /// </summary>
        public Image AudioEditorLoadFileNormal { get { return ResourceAudio.load_file_normal_x2; } }
        public Image AudioEditorLoadFileHover { get { return ResourceAudio.load_file_hover_x2; } }
        public Image AudioEditorSaveAsNormal { get { return ResourceAudio.saveas_normal_x2; } }
        public Image AudioEditorSaveAsHover { get { return ResourceAudio.saveas_hover_x2; } }
        public Image AudioEditorCloseNormal { get { return ResourceAudio.close_normal_x2; } }
        public Image AudioEditorCloseHover { get { return ResourceAudio.close_hover_x2; } }

        /// <summary>
        /// Editing commands are Normal/Hover pairs. Each reads its own resource except
        /// insert-silence.
        /// </summary>
        public Image AudioEditorCutNormal { get { return ResourceAudio.cut_normal_x2; } }
        public Image AudioEditorCutHover { get { return ResourceAudio.cut_hover_x2; } }
        public Image AudioEditorCopyNormal { get { return ResourceAudio.copy_normal_x2; } }
        public Image AudioEditorCopyHover { get { return ResourceAudio.copy_hover_x2; } }
        public Image AudioEditorPasteAppendNormal { get { return ResourceAudio.pasteappend_normal_x2; } }
        public Image AudioEditorPasteAppendHover { get { return ResourceAudio.pasteappend_hover_x2; } }
        public Image AudioEditorPasteInsertNormal { get { return ResourceAudio.pasteinsert_normal_x2; } }
        public Image AudioEditorPasteInsertHover { get { return ResourceAudio.pasteinsert_hover_x2; } }
        public Image AudioEditorPasteMixNormal { get { return ResourceAudio.pastemix_normal_x2; } }
        public Image AudioEditorPasteMixHover { get { return ResourceAudio.pastemix_hover_x2; } }
        public Image AudioEditorDeleteSelNormal { get { return ResourceAudio.deleteselection_normal_x2; } }
        public Image AudioEditorDeleteSelHover { get { return ResourceAudio.deleteselection_hover_x2; } }
        public Image AudioEditorReduceToSelNormal { get { return ResourceAudio.reducetoselection_normal_x2; } }
        public Image AudioEditorReduceToSelHover { get { return ResourceAudio.reducetoselection_hover_x2; } }
        public Image AudioEditorSelectAllNormal { get { return ResourceAudio.selectall_normal_x2; } }
        public Image AudioEditorSelectAllHover { get { return ResourceAudio.selectall_hover_x2; } }
        public Image AudioEditorInvertSelNormal { get { return ResourceAudio.invertselection_normal_x2; } }
        public Image AudioEditorInvertSelHover { get { return ResourceAudio.invertselection_hover_x2; } }
        /// <summary>
        /// The insert-silence pair, including the property named AudioEditorInsertSilenceSelHover,
        /// returns load_file_normal_x2 and load_file_hover_x2, the same images as the load-file
        /// item.
        /// </summary>
        public Image AudioEditorInsertSilenceNormal { get { return ResourceAudio.load_file_normal_x2; } }
        public Image AudioEditorInsertSilenceSelHover { get { return ResourceAudio.load_file_hover_x2; } }
        public Image AudioEditorAppendSoundNormal { get { return ResourceAudio.appendsoundfile_normal_x2; } }
        public Image AudioEditorAppendSoundHover { get { return ResourceAudio.appendsoundfile_hover_x2; } }
        public Image AudioEditorInsertSoundNormal { get { return ResourceAudio.insertsoundfile_normal_x2; } }
        public Image AudioEditorInsertSoundHover { get { return ResourceAudio.insertsoundfile_hover_x2; } }
        public Image AudioEditorMixSoundNormal { get { return ResourceAudio.mixsoundfile_normal_x2; } }
        public Image AudioEditorMixSoundHover { get { return ResourceAudio.mixsoundfile_hover_x2; } }
        public Image AudioEditorOverwriteSoundNormal { get { return ResourceAudio.overwritewithsoundfile_normal_x2; } }
        public Image AudioEditorOverwriteSoundHover { get { return ResourceAudio.overwritewithsoundfile_hover_x2; } }
        /// <summary>
        /// Zoom-to-selection reads zooltoselection_* as generated. Zoom-to-full-wave reads
        /// zoomtofullwave_*.
        /// </summary>
        public Image AudioEditorZoomToSelectionNormal { get { return ResourceAudio.zooltoselection_normal_x2; } }
        public Image AudioEditorZoomToSelectionHover { get { return ResourceAudio.zooltoselection_hover_x2; } }
        public Image AudioEditorZoomToFullWaveNormal { get { return ResourceAudio.zoomtofullwave_normal_x2; } }
        public Image AudioEditorZoomToFullWaveHover { get { return ResourceAudio.zoomtofullwave_hover_x2; } }

        /// <summary>
        /// Only a normal image exists for the tool form close button. It reads frm_close_normal_2x,
        /// which is separate from the close_normal_x2 used by the editor close item.
        /// </summary>
        public Image AudioToolFormCloseBtnNormal { get { return ResourceAudio.frm_close_normal_2x; } }
        #endregion

        #region 图标资源 - Icon
        /// <summary>
        /// These three members are typed as System.Drawing.Icon rather than Image, which is what
        /// Form.Icon and NotifyIcon.Icon accept, so they cannot be swapped for Image resources. All
        /// three come from ResourceSVR: the application icon plus recording and paused variants.
        /// </summary>
        public Icon AppIcon { get { return ResourceSVR.ico_svr; } }
        public Icon RecordingIcon { get { return ResourceSVR.ico_rec_recording_svr; } }
        public Icon PausedIcon { get { return ResourceSVR.ico_rec_paused_svr; } }
        #endregion
    }

}
