using System.Drawing;
using Zenvitor.Common.Languages;

namespace Zenvitor.VideoDownloadCapture
{
    /// <summary>
    ///     皮肤资源图片与颜色的接口
    /// </summary>
    interface IResourceTable
    {
        #region Colors

        /// <summary>
        ///     主窗口标题栏背景色
        /// </summary>
        Color MainHeaderBackColor { get; }

        /// <summary>
        ///     主窗口块背景色
        /// </summary>
        Color MainTileColor { get; }

        /// <summary>
        ///     品牌文字颜色
        /// </summary>
        Color MainZenvitorColor { get; }

        /// <summary>
        ///     磁贴块一般状态文字颜色
        /// </summary>
        Color MainTileNormalTextColor { get; }

        /// <summary>
        ///     磁贴块Hover状态文字颜色
        /// </summary>
        Color MainTileHoverTextColor { get; }

        /// <summary>
        ///     磁贴块选中状态下文字颜色
        /// </summary>
        Color MainThemeColor { get; }

        #endregion

        #region MainWindow

        /// <summary>
        ///     应用程序图标
        /// </summary>
        Image HeaderIcon { get; }

        /// <summary>
        ///     最小化普通状态下按钮
        /// </summary>
        Image HeaderMinBtnNormal { get; }

        /// <summary>
        ///     最小化常规状态下按钮
        /// </summary>
        Image HeaderMinBtnHover { get; }

        /// <summary>
        ///     最小化鼠标按下状态下按钮
        /// </summary>
        Image HeaderMinBtnDown { get; }

        /// <summary>
        ///     最大化普通状态下按钮
        /// </summary>
        Image HeaderMaxBtnNormal { get; }

        /// <summary>
        ///     最大化常规状态下按钮
        /// </summary>
        Image HeaderMaxBtnHover { get; }

        /// <summary>
        ///     最大化鼠标按下状态下按钮
        /// </summary>
        Image HeaderMaxBtnDown { get; }

        /// <summary>
        ///     还原普通状态下按钮
        /// </summary>
        Image HeaderRestoreBtnNormal { get; }

        /// <summary>
        ///     还原常规状态下按钮
        /// </summary>
        Image HeaderRestoreBtnHover { get; }

        /// <summary>
        ///     还原鼠标按下状态下按钮
        /// </summary>
        Image HeaderRestoreBtnDown { get; }

        /// <summary>
        ///     关闭普通状态下按钮
        /// </summary>
        Image HeaderCloseBtnNormal { get; }

        /// <summary>
        ///     关闭常规状态下按钮
        /// </summary>
        Image HeaderCloseBtnHover { get; }

        /// <summary>
        ///     关闭鼠标按下状态下按钮
        /// </summary>
        Image HeaderCloseBtnDown { get; }

        /// <summary>
        ///     弹出菜单关闭按钮一般状态下
        /// </summary>
        Image HeaderPopupCloseBtnNormal { get; }

        /// <summary>
        ///     弹出菜单关闭按钮常规状态下
        /// </summary>
        Image HeaderPopupCloseBtnHover { get; }

        /// <summary>
        ///     弹出菜单关闭按钮鼠标按下状态下
        /// </summary>
        Image HeaderPopupCloseBtnDown { get; }

        /// <summary>
        ///     弹出菜单最小化按钮一般状态下
        /// </summary>
        Image HeaderPopupMinBtnNormal { get; }

        /// <summary>
        ///     弹出菜单最小化按钮常规状态下
        /// </summary>
        Image HeaderPopupMinBtnHover { get; }

        /// <summary>
        ///     弹出菜单最小化按钮鼠标按下状态下
        /// </summary>
        Image HeaderPopupMinBtnDown { get; }

        /// <summary>
        ///     菜单按钮一般状态下
        /// </summary>
        Image HeaderMenuNormal { get; }

        /// <summary>
        ///     菜单按钮常规状态下
        /// </summary>
        Image HeaderMenuHover { get; }

        /// <summary>
        ///     菜单按钮鼠标按下状态下
        /// </summary>
        Image HeaderMenuDown { get; }

        /// <summary>
        ///     应用程序按钮一般状态下
        /// </summary>
        Image HeaderAppsNormal { get; }

        /// <summary>
        ///     应用程序按钮常规状态下
        /// </summary>
        Image HeaderAppsHover { get; }

        /// <summary>
        ///     应用程序按钮鼠标按下状态下
        /// </summary>
        Image HeaderAppsDown { get; }

        /// <summary>
        ///     消息按钮，有未读消息变灰，有未读消息变白
        /// </summary>
        Image HeaderMessageNormal { get; }

        /// <summary>
        ///     消息按钮，有未读消息变灰，有未读消息变白
        /// </summary>
        Image HeaderMessageHover { get; }

        /// <summary>
        ///     消息按钮，有未读消息变灰，有未读消息变白
        /// </summary>
        Image HeaderMessageDown { get; }

        /// <summary>
        ///     消息按钮，有未读消息提示
        /// </summary>
        Image HeaderMessageAlert { get; }

        /// <summary>
        ///     用户账户按钮，用户已登录变灰，用户未登录变白
        /// </summary>
        Image HeaderAccountNormal { get; }

        /// <summary>
        ///     用户账户按钮，用户已登录变灰，用户未登录变白
        /// </summary>
        Image HeaderAccountHover { get; }

        /// <summary>
        ///     用户账户按钮，用户已登录变灰，用户未登录变白
        /// </summary>
        Image HeaderAccountDown { get; }

        /// <summary>
        ///     用户未登录图片
        /// </summary>
        Image HeaderAccountAlert { get; }

        /// <summary>
        ///     官方商店按钮一般状态
        /// </summary>
        Image HeaderStoreNormal { get; }

        /// <summary>
        ///     官方商店按钮常规状态
        /// </summary>
        Image HeaderStoreHover { get; }

        /// <summary>
        ///     官方商店按钮鼠标按下状态
        /// </summary>
        Image HeaderStoreDown { get; }

        /// <summary>
        ///     下载按钮
        /// </summary>
        Image TileDownloadNormal { get; }

        /// <summary>
        ///     下载按钮
        /// </summary>
        Image TileDownloadHover { get; }

        /// <summary>
        ///     下载按钮
        /// </summary>
        Image TileDownloadSelected { get; }

        /// <summary>
        ///     侦测按钮
        /// </summary>
        Image TileDetectingNormal { get; }

        /// <summary>
        ///     侦测按钮
        /// </summary>
        Image TileDetectingHover { get; }

        /// <summary>
        ///     侦测按钮
        /// </summary>
        Image TileDetectingSelected { get; }

        /// <summary>
        ///     资料库按钮
        /// </summary>
        Image TileLibraryNormal { get; }

        /// <summary>
        ///     资料库按钮
        /// </summary>
        Image TileLibraryHover { get; }

        /// <summary>
        ///     资料库按钮
        /// </summary>
        Image TileLibrarySelected { get; }

        /// <summary>
        ///     录音录频按钮
        /// </summary>
        Image TileRecordNormal { get; }

        /// <summary>
        ///     录音录频按钮
        /// </summary>
        Image TileRecordHover { get; }

        /// <summary>
        ///     录音录频按钮
        /// </summary>
        Image TileRecordSelected { get; }

        /// <summary>
        ///     转换器按钮
        /// </summary>
        Image TileConvertNormal { get; }

        /// <summary>
        ///     转换器按钮
        /// </summary>
        Image TileConvertHover { get; }

        /// <summary>
        ///     转换器按钮
        /// </summary>
        Image TileConvertSelected { get; }
        #endregion

        #region MessageBox

        /// <summary>
        ///     消息框错误图标
        /// </summary>
        Image MessageBoxError { get; }

        /// <summary>
        ///     消息框警告图标
        /// </summary>
        Image MessageBoxWarn { get; }

        /// <summary>
        ///     消息框提示图标
        /// </summary>
        Image MessageBoxInfo { get; }

        /// <summary>
        ///     消息框询问图标
        /// </summary>
        Image MessageBoxQuestion { get; }

        /// <summary>
        ///     消息框确定图标
        /// </summary>
        Image MessageBoxOK { get; }

		/// <summary>
		///     通用设置主图标
		/// </summary>
		Image OptionsLogo { get; }
		#endregion

		#region CommonControls

		/// <summary>
		///    普通菜单选项
		/// </summary>
		Image MenuChecked { get; }
		
		/// <summary>
		///    单选按钮选中状态下，此时单选按钮不能被点击
		/// </summary>
		Image RadioButtonChecked { get; }
		
		/// <summary>
		///    单选按钮Hover状态下，此时单选按钮能被点击，并显示Hover状态
		/// </summary>
		Image RadioButtonHover { get; }
		
		/// <summary>
		///    单选按钮常规状态下，此时单选按钮能被点击，并显示正常状态
		/// </summary>
		Image RadioButtonNormal { get; }
		/// <summary>
		/// 窗体右下角用来拖动调整窗口大小的图标
		/// </summary>
		Image SizingGrip{get;}
		#endregion

		#region Download

		/// <summary>
		///    下载中任务列表按钮
		/// </summary>
		Image DownloadDownloadingNormal { get; }
		
		/// <summary>
		///    下载中任务列表按钮
		/// </summary>
		Image DownloadDownloadingHover { get; }
		
		/// <summary>
		///    下载中任务列表按钮
		/// </summary>
		Image DownloadDownloadingSelected { get; }
		
		/// <summary>
		///    已下载任务列表按钮
		/// </summary>
		Image DownloadCompletedNormal { get; }
		
		/// <summary>
		///    已下载任务列表按钮
		/// </summary>
		Image DownloadCompletedHover { get; }
		
		/// <summary>
		///    已下载任务列表按钮
		/// </summary>
		Image DownloadCompletedSelected { get; }
		
		/// <summary>
		///    下载指定URL视频文件
		/// </summary>
		Image DownloadTrashNormal { get; }
		
		/// <summary>
		///    下载指定URL视频文件
		/// </summary>
		Image DownloadTrashHover { get; }
		
		/// <summary>
		///    下载指定URL视频文件
		/// </summary>
		Image DownloadTrashSelected { get; }
		
		/// <summary>
		///    批量下载按钮一般状态
		/// </summary>
		Image DownloadBatchBtnNormal { get; }
		
		/// <summary>
		///    批量下载按钮常规状态
		/// </summary>
		Image DownloadBatchBtnHover { get; }
		
		/// <summary>
		///    批量下载按钮按下状态
		/// </summary>
		Image DownloadBatchBtnDown { get; }
		
		/// <summary>
		///    下载质量设置按钮一般状态
		/// </summary>
		Image DownloadQualitySetBtnNormal { get; }
		
		/// <summary>
		///    下载质量设置按钮常规状态
		/// </summary>
		Image DownloadQualitySetBtnHover { get; }
		
		/// <summary>
		///    下载质量设置按钮按下状态
		/// </summary>
		Image DownloadQualitySetBtnDown { get; }
		
		/// <summary>
		///    下载类型--视频一般状态
		/// </summary>
		Image DownloadTypeVideoNormal { get; }
		
		/// <summary>
		///    下载类型--视频常规状态
		/// </summary>
		Image DownloadTypeVideoHover { get; }
		
		/// <summary>
		///    下载类型--视频按下状态
		/// </summary>
		Image DownloadTypeVideoDown { get; }
		
		/// <summary>
		///    下载类型--音频一般状态
		/// </summary>
		Image DownloadTypeAudioNormal { get; }
		
		/// <summary>
		///    下载类型--音频常规状态
		/// </summary>
		Image DownloadTypeAudioHover { get; }
		
		/// <summary>
		///    下载类型--音频按下状态
		/// </summary>
		Image DownloadTypeAudioDown { get; }
		
		/// <summary>
		///    播放按钮一般状态
		/// </summary>
		Image DownloadPlayBtnNormal { get; }
		
		/// <summary>
		///    播放按钮常规状态
		/// </summary>
		Image DownloadPlayBtnHover { get; }
		
		/// <summary>
		///    播放按钮按下状态
		/// </summary>
		Image DownloadPlayBtnDown { get; }
		
		/// <summary>
		///    开始按钮一般状态
		/// </summary>
		Image DownloadStartBtnNormal { get; }
		
		/// <summary>
		///    开始按钮常规状态
		/// </summary>
		Image DownloadStartBtnHover { get; }
		
		/// <summary>
		///    开始按钮按下状态
		/// </summary>
		Image DownloadStartBtnDown { get; }
		
		/// <summary>
		///    停止按钮一般状态
		/// </summary>
		Image DownloadStopBtnNormal { get; }
		
		/// <summary>
		///    停止按钮常规状态
		/// </summary>
		Image DownloadStopBtnHover { get; }
		
		/// <summary>
		///    停止按钮按下状态
		/// </summary>
		Image DownloadStopBtnDown { get; }
		
		/// <summary>
		///    删除按钮一般状态
		/// </summary>
		Image DownloadDeleteBtnNormal { get; }
		
		/// <summary>
		///    删除按钮常规状态
		/// </summary>
		Image DownloadDeleteBtnHover { get; }
		
		/// <summary>
		///    删除按钮按下状态
		/// </summary>
		Image DownloadDeleteBtnDown { get; }
		
		/// <summary>
		///    打开文件夹按钮一般状态
		/// </summary>
		Image DownloadOpenFolderBtnNormal { get; }
		
		/// <summary>
		///    打开文件夹按钮常规状态
		/// </summary>
		Image DownloadOpenFolderBtnHover { get; }
		
		/// <summary>
		///    打开文件夹按钮按下状态
		/// </summary>
		Image DownloadOpenFolderBtnDown { get; }
		
		/// <summary>
		///    下拉菜单按钮一般状态
		/// </summary>
		Image DownloadDropDownArrowNormal { get; }
		
		/// <summary>
		///    下拉菜单按钮常规状态
		/// </summary>
		Image DownloadDropDownArrowHover { get; }
		
		/// <summary>
		///    下拉菜单按钮按下状态
		/// </summary>
		Image DownloadDropDownArrowDown { get; }
		
		/// <summary>
		///    正在下载任务状态图片
		/// </summary>
		Image DownloadStatusDownloading { get; }
		
		/// <summary>
		///    等待下载任务状态图片
		/// </summary>
		Image DownloadStatusWaiting { get; }
		
		/// <summary>
		///    下载失败任务状态图片
		/// </summary>
		Image DownloadStatusFailed { get; }
		
		/// <summary>
		///    下载完成任务状态图片
		/// </summary>
		Image DownloadStatusDone { get; }

		/// <summary>
		///    正在转换任务状态图片
		/// </summary>
		Image DownloadStatusConverting { get; }

        /// <summary>
        ///    已暂停任务状态图片
        /// </summary>
        Image DownloadStatusStopped { get; }

		/// <summary>
		///    播放菜单图片一般状态
		/// </summary>
		Image DownloadMenuPlayNormal { get; }
		
		/// <summary>
		///    播放菜单图片常规状态
		/// </summary>
		Image DownloadMenuPlayHover { get; }
		
		/// <summary>
		///    打开目录菜单图片一般状态
		/// </summary>
		Image DownloadMenuOpenFolderNormal { get; }
		
		/// <summary>
		///    打开目录菜单图片常规状态
		/// </summary>
		Image DownloadMenuOpenFolderHover { get; }
		
		/// <summary>
		///    删除选中菜单图片一般状态
		/// </summary>
		Image DownloadMenuRemoveSelNormal { get; }
		
		/// <summary>
		///    删除选中菜单图片常规状态
		/// </summary>
		Image DownloadMenuRemoveSelHover { get; }
		
		/// <summary>
		///    清空菜单图片一般状态
		/// </summary>
		Image DownloadMenuClearNormal { get; }
		
		/// <summary>
		///    清空菜单图片常规状态
		/// </summary>
		Image DownloadMenuClearHover { get; }
		
		/// <summary>
		///    重命名菜单图片一般状态
		/// </summary>
		Image DownloadMenuRenameNormal { get; }
		
		/// <summary>
		///    重命名菜单图片常规状态
		/// </summary>
		Image DownloadMenuRenameHover { get; }
		
		/// <summary>
		///    日志菜单图片一般状态
		/// </summary>
		Image DownloadMenuLogNormal { get; }
		
		/// <summary>
		///    日志菜单图片常规状态
		/// </summary>
		Image DownloadMenuLogHover { get; }
		
		/// <summary>
		///    添加到菜单图片一般状态
		/// </summary>
		Image DownloadMenuAddToNormal { get; }
		
		/// <summary>
		///    添加到菜单图片常规状态
		/// </summary>
		Image DownloadMenuAddToHover { get; }
		
		/// <summary>
		///    转换为菜单图片一般状态
		/// </summary>
		Image DownloadMenuConvertNormal { get; }
		
		/// <summary>
		///    转换为菜单图片常规状态
		/// </summary>
		Image DownloadMenuConvertHover { get; }
		
		/// <summary>
		///    手机菜单图片一般状态
		/// </summary>
		Image DownloadMenuMobileNormal { get; }
		
		/// <summary>
		///    手机菜单图片常规状态
		/// </summary>
		Image DownloadMenuMobileHover { get; }
		
		/// <summary>
		///    iTunes菜单图片一般状态
		/// </summary>
		Image DownloadMenuiTunesNormal { get; }
		
		/// <summary>
		///    iTunes菜单图片常规状态
		/// </summary>
		Image DownloadMenuiTunesHover { get; }
		
		/// <summary>
		///    停止菜单图片一般状态
		/// </summary>
		Image DownloadMenuStopNormal { get; }
		
		/// <summary>
		///    停止菜单图片常规状态
		/// </summary>
		Image DownloadMenuStopHover { get; }
		
		/// <summary>
		///    子菜单箭头一般状态
		/// </summary>
		Image DownloadMenuSubArrowNormal { get; }
		
		/// <summary>
		///    子菜单箭头常规状态
		/// </summary>
		Image DownloadMenuSubArrowHover { get; }
		
		/// <summary>
		///    开始菜单图片一般状态
		/// </summary>
		Image DownloadMenuStartNormal { get; }
		
		/// <summary>
		///    开始菜单图片常规状态
		/// </summary>
		Image DownloadMenuStartHover { get; }
		
		/// <summary>
		///    重新开始菜单图片一般状态
		/// </summary>
		Image DownloadMenuRestartNormal { get; }
		
		/// <summary>
		///    重新开始菜单图片常规状态
		/// </summary>
		Image DownloadMenuRestartHover { get; }
		#endregion

		#region Apps

		/// <summary>
		///    音频编辑菜单一般状态
		/// </summary>
		Image AppsMenuAudioEditNormal { get; }
		
		/// <summary>
		///    音频编辑菜单常规状态
		/// </summary>
		Image AppsMenuAudioEditHover { get; }
		
		/// <summary>
		///    手机菜单一般状态
		/// </summary>
		Image AppsMenuMobileNormal { get; }
		
		/// <summary>
		///    手机菜单常规状态
		/// </summary>
		Image AppsMenuMobileHover { get; }
		
		/// <summary>
		///    iTunes菜单一般状态
		/// </summary>
		Image AppsMenuiTunesNormal { get; }
		
		/// <summary>
		///    iTunes菜单常规状态
		/// </summary>
		Image AppsMenuiTunesHover { get; }
		
		/// <summary>
		///    更多菜单一般状态
		/// </summary>
		Image AppsMenuMoreNormal { get; }
		
		/// <summary>
		///    更多菜单常规状态
		/// </summary>
		Image AppsMenuMoreHover { get; }
		#endregion
		#region MainMenu
		/// <summary>
		///    设置菜单一般状态
		/// </summary>
		Image MainMenuSettingsNormal { get; }
		
		/// <summary>
		///    设置菜单常规状态
		/// </summary>
		Image MainMenuSettingsHover { get; }
		
		/// <summary>
		///    语言菜单一般状态
		/// </summary>
		Image MainMenuLangNormal { get; }
		
		/// <summary>
		///    语言菜单常规状态
		/// </summary>
		Image MainMenuLangHover { get; }
		
		/// <summary>
		///    更新菜单一般状态
		/// </summary>
		Image MainMenuUpdateNormal { get; }
		
		/// <summary>
		///    更新菜单常规状态
		/// </summary>
		Image MainMenuUpdateHover { get; }
		/// <summary>
		/// 注册菜单一般状态
		/// </summary>
		Image MainMenuRegisterNormal { get; }
		/// <summary>
		/// 注册ICON常态
		/// </summary>
		Image MainMenuRegisterHover { get; }
		/// <summary>
		///    论坛菜单一般状态
		/// </summary>
		Image MainMenuForumNormal { get; }
		
		/// <summary>
		///    论坛菜单常规状态
		/// </summary>
		Image MainMenuForumHover { get; }
		
		/// <summary>
		///    关于菜单一般状态
		/// </summary>
		Image MainMenuAboutNormal { get; }
		
		/// <summary>
		///    关于菜单常规状态
		/// </summary>
		Image MainMenuAboutHover { get; }
		
		/// <summary>
		///    屏蔽菜单一般状态
		/// </summary>
		Image MainMenuSuggestSitesNormal { get; }
		
		/// <summary>
		///    屏蔽菜单常规状态
		/// </summary>
		Image MainMenuSuggestSitesHover { get; }
		
		/// <summary>
		///    帮助菜单一般状态
		/// </summary>
		Image MainMenuHelpNormal { get; }
		
		/// <summary>
		///    帮助菜单常规状态
		/// </summary>
		Image MainMenuHelpHover { get; }
		#endregion

		#region 录音录频
		
		/// <summary>
		///    录频下拉箭头灰色状态
		/// </summary>
		Image RecordDropdownArrowGray { get; }
		
		/// <summary>
		///    录频下拉箭头白色状态
		/// </summary>
		Image RecordDropdownArrowWhite { get; }
		
		/// <summary>
		///    录频按钮
		/// </summary>
		Image RecordButton { get; }
		
		/// <summary>
		///    输入声音系统灰色状态
		/// </summary>
		Image RecordAudioInputSystemGray { get; }
		
		/// <summary>
		///    输入声音系统白色状态
		/// </summary>
		Image RecordAudioInputSystemWhite { get; }
		
		/// <summary>
		///    输入声音Mike灰色状态
		/// </summary>
		Image RecordAudioInputMikeGray { get; }
		
		/// <summary>
		///    输入声音Mike白色状态
		/// </summary>
		Image RecordAudioInputMikeWhite { get; }
		
		/// <summary>
		///    输入声音Both灰色状态
		/// </summary>
		Image RecordAudioInputBothGray { get; }
		
		/// <summary>
		///    输入声音Both白色状态
		/// </summary>
		Image RecordAudioInputBothWhite { get; }
		
		/// <summary>
		///    输入声音None灰色状态
		/// </summary>
		Image RecordAudioInputNoneGray { get; }
		
		/// <summary>
		///    输入声音None白色状态
		/// </summary>
		Image RecordAudioInputNoneWhite { get; }
		
		/// <summary>
		///    录频手动区域一般状态
		/// </summary>
		Image RecordRegionNormal { get; }
		
		/// <summary>
		///    录频手动区域Hover状态
		/// </summary>
		Image RecordRegionHover { get; }
		
		/// <summary>
		///    录频全屏幕常规状态
		/// </summary>
		Image RecordFullscreenNormal { get; }
		
		/// <summary>
		///    录频全屏幕Hover状态
		/// </summary>
		Image RecordFullscreenHover { get; }
		
		/// <summary>
		///    录频鼠标周围待机状态
		/// </summary>
		Image RecordAroundMouseNormal { get; }
		
		/// <summary>
		///    录频鼠标周围Hover状态
		/// </summary>
		Image RecordAroundMouseHover { get; }
		
		/// <summary>
		///    录频摄像头待机状态
		/// </summary>
		Image RecordWebcamNormal { get; }
		
		/// <summary>
		///    录频摄像头Hover状态
		/// </summary>
		Image RecordWebcamHover { get; }
		
		/// <summary>
		///    录频音频待机状态
		/// </summary>
		Image RecordAudioNormal { get; }
		
		/// <summary>
		///    录频音频Hover状态
		/// </summary>
		Image RecordAudioHover { get; }
		
		/// <summary>
		///    录频音频无待机状态
		/// </summary>
		Image RecordAudioNoneNormal { get; }
		
		/// <summary>
		///    录频音频无Hover状态
		/// </summary>
		Image RecordAudioNoneHover { get; }
		
		/// <summary>
		///    录频音频系统声音状态
		/// </summary>
		Image RecordAudioSysSoundNormal { get; }
		
		/// <summary>
		///    录频音频系统声音Hover状态
		/// </summary>
		Image RecordAudioSysSoundHover { get; }
		
		/// <summary>
		///    录频音频Mike声音状态
		/// </summary>
		Image RecordAudioMikeNormal { get; }
		
		/// <summary>
		///    录频音频Mike声音Hover状态
		/// </summary>
		Image RecordAudioMikeHover { get; }
		
		/// <summary>
		///    录频音频Both声音状态
		/// </summary>
		Image RecordAudioBothNormal { get; }
		
		/// <summary>
		///    录频音频Both声音Hover状态
		/// </summary>
		Image RecordAudioBothHover { get; }
		
		/// <summary>
		///    录频播放菜单一般状态
		/// </summary>
		Image RecordListPlayNormal { get; }
		
		/// <summary>
		///    录频播放菜单Hover状态
		/// </summary>
		Image RecordListPlayHover { get; }
		
		/// <summary>
		///    录频转换菜单一般状态
		/// </summary>
		Image RecordListConvertNormal { get; }
		
		/// <summary>
		///    录频转换菜单Hover状态
		/// </summary>
		Image RecordListConvertHover { get; }
		
		/// <summary>
		///    録频移除菜单一般状态
		/// </summary>
		Image RecordListRemoveNormal { get; }
		
		/// <summary>
		///    录频移除菜单Hover状态
		/// </summary>
		Image RecordListRemoveHover { get; }
		
		/// <summary>
		///    录频清空菜单一般状态
		/// </summary>
		Image RecordListClearNormal { get; }
		
		/// <summary>
		///    录频清空菜单Hover状态
		/// </summary>
		Image RecordListClearHover { get; }
		
		/// <summary>
		///    录频重命名菜单一般状态
		/// </summary>
		Image RecordListRenameNormal { get; }
		
		/// <summary>
		///    录频重命名菜单Hover状态
		/// </summary>
		Image RecordListRenameHover { get; }
		
		/// <summary>
		///    录频文件夹菜单一般状态
		/// </summary>
		Image RecordListOpenFolderNormal { get; }
		
		/// <summary>
		///    录频文件夹菜单Hover状态
		/// </summary>
		Image RecordListOpenFolderHover { get; }
		#endregion

		#region CommonControls

		/// <summary>
		///    ComboBox收回状态
		/// </summary>
		Image DropDownButtonUpArrowNormal { get; }
		
		/// <summary>
		///    ComboBox收回状态
		/// </summary>
		Image DropDownButtonUpArrowHover { get; }
		
		/// <summary>
		///    ComboBox收回状态
		/// </summary>
		Image DropDownButtonUpArrowDown { get; }
		#endregion
		
		#region Detect

		/// <summary>
		///    侦测视频一般状态下背景
		/// </summary>
		Image DetectRadarBackNormal { get; }
		
		/// <summary>
		///    侦测视频常规状态下背景
		/// </summary>
		Image DetectRadarBackHover { get; }
		
		/// <summary>
		///    侦测视频按下状态下背景
		/// </summary>
		Image DetectRadarBackDown { get; }
		
		/// <summary>
		///    侦测视频一般状态下转动视线
		/// </summary>
		Image DetectRadarForeNormal { get; }
		
		/// <summary>
		///    侦测视频常规状态下转动视线
		/// </summary>
		Image DetectRadarForeHover { get; }
		
		/// <summary>
		///    侦测视频按下状态下转动视线
		/// </summary>
		Image DetectRadarForeDown { get; }
		
		/// <summary>
		///    粘贴URL按钮一般状态
		/// </summary>
		Image TaskButtonNormal { get; }
		
		/// <summary>
		///    粘贴URL按钮常规状态
		/// </summary>
		Image TaskButtonHover { get; }
		
		/// <summary>
		///    粘贴URL按钮按下状态
		/// </summary>
		Image TaskButtonDown { get; }
		
		/// <summary>
		///    粘贴URL图片
		/// </summary>
		Image PasteDownlad { get; }
		
		/// <summary>
		///    CheckBox一般状态
		/// </summary>
		Image CheckBoxNormal { get; }
		
		/// <summary>
		///    CheckBox常规状态
		/// </summary>
		Image CheckBoxHover { get; }
		
		/// <summary>
		///    CheckBox按下状态
		/// </summary>
		Image CheckBoxDown { get; }
		
		/// <summary>
		///    CheckBox灰色状态
		/// </summary>
		Image CheckBoxIndeterminateNormal { get; }
		
		/// <summary>
		///    CheckBox灰色常规状态
		/// </summary>
		Image CheckBoxIndeterminateHover { get; }
		#endregion

		#region NotifyMenu

		/// <summary>
		///    托盘菜单关于时广告图片
		/// </summary>
		Image LogoAbout { get; }

		/// <summary>
		///    显示主窗口一般状态
		/// </summary>
		Image ShowMainWinMenuNormal { get; }

		/// <summary>
		///    显示主窗口Hover状态
		/// </summary>
		Image ShowMainWinMenuHover { get; }

		/// <summary>
		///    托盘菜单通用设置一般状态
		/// </summary>
		Image OptionsMenuNormal { get; }

		/// <summary>
		///    托盘菜单通用设置Hover状态
		/// </summary>
		Image OptionsMenuHover { get; }

		/// <summary>
		///    托盘关于菜单一般状态
		/// </summary>
		Image AboutMenuNormal { get; }

		/// <summary>
		///    托盘关于菜单Hover状态
		/// </summary>
		Image AboutMenuHover { get; }

		/// <summary>
		///    托盘退出菜单一般状态
		/// </summary>
		Image ExitMenuNormal { get; }

		/// <summary>
		///    托盘退出菜单Hover状态
		/// </summary>
		Image ExitMenuHover { get; }

		/// <summary>
		///    托盘暂停菜单一般状态
		/// </summary>
		Image PauseRecMenuNormal { get; }

		/// <summary>
		///    托盘暂停菜单Hover状态
		/// </summary>
		Image PauseRecMenuHover { get; }

		/// <summary>
		///    托盘恢复菜单一般状态
		/// </summary>
		Image ResumeRecMenuNormal { get; }

		/// <summary>
		///    托盘恢复菜单Hover状态
		/// </summary>
		Image ResumeRecMenuHover { get; }

		/// <summary>
		///    托盘停止菜单一般状态
		/// </summary>
		Image StopRecMenuNormal { get; }

		/// <summary>
		///    托盘停止菜单Hover状态
		/// </summary>
		Image StopRecMenuHover { get; }

		/// <summary>
		///    托盘显示录制工具菜单一般状态
		/// </summary>
		Image ShowRecToolbarMenuNormal { get; }

		/// <summary>
		///    托盘显示录制工具菜单Hover状态
		/// </summary>
		Image ShowRecToolbarMenuHover { get; }

		/// <summary>
		///    托盘浏览按钮一般状态
		/// </summary>
		Image BrowseDirBtnNormal { get; }

		/// <summary>
		///    托盘浏览按钮Hover状态
		/// </summary>
		Image BrowseDirBtnHover { get; }

		/// <summary>
		///    托盘浏览按钮按下状态
		/// </summary>
		Image BrowseDirBtnDown { get; }

		/// <summary>
		///    托盘打开按钮一般状态
		/// </summary>
		Image OpenDirBtnNormal { get; }

		/// <summary>
		///    托盘打开按钮Hover状态
		/// </summary>
		Image OpenDirBtnHover { get; }

		/// <summary>
		///    托盘打开按钮按下状态
		/// </summary>
		Image OpenDirBtnDown { get; }

		/// <summary>
		///    托盘菜单Shutdown图片
		/// </summary>
		Image TaskShutdown { get; }

		/// <summary>
		///    托盘菜单Lock图片
		/// </summary>
		Image TaskLock { get; }

		/// <summary>
		///    托盘菜单Quit图片
		/// </summary>
		Image TaskQuit { get; }

		/// <summary>
		///    托盘菜单Sleep图片
		/// </summary>
		Image TaskSleep { get; }
		#endregion

		#region BaseDialog

		/// <summary>
		///    添加账号一般状态
		/// </summary>
		Image AddAccountBtnNormal { get; }
		
		/// <summary>
		///    添加账号Hover状态
		/// </summary>
		Image AddAccountBtnHover { get; }
		
		/// <summary>
		///    添加账号按下状态
		/// </summary>
		Image AddAccountBtnDown { get; }
		
		/// <summary>
		///    移除账号一般状态
		/// </summary>
		Image RemoveAccountBtnNormal { get; }
		
		/// <summary>
		///    移除账号Hover状态
		/// </summary>
		Image RemoveAccountBtnHover { get; }
		
		/// <summary>
		///    移除账号按下状态
		/// </summary>
		Image RemoveAccountBtnDown { get; }
		#endregion

		#region FormRegister

		/// <summary>
		///    注册窗体警告图标
		/// </summary>
		Image ErrorWarning { get; }
		
		/// <summary>
		///    注册窗体试用图标
		/// </summary>
		Image Trial { get; }
		
		/// <summary>
		///    注册窗体已经注册图标
		/// </summary>
		Image Registered { get; }
		/// <summary>
		///    注册窗体已经注册图标
		/// </summary>
		Image RegisteredID { get; }

		/// <summary>
		///    注册窗体tick
		/// </summary>
		Image Tick { get; }
		/// <summary>
		/// 注册窗体Invalid图标
		/// </summary>
		Image Invalid { get; }
		/// <summary>
		/// 注册窗体award图标
		/// </summary>
		Image Award { get; }
		#endregion
		
		#region FormRecord

		/// <summary>
		///    录像窗口超过时限，需要更新提示图片
		/// </summary>
		Image VideoLocked { get; }
		
		/// <summary>
		///    录制窗口Start button18一般状态
		/// </summary>
		Image RecStart18Normal { get; }
		
		/// <summary>
		///    录制窗口Start button18常规状态
		/// </summary>
		Image RecStart18Hover { get; }
		
		/// <summary>
		///    录制窗口Start button18按下状态
		/// </summary>
		Image RecStart18Down { get; }
		
		/// <summary>
		///    录制窗口Start button24一般状态
		/// </summary>
		Image RecStart24Normal { get; }
		
		/// <summary>
		///    录制窗口Start button24常规状态
		/// </summary>
		Image RecStart24Hover { get; }
		
		/// <summary>
		///    录制窗口Start button24按下状态
		/// </summary>
		Image RecStart24Down { get; }
		
		/// <summary>
		///    录制窗口Stop button18一般状态
		/// </summary>
		Image RecStop18Normal { get; }
		
		/// <summary>
		///    录制窗口Stop button18常规状态
		/// </summary>
		Image RecStop18Hover { get; }
		
		/// <summary>
		///    录制窗口Stop button18按下状态
		/// </summary>
		Image RecStop18Down { get; }
		
		/// <summary>
		///    录制窗口Stop button24一般状态
		/// </summary>
		Image RecStop24Normal { get; }
		
		/// <summary>
		///    录制窗口Stop button24常规状态
		/// </summary>
		Image RecStop24Hover { get; }
		
		/// <summary>
		///    录制窗口Stop button24按下状态
		/// </summary>
		Image RecStop24Down { get; }
		
		/// <summary>
		///    录制窗口Pause button18一般状态
		/// </summary>
		Image RecPause18Normal { get; }
		
		/// <summary>
		///    录制窗口Pause button18常规状态
		/// </summary>
		Image RecPause18Hover { get; }
		
		/// <summary>
		///    录制窗口Pause button18按下状态
		/// </summary>
		Image RecPause18Down { get; }
		
		/// <summary>
		///    录制窗口Pause button24一般状态
		/// </summary>
		Image RecPause24Normal { get; }
		
		/// <summary>
		///    录制窗口Pause button24常规状态
		/// </summary>
		Image RecPause24Hover { get; }
		
		/// <summary>
		///    录制窗口Pause button24按下状态
		/// </summary>
		Image RecPause24Down { get; }
		
		/// <summary>
		///    录制窗口AddCamera一般状态
		/// </summary>
		Image RecAddCameraNormal { get; }
		
		/// <summary>
		///    录制窗口AddCamera常规状态
		/// </summary>
		Image RecAddCameraHover { get; }
		
		/// <summary>
		///    录制窗口AddCamera按下状态
		/// </summary>
		Image RecAddCameraDown { get; }
		
		/// <summary>
		///    录制窗口RemoveCamera一般状态
		/// </summary>
		Image RecRemoveCameraNormal { get; }
		
		/// <summary>
		///    录制窗口RemoveCamera常规状态
		/// </summary>
		Image RecRemoveCameraHover { get; }
		
		/// <summary>
		///    录制窗口RemoveCamera按下状态
		/// </summary>
		Image RecRemoveCameraDown { get; }
		
		/// <summary>
		///    录制窗口Edit一般状态
		/// </summary>
		Image RecEditNormal { get; }
		
		/// <summary>
		///    录制窗口Edit常规状态
		/// </summary>
		Image RecEditHover { get; }
		
		/// <summary>
		///    录制窗口Edit按下状态
		/// </summary>
		Image RecEditDown { get; }
		
		/// <summary>
		///    录制窗口EditArrow一般状态
		/// </summary>
		Image RecEditArrowNormal { get; }
		
		/// <summary>
		///    录制窗口EditArrow常规状态
		/// </summary>
		Image RecEditArrowHover { get; }
		
		/// <summary>
		///    录制窗口EditArrow按下状态
		/// </summary>
		Image RecEditArrowDown { get; }
		
		/// <summary>
		///    录制窗口EditBrush一般状态
		/// </summary>
		Image RecEditBrushNormal { get; }
		
		/// <summary>
		///    录制窗口EditBrush常规状态
		/// </summary>
		Image RecEditBrushHover { get; }
		
		/// <summary>
		///    录制窗口EditBrush按下状态
		/// </summary>
		Image RecEditBrushDown { get; }
		
		/// <summary>
		///    录制窗口EditEllipse一般状态
		/// </summary>
		Image RecEditEllipseNormal { get; }
		
		/// <summary>
		///    录制窗口EditEllipse常规状态
		/// </summary>
		Image RecEditEllipseHover { get; }
		
		/// <summary>
		///    录制窗口EditEllipse按下状态
		/// </summary>
		Image RecEditEllipseDown { get; }
		
		/// <summary>
		///    录制窗口EditHighlighter一般状态
		/// </summary>
		Image RecEditHighlighterNormal { get; }
		
		/// <summary>
		///    录制窗口EditHighlighter常规状态
		/// </summary>
		Image RecEditHighlighterHover { get; }
		
		/// <summary>
		///    录制窗口EditHighlighter按下状态
		/// </summary>
		Image RecEditHighlighterDown { get; }
		
		/// <summary>
		///    录制窗口EditLine一般状态
		/// </summary>
		Image RecEditLineNormal { get; }
		
		/// <summary>
		///    录制窗口EditLine常规状态
		/// </summary>
		Image RecEditLineHover { get; }
		
		/// <summary>
		///    录制窗口EditLine按下状态
		/// </summary>
		Image RecEditLineDown { get; }
		
		/// <summary>
		///    录制窗口EditRect一般状态
		/// </summary>
		Image RecEditRectNormal { get; }
		
		/// <summary>
		///    录制窗口EditRect常规状态
		/// </summary>
		Image RecEditRectHover { get; }
		
		/// <summary>
		///    录制窗口EditRect按下状态
		/// </summary>
		Image RecEditRectDown { get; }
		
		/// <summary>
		///    录制窗口EditText一般状态
		/// </summary>
		Image RecEditTextNormal { get; }
		
		/// <summary>
		///    录制窗口EditText常规状态
		/// </summary>
		Image RecEditTextHover { get; }
		
		/// <summary>
		///    录制窗口EditText按下状态
		/// </summary>
		Image RecEditTextDown { get; }
		
		/// <summary>
		///    录制窗口EditRubber一般状态
		/// </summary>
		Image RecEditEraseNormal { get; }
		
		/// <summary>
		///    录制窗口EditRubber常规状态
		/// </summary>
		Image RecEditEraseHover { get; }
		
		/// <summary>
		///    录制窗口EditRubber按下状态
		/// </summary>
		Image RecEditEraseDown { get; }
		
		/// <summary>
		///    录制窗口EditUndo一般状态
		/// </summary>
		Image RecEditUndoNormal { get; }
		
		/// <summary>
		///    录制窗口EditUndo常规状态
		/// </summary>
		Image RecEditUndoHover { get; }
		
		/// <summary>
		///    录制窗口EditUndo按下状态
		/// </summary>
		Image RecEditUndoDown { get; }
		
		/// <summary>
		///    录制窗口EditSmall一般状态
		/// </summary>
		Image RecEditSmallNormal { get; }
		
		/// <summary>
		///    录制窗口EditSmall常规状态
		/// </summary>
		Image RecEditSmallHover { get; }
		
		/// <summary>
		///    录制窗口EditSmall按下状态
		/// </summary>
		Image RecEditSmallDown { get; }
		
		/// <summary>
		///    录制窗口EditMiddle一般状态
		/// </summary>
		Image RecEditMiddleNormal { get; }
		
		/// <summary>
		///    录制窗口EditMiddle常规状态
		/// </summary>
		Image RecEditMiddleHover { get; }
		
		/// <summary>
		///    录制窗口EditMiddle按下状态
		/// </summary>
		Image RecEditMiddleDown { get; }
		
		/// <summary>
		///    录制窗口EditLarge一般状态
		/// </summary>
		Image RecEditLargeNormal { get; }
		
		/// <summary>
		///    录制窗口EditLarge常规状态
		/// </summary>
		Image RecEditLargeHover { get; }
		
		/// <summary>
		///    录制窗口EditLarge按下状态
		/// </summary>
		Image RecEditLargeDown { get; }
		
		/// <summary>
		///    录制窗口EditFontLabel
		/// </summary>
		Image RecEditFontLabel { get; }
		
		/// <summary>
		///    录制窗口EditSmallTriangle
		/// </summary>
		Image RecEditOperTriangle { get; }
		
		/// <summary>
		///    录制窗口EditLargeTriangle
		/// </summary>
		Image RecEditConfigTrigangle { get; }
		
		/// <summary>
		///    录制中间没有声音图片
		/// </summary>
		Image RecSoundNone { get; }
		
		/// <summary>
		///    录制窗口摄像头设置一般状态
		/// </summary>
		Image RecCameraOptionsNormal { get; }
		
		/// <summary>
		///    录制窗口摄像头设置常规状态
		/// </summary>
		Image RecCameraOptionsHover { get; }
		
		/// <summary>
		///    录制窗口摄像头设置按下状态
		/// </summary>
		Image RecCameraOptionsDown { get; }
		
		/// <summary>
		///    录制窗口是否连接摄像头状态
		/// </summary>
		Image RecConnectWebcam { get; }
		
		/// <summary>
		///    录制窗口视频效果中的关闭图片
		/// </summary>
		Image RecWindowClose { get; }
		
		/// <summary>
		///    录频窗口箭头一般状态
		/// </summary>
		Image RecDropDownArrowNormal { get; }
		
		/// <summary>
		///    录频窗口箭头常规状态
		/// </summary>
		Image RecDropDownArrowHover { get; }
		
		/// <summary>
		///    录频窗口箭头按下状态
		/// </summary>
		Image RecDropDownArrowDown { get; }
		
		/// <summary>
		///    录制窗口开始按钮
		/// </summary>
		Image RecRecordButtonStart { get; }
		
		/// <summary>
		///    录制窗口停止按钮
		/// </summary>
		Image RecRecordButtonStop { get; }
		#endregion

		#region AudioRecord
		/// <summary>
		/// 录音处理完成
		/// </summary>
		Image AudioProcessDone { get; }

		/// <summary>
		/// 录音处理等待
		/// </summary>
		Image AudioProcessWaiting { get; }

		/// <summary>
		/// 录音处理失败
		/// </summary>
		Image AudioProcessError { get; }
		/// <summary>
		/// 缩放编辑器的Logo
		/// </summary>
		Image AudioiTunesLogo { get; }
		/// <summary>
		/// 音频编辑缩放一般状态
		/// </summary>
		Image AudioEditorZoomInNormal { get; }
		
		/// <summary>
		/// 音频编辑缩放Hover状态
		/// </summary>
		Image AudioEditorZoomInHover { get; }
		
		/// <summary>
		/// 音频编辑缩放Down状态
		/// </summary>
		Image AudioEditorZoomInDown { get; }
		
		/// <summary>
		/// 音频编辑缩小一般状态
		/// </summary>
		Image AudioEditorZoomOutNormal { get; }
		
		/// <summary>
		/// 音频编辑缩小Hover状态
		/// </summary>
		Image AudioEditorZoomOutHover { get; }
		
		/// <summary>
		/// 音频编辑缩小Down状态
		/// </summary>
		Image AudioEditorZoomOutDown { get; }
		
		/// <summary>
		///    音频编辑主页面，时间控制区的Image
		/// </summary>
		Image AudioEditorPlayTime { get; }
		
		/// <summary>
		/// 播放音乐一般状态
		/// </summary>
		Image AudioEditorPlayAllNormal { get; }
		
		/// <summary>
		/// 播放音乐Hover状态
		/// </summary>
		Image AudioEditorPlayAllHover { get; }
		
		/// <summary>
		/// 播放音乐Down状态
		/// </summary>
		Image AudioEditorPlayAllDown { get; }
		
		/// <summary>
		/// 播放选中部分音乐一般状态
		/// </summary>
		Image AudioEditorPlaySelNormal { get; }
		
		/// <summary>
		/// 播放选中部分音乐Hover状态
		/// </summary>
		Image AudioEditorPlaySelHover { get; }
		
		/// <summary>
		/// 播放选中部分音乐Down状态
		/// </summary>
		Image AudioEditorPlaySelDown { get; }
		
		/// <summary>
		/// 暂停音乐一般状态
		/// </summary>
		Image AudioEditorPauseNormal { get; }
		
		/// <summary>
		/// 暂停音乐Hover状态
		/// </summary>
		Image AudioEditorPauseHover { get; }
		
		/// <summary>
		/// 暂停音乐Down状态
		/// </summary>
		Image AudioEditorPauseDown { get; }
		
		/// <summary>
		/// 暂停播放一般状态
		/// </summary>
		Image AudioEditorStopNormal { get; }
		
		/// <summary>
		/// 暂停播放Hover状态
		/// </summary>
		Image AudioEditorStopHover { get; }
		
		/// <summary>
		/// 暂停播放Down状态
		/// </summary>
		Image AudioEditorStopDown { get; }
		
		/// <summary>
		/// 音频编辑主界面，导出铃声按钮一般状态
		/// </summary>
		Image AudioEditorExportNormal { get; }
		
		/// <summary>
		/// 音频编辑主界面，导出铃声按钮Hover状态
		/// </summary>
		Image AudioEditorExportHover { get; }
		
		/// <summary>
		/// 音频编辑主界面，导出铃声按钮Down状态
		/// </summary>
		Image AudioEditorExportDown { get; }
		
		/// <summary>
		/// 音频编辑主界面，转换后切换铃声的btn bg
		/// </summary>
		Image AudioExported { get; }
		
		/// <summary>
		/// 音频编辑主界面，bg在录制后，生成的临时文件
		/// </summary>
		Image AudioFileProcessing { get; }
		
		/// <summary>
		/// 音频编辑器打开文件状态
		/// </summary>
		Image AudioEditorLoadFileNormal { get; }
		
		/// <summary>
		/// 音频编辑器打开文件状态
		/// </summary>
		Image AudioEditorLoadFileHover { get; }
		
		/// <summary>
		/// 音频编辑器另存为状态
		/// </summary>
		Image AudioEditorSaveAsNormal { get; }
		
		/// <summary>
		/// 音频编辑器另存为状态
		/// </summary>
		Image AudioEditorSaveAsHover { get; }
		
		/// <summary>
		/// 音频编辑器关闭文件状态
		/// </summary>
		Image AudioEditorCloseNormal { get; }
		
		/// <summary>
		/// 音频编辑器关闭文件状态
		/// </summary>
		Image AudioEditorCloseHover { get; }
		
		/// <summary>
		/// 音频编辑器剪切状态
		/// </summary>
		Image AudioEditorCutNormal { get; }
		
		/// <summary>
		/// 音频编辑器剪切状态
		/// </summary>
		Image AudioEditorCutHover { get; }
		
		/// <summary>
		/// 音频编辑器复制状态
		/// </summary>
		Image AudioEditorCopyNormal { get; }
		
		/// <summary>
		/// 音频编辑器复制状态
		/// </summary>
		Image AudioEditorCopyHover { get; }
		
		/// <summary>
		/// 音频编辑器粘贴，附加状态
		/// </summary>
		Image AudioEditorPasteAppendNormal { get; }
		
		/// <summary>
		/// 音频编辑器粘贴，附加状态
		/// </summary>
		Image AudioEditorPasteAppendHover { get; }
		
		/// <summary>
		/// 音频编辑器粘贴，插入状态
		/// </summary>
		Image AudioEditorPasteInsertNormal { get; }
		
		/// <summary>
		/// 音频编辑器粘贴，插入状态
		/// </summary>
		Image AudioEditorPasteInsertHover { get; }
		
		/// <summary>
		/// 音频编辑器粘贴，合并状态
		/// </summary>
		Image AudioEditorPasteMixNormal { get; }
		
		/// <summary>
		/// 音频编辑器粘贴，合并状态
		/// </summary>
		Image AudioEditorPasteMixHover { get; }
		
		/// <summary>
		/// 音频编辑器删除选中部分状态
		/// </summary>
		Image AudioEditorDeleteSelNormal { get; }
		
		/// <summary>
		/// 音频编辑器删除选中部分状态
		/// </summary>
		Image AudioEditorDeleteSelHover { get; }
		
		/// <summary>
		/// 音频编辑器缩减到选中部分状态
		/// </summary>
		Image AudioEditorReduceToSelNormal { get; }
		
		/// <summary>
		/// 音频编辑器缩减到选中部分状态
		/// </summary>
		Image AudioEditorReduceToSelHover { get; }
		
		/// <summary>
		/// 音频编辑器选中所有状态
		/// </summary>
		Image AudioEditorSelectAllNormal { get; }
		
		/// <summary>
		/// 音频编辑器选中所有状态
		/// </summary>
		Image AudioEditorSelectAllHover { get; }
		
		/// <summary>
		/// 音频编辑器反选状态
		/// </summary>
		Image AudioEditorInvertSelNormal { get; }
		
		/// <summary>
		/// 音频编辑器反选状态
		/// </summary>
		Image AudioEditorInvertSelHover { get; }
		
		/// <summary>
		/// 音频编辑器插入静音状态
		/// </summary>
		Image AudioEditorInsertSilenceNormal { get; }
		
		/// <summary>
		/// 音频编辑器插入静音状态
		/// </summary>
		Image AudioEditorInsertSilenceSelHover { get; }
		
		/// <summary>
		/// 音频编辑器附加声音状态
		/// </summary>
		Image AudioEditorAppendSoundNormal { get; }
		
		/// <summary>
		/// 音频编辑器附加声音状态
		/// </summary>
		Image AudioEditorAppendSoundHover { get; }
		
		/// <summary>
		/// 音频编辑器插入声音状态
		/// </summary>
		Image AudioEditorInsertSoundNormal { get; }
		
		/// <summary>
		/// 音频编辑器插入声音状态
		/// </summary>
		Image AudioEditorInsertSoundHover { get; }
		
		/// <summary>
		/// 音频编辑器合并声音状态
		/// </summary>
		Image AudioEditorMixSoundNormal { get; }
		
		/// <summary>
		/// 音频编辑器合并声音状态
		/// </summary>
		Image AudioEditorMixSoundHover { get; }
		
		/// <summary>
		/// 音频编辑器覆盖声音状态
		/// </summary>
		Image AudioEditorOverwriteSoundNormal { get; }
		
		/// <summary>
		/// 音频编辑器覆盖声音状态
		/// </summary>
		Image AudioEditorOverwriteSoundHover { get; }
		
		/// <summary>
		/// 音频编辑器缩放到选中部分状态
		/// </summary>
		Image AudioEditorZoomToSelectionNormal { get; }
		
		/// <summary>
		/// 音频编辑器缩放到选中部分状态
		/// </summary>
		Image AudioEditorZoomToSelectionHover { get; }
		
		/// <summary>
		/// 音频编辑器缩放到整个部分状态
		/// </summary>
		Image AudioEditorZoomToFullWaveNormal { get; }
		
		/// <summary>
		/// 音频编辑器缩放到整个部分状态
		/// </summary>
		Image AudioEditorZoomToFullWaveHover { get; }

		/// <summary>
		/// 音频工具窗口关闭按钮
		/// </summary>
		Image AudioToolFormCloseBtnNormal { get; }
		
		#endregion
		#region Icons
		/// <summary>
		///    应用程序图标
		/// </summary>
		Icon AppIcon { get; }

		/// <summary>
		///    录制时任务栏视频专业列表图标
		/// </summary>
		Icon RecordingIcon { get; }
		
		/// <summary>
		///    暂停时任务栏视频专业列表图标
		/// </summary>
		Icon PausedIcon { get; }
		
		#endregion
	}
}
