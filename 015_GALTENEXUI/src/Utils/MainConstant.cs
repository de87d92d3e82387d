/*
 * Builds a fixed set of interface texts, plus five lists of upper-case file-extension strings.
 * Each text field holds the result of ML.GetText called with a key and a literal. Every member is
 * static, so the class is used without instances. The runtime computes all field values once,
 * while it initializes the type, and they keep those values for the rest of the process. Many
 * texts are composite format strings with slots such as {0} and {1}, which a caller must fill, for
 * example through string.Format. Several texts come as single and many pairs, so a caller can pick
 * the wording by count. The extension lists are ordinary List<string> objects shared by every
 * reader.
 */
#region "USING"

using System.Collections.Generic;
using WUL.Localization;

#endregion

namespace GALTENEX.UI.Utils
{
    /// <summary>
    /// No static constructor is declared, so the runtime runs the field initializers below in the
    /// order written. This happens at some point no later than the first read of any field. Each
    /// ML.GetText call therefore runs once, and the strings do not change afterwards. If any of
    /// those calls throws, the runtime raises a TypeInitializationException. Every later access to
    /// this class then throws again, so one failing lookup makes every text and list here
    /// unreachable.
    /// </summary>
    public class MainConstant
    {
        /// <summary>
        /// Each initializer passes two independent arguments, a key and a literal. Editing the
        /// literal does not change the key that is passed, and renaming the field changes neither.
        /// Keys carry prefixes such as DR_, SE_, INF_, ST_ and INFO_, but no code in this class
        /// reads those prefixes.
        /// </summary>
        public static readonly string EraserTitle = ML.GetText("DR_EraserTitle", "Eraser");
        public static readonly string EraserFullTitle = ML.GetText("DR_EraserFullTitle", "Dr.Fone - Eraser");
        /// <summary>
        /// This run of stage labels covers photo, note, calendar, bookmark, contact, call, message,
        /// reboot, fill and settings steps. None of them contains a format slot, so each can be
        /// shown as returned.
        /// </summary>
        public static readonly string PhotoWipeStep = ML.GetText("SE_PhotoWipeStep", "Erase Photo");
        public static readonly string NoteWipeStep = ML.GetText("SE_NoteWipeStep", "Erase Note");
        public static readonly string CalendarReminderWipeStep = ML.GetText("SE_CalendarReminderWipeStep", "Eraser Calendar and Reminder");
        public static readonly string SafariBookmarkWipeStep = ML.GetText("SE_SafariBookMarkWipeStep", "Erase Safari BookMark");
        public static readonly string ContactWipeStep = ML.GetText("SE_ContactWipeStep", "Erase Contact");
        public static readonly string CallHistoryWipeStep = ML.GetText("SE_CallHistoryWipeStep", "Erase CallHistory");
        public static readonly string MsgAttachWipeStep = ML.GetText("SE_MsgAttachWipeStep", "Erase Message Attachment");
        public static readonly string MessageWipeStep = ML.GetText("SE_MessageWipeStep", "Erase Message");
        /// <summary>
        /// These two labels sit among the per-category labels but name general stages, applying a
        /// result and rebooting, rather than a data kind.
        /// </summary>
        public static readonly string ApplyResultStep = ML.GetText("SE_ApplyingResult", "Applying result");
        public static readonly string RebootingStep = ML.GetText("SE_RebootingStep", "Rebooting");
        public static readonly string RestorePhotoLibStep = ML.GetText("SE_RestorePhotoLibStep", "擦除冗余空间");
        public static readonly string FillDeviceStep = ML.GetText("SE_FillDeviceStep", "Fill Device");
        public static readonly string EraseMediaStep = ML.GetText("SE_Erase_Media", "Erase Music and Movies from iTunes");
        public static readonly string EraseAppStep = ML.GetText("SE_Erase_App", "Erase Apps");
        public static readonly string ErasePrivateDataStep = ML.GetText("SE_Erase_PrivateData", "Erase Private Data");
        public static readonly string EraseSysSettingsStep = ML.GetText("SE_Erase_SysSettings", "Erase System Settings");

        /// <summary>
        /// ResetAndroidFactoryStep and AndroidResetFactoryStr further down pass the same literal
        /// under different keys. They are separate lookups, so one can be reworded without the
        /// other.
        /// </summary>
        public static readonly string EraseAndroidMediaStep = ML.GetText("SE_Erase_Android_Media", "Erase Music and Movies");
        public static readonly string ResetAndroidFactoryStep = ML.GetText("SE_Android_Reset_Factory", "Factory Data Reset");

        /// <summary>
        /// AnalyzeDataFailedStr and BackupFailedStr use different keys, so each failure text is
        /// looked up on its own even though both concern analysing data.
        /// </summary>
        public static readonly string AnalyzeDataFailedStr = ML.GetText("SE_Backup_Failed", "Analyze data failed.");
        /// <summary>
        /// More stage labels without slots, covering voice memos, browser history, cache and
        /// cookies, keyboard cache and deleted backup files.
        /// </summary>
        public static readonly string VoiceMemoWipeStep = ML.GetText("SE_VoiceMemoWipeStep", "Erase VoiceMemo");
        public static readonly string SafariHistoryWipeStep = ML.GetText("SE_SafariHistoryWipeStep", "Erase Safari History");
        public static readonly string SafariCacheWipeStep = ML.GetText("SE_SafariCacheWipeStep", "Erase Safari Cache");
        public static readonly string SafariCookieWipeStep = ML.GetText("SE_SafariCookieWipeStep", "Erase Safari Cookie");
        public static readonly string KeyboardCacheWipeStep = ML.GetText("SE_KeyboardCacheWipeStep", "Erase keyboard cache");
        public static readonly string iTunesFileWipeStep = ML.GetText("SE_DeletediTunesFileWipeStep", "Erase Deleted iTunes files");

        /// <summary>
        /// These two texts begin with their own list numbers, 2 and 3, so the numbering is fixed
        /// inside the strings. Showing them in a different order would not renumber them.
        /// </summary>
        public static readonly string ExportFinishDetailStr2 = ML.GetText("INF_ExportFinishDetail2", "2. 你可以在您的电脑上直接查阅导出的图片。");
        public static readonly string ExportFinishDetailStr3 = ML.GetText("INF_ExportFinishDetail3", "3. if you want to free up more space on your phone, you can delete the exported photo on your phone.");

        /// <summary>
        /// Captions, short status words and tips. None of the texts from here to WhyEraseFailedStr
        /// has a format slot.
        /// </summary>
        public static readonly string DeviceConnectedStr = ML.GetText("INF_Connected", "Connected");
        public static readonly string StartBtnStr = ML.GetText("INF_Start_Btn", "Start");
        public static readonly string RestartAndRetryTip = ML.GetText("SE_Restart_Retry", "Please restart your device and try again.");
        public static readonly string RetryBtnStr = ML.GetText("INF_Retry", "Retry");
        public static readonly string CancelBtnStr = ML.GetText("INF_Cancel", "Cancel");
        public static readonly string ExportBtnStr = ML.GetText("INF_Export_Btn", "Export");
        public static readonly string OpenFolderBtnStr = ML.GetText("INF_OpenFolder_Btn", "Open Folder");
        public static readonly string DeleteBtnStr = ML.GetText("INF_Delete_Btn", "Delete");
        public static readonly string DoNotDiconnectDeviceTip = ML.GetText("INF_DoNotDisconnectDevice", "擦除时请勿断开设备，以免对设备造成伤害");
        public static readonly string WhyEraseFailedStr = ML.GetText("INF_WhyEraseFailed", "Why erased failed?");
        /// <summary>
        /// The literal contains XML character references for carriage return and line feed, written
        /// out as text. In a C# string these stay as literal characters. They become line breaks
        /// only if the text later goes through XML or XAML parsing. ConnectFailPageStr further down
        /// uses C# newline escapes instead, which are real line breaks in the string itself.
        /// </summary>
        public static readonly string RestartTimeoutTip =
            ML.GetText("INF_RestartTimeoutTip", "检测到您的设备连接异常！&#xD;&#xA;&#xD;&#xA;1：请查看您要擦除的设备是否已正常重启，如果已重启，请重新插拔设备，或者更换一条数据线，继续擦除过程。&#xD;&#xA;&#xD;&#xA;2：如果程序还在重启中，请再耐心等待下，或者您可以手动重启设备。");
        public static readonly string BackupFailedStr = ML.GetText("INF_DeviceBackupFailed", "Failed to Analyze?");
        public static readonly string EraseBtnStr = ML.GetText("INF_Erase_Btn", "Erase");
        public static readonly string EraseiTunesFilesTip = ML.GetText("INF_EraseiTunesFilesTip", "* 和设备存在已删除数据一样，您之前删除的数据通过iTunes备份的形式保留在iTunes备份文件中。");
        public static readonly string EraseCompleteTitle = ML.GetText("INF_SE_Erase_Completed", "Erase Completed!");
        /// <summary>
        /// The field name and the key name differ in wording from the literal here. Trace the entry
        /// by its key, INF_GotIt.
        /// </summary>
        public static readonly string GotItTitle = ML.GetText("INF_GotIt", "Show Again");
        /// <summary>
        /// One slot for a disk name. Formatting with "C" puts that letter just before the word
        /// disk, giving "...free up more space in C disk and try again." Formatting with no
        /// argument throws FormatException, because slot 0 needs a value.
        /// </summary>
        public static readonly string BackupDiskIsNotEnoughTip = ML.GetText("INF_BackupDiskNotEnough", "No enough space to load data from your device, please free up more space in {0} disk and try again.");

        public static readonly string DeletedPhotoToolTip = ML.GetText("INF_DeletedPhotoToolTip", "已删除图片的原图损坏，无法展示！");
        /// <summary>
        /// The two deleted-data texts are a single and a many variant with separate keys, so the
        /// wording can differ by count. Both read the count from slot 0.
        /// </summary>
        public static readonly string DetectPartDataSingleItemStr = ML.GetText("INF_DetectPartDataSingleItem", "已检测出{0}条已删除隐私数据");
        public static readonly string DetectPartDataManyItemsStr = ML.GetText("INF_DetectPartDataManyItems", "已检测出{0}条已删除隐私数据");
        /// <summary>
        /// These two read only slot 1, so formatting needs at least two arguments and ignores the
        /// first. With arguments (7, 3), only 3 appears. With a single argument, string.Format
        /// throws FormatException because index 1 has no value.
        /// </summary>
        public static readonly string DetectPrivacyDataSingleItemStr = ML.GetText("INF_DetectPrivacyDataSingleItem", "{1}条已存在的隐私数据");
        public static readonly string DetectPrivacyDataManyItemsStr = ML.GetText("INF_DetectPrivacyDataManyItems", "{1}条已存在的隐私数据");
        /// <summary>
        /// The literal escapes its inner double quotes with backslashes. It also wraps the button
        /// wording in a font-colour tag, so a control that shows plain text would display the tag
        /// characters too.
        /// </summary>
        public static readonly string ClickBuyNowTipStr = ML.GetText("INF_ClickBuyNowTip", "Click \"<font color='#F77126'>Buy now</font>\" to permanently erase those data and keep the device safe.");

        /// <summary>
        /// AndroidNoSupportEraseSDTip and AndroidNoSupportEraseSDTitle form a message and heading
        /// pair. Neither has a slot, so the version number in the tip is fixed text.
        /// </summary>
        public static readonly string AndroidWipeSDCardTitle = ML.GetText("INF_EraseAndroidFillData", "Erase other documents and file fragments");
        public static readonly string AndroidNoSupportEraseSDTip =
            ML.GetText("INF_NotSupportEraseSD", "Note: On device running Android 4.4.0 or higher, only internal storage erasure is supported. We suggest you pull out the external storage card later when selling, donating or recycling your old device.");
        public static readonly string AndroidNoSupportEraseSDTitle = ML.GetText("INF_NotSupportEraseSDTitle", "Unsupported external SD card");

        /// <summary>
        /// In-progress labels for an erase on Android. Their literals overlap other labels in this
        /// class, such as DeletingAppStr, but each uses its own key.
        /// </summary>
        public static readonly string AndroidWipeAppsStr = ML.GetText("SE_WipeAndroidApps", "Erasing Apps");
        public static readonly string AndroidWipeMVStr = ML.GetText("SE_WipeAndroidMV", "Erasing Music and Movies");
        public static readonly string AndroidWipePhotoStr = ML.GetText("SE_WipeAndroidPhoto", "Erasing Photos");
        public static readonly string AndroidWipePrivateDataStr = ML.GetText("SE_WipeAndroidPrivateData", "Erasing Private data");
        public static readonly string AndroidResetFactoryStr = ML.GetText("SE_ResetFactory", "Factory Data Reset");
        /// <summary>
        /// Two guidance tips shown as plain text, with no slots.
        /// </summary>
        public static readonly string ShowAuthOnAndroidDevTip = ML.GetText("SE_ShowAuthOnAndroid", "Authorization on the device is required in order to continue the process.");
        public static readonly string UserDownloadAndroidDriverTip = ML.GetText("SE_DownloadAndroidDriver", "If the connection times out, you can download the driver manually from your device's official website.");

        /// <summary>
        /// Collapse and expand captions come as a pair with separate keys. The texts that follow,
        /// for an optimize view, mix fixed titles with one-slot results.
        /// </summary>
        public static readonly string OptimizeCollapseStr = ML.GetText("INF_SC_Merge", "Collapse");
        public static readonly string OptimizeExpandStr = ML.GetText("INF_SC_More", "Expand");
        public static readonly string OptimizeCompleteTitle = ML.GetText("ST_OptimizeComplete", "优化完成");
        /// <summary>
        /// Each of these takes one preformatted value in slot 0. For example, "1.2 GB" gives
        /// "Released System Data 1.2 GB", and "35%" gives "Performance Improved 35%".
        /// </summary>
        public static readonly string ReleaseUserDataTilte = ML.GetText("ST_ReleaseUserData", "Released System Data {0}");
        public static readonly string OptimizeRateTitle = ML.GetText("ST_OptimizeRateTitle", "Performance Improved {0}");
        public static readonly string OptimizeCheckedStr = ML.GetText("ST_OptimizeCheckedStr", "Checked");
        /// <summary>
        /// Both literals end in a colon followed by a space, so a value can be appended directly.
        /// For example, "Cleaning: " plus "20 MB" reads "Cleaning: 20 MB".
        /// </summary>
        public static readonly string RubbishScaningTitle = ML.GetText("INF_RubbishScaningTitle", "Can cleanup: ");
        public static readonly string RubbishCleaningTitle = ML.GetText("INF_RubbishCleaningTitle", "Cleaning: ");
        public static readonly string SystemDataTitleStr = ML.GetText("ST_SystemDataTitle", "System Data");
        public static readonly string UserDataTitleStr = ML.GetText("ST_UserDataTitle", "User Data");
        public static readonly string LoadingStatusStr = ML.GetText("ST_LoadingStatus", "Loading");
        /// <summary>
        /// Single and many forms of a selection count, each with slot 0 for the number. Separate
        /// keys let each language phrase one and many differently, even though both literals are
        /// the same.
        /// </summary>
        public static readonly string SelectedCategoriesInfo = ML.GetText("ST_SelectedCategoriesInfo", "已经选择{0}个模块。");
        public static readonly string SelectedCategoryInfo = ML.GetText("ST_SelectedCategoryInfo", "已经选择{0}个模块。");
        /// <summary>
        /// Title and content pairs for cleanup categories. Each Title field has a Content field
        /// with the matching key stem.
        /// </summary>
        public static readonly string AppGarbageTitle = ML.GetText("ST_AppGarbageTitle", "APP垃圾文件");
        public static readonly string AppGarbageContent = ML.GetText("ST_AppGarbageContent", "清理APP产生个中缓存、Cookies、临时文件和日志文件。");
        public static readonly string DeviceCacheTitle = ML.GetText("ST_DeviceCacheTitle", "缓存文件");
        public static readonly string DeviceCacheContent = ML.GetText("ST_DeviceCacheContent", "清理应用和iTunes同步产生的各种缓存文件。");
        /// <summary>
        /// Fields ending in 42 are separate from the same-named fields without the suffix further
        /// down. DownloadTempTitle42 passes ST_DownloadTempTitle, while DownloadTempTitle passes
        /// INF_DownloadTempTitle, so changing one entry leaves the other as it was.
        /// </summary>
        public static readonly string DownloadTempTitle42 = ML.GetText("ST_DownloadTempTitle", "Download Temp Files");
        public static readonly string DownloadTempContent42 = ML.GetText("ST_DownloadTempContent", "清理临时目录中已下载的中断、崩溃的文件");
        public static readonly string SystemLogTitle42 = ML.GetText("ST_SystemLogTitle", "System Log");
        public static readonly string SystemLogContent = ML.GetText("ST_SystemLogContent", "清理应用的log日志等文件");
        public static readonly string SystemTuneUpTitle = ML.GetText("ST_SystemTuneUpTitle", "iOS系统优化");
        public static readonly string SystemTuneUpContent = ML.GetText("ST_SystemTuneUpContent", "清理iOS系统，全方位提升设备速度。");
        public static readonly string UnusedAppTitle42 = ML.GetText("ST_UnusedAppTitle", "不常用应用清理");
        /// <summary>
        /// UnusedAppContent further down carries the same literal under INF_UnusedAppContent. This
        /// one uses the ST_ key, so the two texts are resolved independently.
        /// </summary>
        public static readonly string UnusedAppContent42 = ML.GetText("ST_UnusedAppContent", "15天内未使用的软件将会被检测到。");

        /// <summary>
        /// Titles for storage and sync-file categories. None has a slot.
        /// </summary>
        public static readonly string SystemMemoryTitle42 = ML.GetText("ST_SystemMemoryTitle", "System Used Memory");
        public static readonly string UserStorageTitle42 = ML.GetText("ST_UserStorageTitle", "User Storage Files");
        public static readonly string PhotoCacheTitle42 = ML.GetText("ST_PhotoVideoCacheTitle", "Photo/Video Cache");
        public static readonly string iTunesSyncFailedTitle42 = ML.GetText("ST_iTunesSyncFailedTitle", "iTunes sync files(Failed)");
        public static readonly string iTunesPhotoSyncTitle42 = ML.GetText("ST_iTunesPhotoSyncTitle", "iTunes sync files(Photo)");
        public static readonly string iTunesMediaSyncTitle42 = ML.GetText("ST_iTunesMediaSyncTitle", "iTunes sync files(Media)");

        /// <summary>
        /// Count nouns only, with no number slot, so the caller places the number beside them. For
        /// example, 1 goes with Item and 5 with Items.
        /// </summary>
        public static readonly string SingleItemCountStr = ML.GetText("ST_SingleItemCount", "Item");
        public static readonly string ManyItemsCountStr = ML.GetText("ST_ManyItemsCount", "Items");

        /// <summary>
        /// Plain message with no slot. The literal contains a typographic apostrophe rather than an
        /// ASCII one.
        /// </summary>
        public static readonly string DiskWriteProtectStr = ML.GetText("INF_DiskWriteProtection", "The files can’t be saved because the partition is write-protected or read-only, please re-select.");

        /// <summary>
        /// The single form states one device in its literal and has no slot. The multi form takes
        /// the device count in slot 0, so 3 gives "Your License only Works for 3 Devices. Want to
        /// Renew?". Passing an extra argument to the single form does no harm, because
        /// string.Format ignores arguments that no slot uses.
        /// </summary>
        public static readonly string DeviceCountLimitSingleStr = ML.GetText("INF_DeviceCountLimitSingle", "Your License only Works for 1 Device. Want to Renew?");
        public static readonly string DeviceCountLimitMultiStr = ML.GetText("INF_DeviceCountLimitMulti", "Your License only Works for {0} Devices. Want to Renew?");

        /// <summary>
        /// Restore and reboot notices with no slots.
        /// </summary>
        public static readonly string DevNoDisconnectTip = ML.GetText("INF_DevNoDisconnectTip", "Warning: Device is restoring, please do not disconnect your device.");
        public static readonly string DevRebootingTip = ML.GetText("INF_DevRebootingTip", "Rebooting...");

        /// <summary>
        /// Delete results come as separate success and complete titles with their own keys. The
        /// export texts further down follow the same split.
        /// </summary>
        public static readonly string DeletePhotoSuccessTitleStr = ML.GetText("INF_DeletePhotoSuccessTitle", "删除成功。");
        public static readonly string DeletePhotoCompleteTitleStr = ML.GetText("INF_DeletePhotoCompleteTitle", "刪除完成。");
        /// <summary>
        /// Three slots. Slot 0 comes first, slot 1 sits inside a colour tag, and slot 2 follows the
        /// closing tag with no space, so a size split into number and unit fits. For example, ("12
        /// photos", "35.2", "MB") shows 12 photos, then 35.2 in colour, then MB directly after.
        /// Fewer than three arguments throws FormatException.
        /// </summary>
        public static readonly string ReleasedSpaceTip =
            ML.GetText("INF_ReleasedSpaceTip", "{0} have been deleted, releases <font color='#F77126'>{1}</font>{2}.");

        /// <summary>
        /// Same layout as ReleasedSpaceTip without the leading slot. Slot 0 is the coloured number
        /// and slot 1 is the unit written right after it.
        /// </summary>
        public static readonly string CanReleaseSpaceTip = ML.GetText("INF_CanReleaseSpaceTip", "Expected to releases <font color='#F77126'>{0}</font>{1}.");

        public static readonly string ExportPhotoSuccessTitleStr = ML.GetText("INF_ExportPhotoSuccessTitle", "恭喜你！导出成功！");
        public static readonly string ExportPhotoCompleteTitleStr = ML.GetText("INF_ExportPhotoCompleteTitle", "恭喜你！导出完成！");
        /// <summary>
        /// Two slots, both required. A call with only one argument throws FormatException when slot
        /// 1 is reached.
        /// </summary>
        public static readonly string ExportFinishDetailStr = ML.GetText("INF_ExportFinishDetail", "已导出{0}图片，还可以导出{1}图片。");

        /// <summary>
        /// Failure titles for delete and export, with no slots.
        /// </summary>
        public static readonly string DeletePhotoFailedTitleStr = ML.GetText("INF_DeletePhotoFailTitle", "Oops! Delete failed.");
        public static readonly string ExportPhotoFailedTitleStr = ML.GetText("INF_ExportPhotoFailTitle", "Oops! Export failed.");

        /// <summary>
        /// One slot for a count. For example, 40 gives "Exportable: 40".
        /// </summary>
        public static readonly string ExportablePhotosCountStr = ML.GetText("INF_ExportablePhotosCount", "Exportable: {0}");
        public static readonly string DeletingPhotoBuyTipStr = ML.GetText("INF_DeletingPhotoBuyTip", "试用版本仅能免费使用导出功能。若能想完整体验此功能，请注册获取正式版本。");

        /// <summary>
        /// Progress texts with two slots, current then total. For example, 3 and 10 give
        /// "Exporting: 3/10". Both values must be supplied, or slot 1 throws FormatException.
        /// </summary>
        public static readonly string ExportingStatusStr = ML.GetText("INF_ExportingStatus", "Exporting: {0}/{1}");
        public static readonly string DeletingStatusStr = ML.GetText("INF_DeletingStatus", "Deleting: {0}/{1}");

        /// <summary>
        /// Caption and description pairs for five feature buttons. Each BtnText field has a Descri
        /// field with the same stem. FullWipeBtnText is the only one whose key uses the DR_ prefix.
        /// </summary>
        public static readonly string RubbishCleanBtnText = ML.GetText("INF_RubbishCleanBtn", "垃圾清理");
        public static readonly string FullWipeBtnText = ML.GetText("DR_FullErase_Title", "Erase All Data");
        public static readonly string PartWipeBtnText = ML.GetText("INF_PartWipeBtnText", "擦除已删除");
        public static readonly string PrivacyCleanBtnText = ML.GetText("INF_PrivacyCleanBtnText", "隐私清理");
        public static readonly string ImageCompressBtnText = ML.GetText("INF_ImageCompressBtnText", "图片压缩");
        public static readonly string RubbishCleanDescri = ML.GetText("INF_RubbishCleanDescri", "帮你快速扫描和清理设备中的垃圾");
        public static readonly string FullWipeDescri = ML.GetText("INF_FullWipeDescri", "让你的设备如新设备一样，没有任何痕迹");
        public static readonly string PartWipeDescri = ML.GetText("INF_PartWipeDescri", "帮你彻底删除你已经删除的数据，使已删除数据无法恢复");
        public static readonly string PrivacyCleanDescri = ML.GetText("INF_PrivacyCleanDescri", "删除你的隐私数据，保证你的隐私不被其他人看到，你懂得！");
        public static readonly string ImageCompressDescri = ML.GetText("INF_ImageCompressDescri", "保留你的照片，又可以节省你的设备空间，让你有更多可用的存储空间。");

        /// <summary>
        /// Connection prompts with no slots, one for unlocking and one for authorizing on the
        /// device.
        /// </summary>
        public static readonly string ConnectingPasswordTip = ML.GetText("INF_ConnectingPasswordTip", "请您输入锁屏密码解锁设备。");
        public static readonly string ConnectingAuthTip = ML.GetText("INF_ConnectingAuthTip", "请您在设备上选择”信任“。");

        /// <summary>
        /// Title and content for an unused-app view. The content shares its literal with
        /// UnusedAppContent42 but not its key.
        /// </summary>
        public static readonly string UnusedAppTitle = ML.GetText("INF_UnusedAppTitle", "不常使用的App");
        public static readonly string UnusedAppContent = ML.GetText("INF_UnusedAppContent", "15天内未使用的软件将会被检测到。");

        /// <summary>
        /// Short caption with no slot.
        /// </summary>
        public static readonly string ShowDetailStr = ML.GetText("INF_ShowDetail", "Detail");

        /// <summary>
        /// Both literals end with an anchor tag. A display that does not interpret link markup
        /// shows the tag as text instead of a clickable part.
        /// </summary>
        public static readonly string CompressTrialBeginContentStr = ML.GetText("INF_CompressTrialBeginContent", "仅可试用一张（默认为您勾选的第一张），如果您想完整的使用这个功能，请购买正式版。<a>了解功能</a>");
        public static readonly string CompressTrialOverContentStr = ML.GetText("INF_CompressTrialOverContent", "您已体验过这个功能的试用效果了，如果您想要继续使用改功能，请购买正式版。<a>了解功能</a>");

        /// <summary>
        /// One slot inside a colour tag for the expected size.
        /// </summary>
        public static readonly string TotalCanCompressSizeStr = ML.GetText("INF_CanCompressSize", "Expected to release: <font color='#F77126'>{0}</font>");
        /// <summary>
        /// Single and many photo forms, each with two coloured slots: the count in slot 0 and the
        /// size in slot 1. For example, (4, "8 MB") gives "Checked 4 photos, will release 8 MB",
        /// with both values coloured.
        /// </summary>
        public static readonly string CheckedSingleCompressingPhotoStr = ML.GetText("INF_CheckedCompressingSinglePhoto", "Checked <font color='#3C87D8'>{0}</font> photo, will release <font color='#3C87D8'>{1}</font>");
        public static readonly string CheckedManyCompressingPhotoStr = ML.GetText("INF_CheckedCompressingManyPhoto", "Checked <font color='#3C87D8'>{0}</font> photos, will release <font color='#3C87D8'>{1}</font>");


        /// <summary>
        /// Same two-slot pattern for cleanup items. Here the many form is declared before the
        /// single form.
        /// </summary>
        public static readonly string RubbishCheckedManyItemsStr = ML.GetText("INF_RubbishCheckedManyItems", "Checked <font color='#3C87D8'>{0}</font> items, will clear <font color='#3C87D8'>{1}</font>");
        public static readonly string RubbishCheckedSingleItemStr = ML.GetText("INF_RubbishCheckedSingleItem", "Checked <font color='#3C87D8'>{0}</font> item, will clear <font color='#3C87D8'>{1}</font>");
        /// <summary>
        /// Contains an anchor tag around the word register, with no slot.
        /// </summary>
        public static readonly string HomePageRegisterHereStr = ML.GetText("INF_HomePageRegisterHere", "Or, you've got the registration code, then <a>register</a> now!");
        /// <summary>
        /// Unit text on its own, for placing after a bare number.
        /// </summary>
        public static readonly string MBStr = ML.GetText("INF_MBStr", "MB");
        /// <summary>
        /// Slots 0 and 1 sit side by side with no separator. A number and a unit such as "25" and
        /// "MB" therefore render as "25MB". The following trial texts have no slots.
        /// </summary>
        public static readonly string RubbishTrialOverContentStr = ML.GetText("INF_RubbishTrialOverContent", "SafeEraser已经为您免费清理了{0}{1}垃圾。如果您想再次使用该功能，请购买正式版。");
        public static readonly string RubbishTrialBeginContentStr = ML.GetText("INF_RubbishTrialBeginContent", "您可以免费试用一次快速清理功能。如果您想再次使用该功能，请购买正式版。");
        public static readonly string RubbishTrialTitleStr = ML.GetText("INF_RubbishTrialTitle", "您使用的是试用版！");

        /// <summary>
        /// Two slots each, separated by a comma and a space. For example, (12, "340 MB") gives
        /// "Total: 12, 340 MB".
        /// </summary>
        public static readonly string AppsTotalStr = ML.GetText("INF_AppsTotalInfo", "Total: {0}, {1}");
        public static readonly string AppsCheckedStr = ML.GetText("INF_AppsCheckedInfo", "Checked: {0}, {1}");
        public static readonly string AppScanResultDescriStr = ML.GetText("INF_AppScanResultDescri", "较少使用的应用");
        /// <summary>
        /// Status word and count lines for uninstalling. Each count line takes the number in slot
        /// 0.
        /// </summary>
        public static readonly string UninstallingStatusStr = ML.GetText("INF_UninstallingStatus", "Uninstalling");
        public static readonly string UninstallFailedStr = ML.GetText("INF_AllUninstallFailed", "卸载失败数目: {0}");
        public static readonly string NoUninstalledYetStr = ML.GetText("INF_NoUninstallYet", "还未卸载数目：{0}");
        public static readonly string UninstalledAppsCount = ML.GetText("INF_UninstalledAppCount", "已卸载App个数：{0}");
        /// <summary>
        /// The literal consists of a single anchor tag, so all of its wording is link text.
        /// </summary>
        public static readonly string UninstallFailedFAQ = ML.GetText("INF_UninstallFailedFAQ", "<a>为什么失败？</a>");

        /// <summary>
        /// Four app-count forms: plain single and many, then the same with slot 0 inside a colour
        /// tag. Picking one means choosing both the count form and whether colour markup is wanted.
        /// For example, SingleAppStr with 1 gives "1 App".
        /// </summary>
        public static readonly string SingleAppStr = ML.GetText("INF_SingleAppStr", "{0} App");
        public static readonly string ManyAppsStr = ML.GetText("INF_ManyAppsStr", "{0} Apps");

        public static readonly string SingleAppStrWithColor = ML.GetText("INF_SingleAppWithColor", "<font color='#E33A4B'>{0}</font> App");
        public static readonly string ManyAppsStrWithColor = ML.GetText("INF_ManyAppsWithColor", "<font color='#E33A4B'>{0}</font> Apps");

        /// <summary>
        /// Result titles for uninstalling. Only UninstallCompleteTitle has a slot, which takes the
        /// saved size.
        /// </summary>
        public static readonly string AppUninstallFailTitle = ML.GetText("INF_AppUninstallFailTitle", "抱歉，App卸载失败。");
        public static readonly string NotStartUninstallTitle = ML.GetText("INF_NotStartUninstallTitle", "还未开始卸载");
        public static readonly string UninstallCompleteTitle = ML.GetText("INF_UninstallCompleteTitle", "恭喜你，你已经节省空间{0}");
        /// <summary>
        /// Fixed status and error texts.
        /// </summary>
        public static readonly string CalculatingTimeStr = ML.GetText("INF_CalculatingTime", "Calculating...");
        public static readonly string PhotoBackupPathError = ML.GetText("INF_PhotoBackupPathError", "图片备份路径有误，请重新选择。");
        /// <summary>
        /// Trial remaining-count texts in many and single forms. Slot 0 sits inside a colour tag
        /// and is followed by the noun in plural or singular.
        /// </summary>
        public static readonly string TryUseLeftPhotos = ML.GetText("INF_TryUseLeftPhotos", "试用版剩余张数：<font color='#E33A4B'>{0}</font> photos");
        public static readonly string TryUseLeftPhoto = ML.GetText("INF_TryUseLeftPhoto", "试用版剩余张数：<font color='#E33A4B'>{0}</font> photo");

        /// <summary>
        /// The literal already puts MB inside the colour tag right after slot 0, so the value
        /// passed must be a bare number. Passing "30 MB" would show the unit twice.
        /// </summary>
        public static readonly string CompressTotalStorage = ML.GetText("INF_CompressTotalStorage", "SafeEraser已经帮你节省了<font color='#5896DB'>{0}MB</font>空间。");

        /// <summary>
        /// Two slots, the checked count first and the expected saving second.
        /// </summary>
        public static readonly string ScanSuccessCheckedStr = ML.GetText("INF_ScanPhotosSuccessChecked", "{0} checked, Excepted save Space {1}");
        public static readonly string CameraRollStr = ML.GetText("INF_CameraRoll", "Camera Roll");
        /// <summary>
        /// Size and progress texts. Before and After wrap one value in parentheses, so "2.4 MB"
        /// gives "Before(2.4 MB)". CompressingStatusStr takes current and total, like the export
        /// and delete progress texts.
        /// </summary>
        public static readonly string CompressablePhotosCountStr = ML.GetText("INF_CompressablePhotosCount", "Compressable: {0}");
        public static readonly string BeforeCompressPhotoSizeStr = ML.GetText("INF_BeforeCompressPhotoSize", "Before({0})");
        public static readonly string AfterCompressPhotoSizeStr = ML.GetText("INF_AfterCompressPhotoSize", "After({0})");
        public static readonly string CompressingStatusStr = ML.GetText("INF_CompressingStatus", "Compressing: {0}/{1}");

        /// <summary>
        /// A two-slot pair with identical literals under different keys, so they can be worded
        /// apart per language.
        /// </summary>
        public static readonly string TrialCompressingStr = ML.GetText("INF_TrialCompressing", "试用版功能还可瘦身{0}图片，SafeEraser会帮瘦身你勾选的前{1}图片。");
        public static readonly string TrialCompressingStr1 = ML.GetText("INF_TrialCompressing1", "试用版功能还可瘦身{0}图片，SafeEraser会帮瘦身你勾选的前{1}图片。");
        /// <summary>
        /// No slots. The number in the literal is fixed text and is not filled in.
        /// </summary>
        public static readonly string TrialOverStr = ML.GetText("INF_TrialCompresOver", "试用版功能还可压缩0张图片，想节省更多空间，请购买正式版。");
        public static readonly string StartCompressStr = ML.GetText("INF_StartCompress", "Start Compress");
        /// <summary>
        /// Error and stop texts with no slots, shown as returned.
        /// </summary>
        public static readonly string DiskSpaceNoEnoughStr = ML.GetText("INF_DiskSpace", "The selected disk has no enough space! Please select another disk.");
        public static readonly string BackupPhotoPathTooLongStr = ML.GetText("INF_BackupPhotoPathTooLong", "图片备份路径过长，请重新选择备份路径");
        public static readonly string UserStopCompressStr = ML.GetText("INF_CompressStop", "User Stop Compress");
        public static readonly string CompressFailedTitleStr = ML.GetText("INF_CompressFailTitle", "Photo Compress Failed");

        /// <summary>
        /// In the detail form the coloured value is slot 1; in the trial form it is slot 0. The
        /// same two arguments in the same order would therefore colour different values in the two
        /// texts.
        /// </summary>
        public static readonly string CompressSuccessTitle = ML.GetText("INF_CompressSuccessTitle", "恭喜你瘦身成功！");
        public static readonly string CompressSuccessStr = ML.GetText("INF_CompressSuccessDetail", "已瘦身照片{0}，以节省空间<font color='#5896DB'>{1}</font>。");
        public static readonly string CompressSuccessTrialStr = ML.GetText("INF_CompressSuccessTrialDetail", "已节省空间<font color='#5896DB'>{0}</font>，还可瘦身照片{1}。");

        /// <summary>
        /// The complete title has one slot. CompressCompleteTrialStr takes two values, in slots 0
        /// and 1.
        /// </summary>
        public static readonly string CompressCompleteTitle = ML.GetText("INF_CompressCompleteTitle", "恭喜你，已节省空间{0}");
        public static readonly string CompressCompleteStr = ML.GetText("INF_CompressCompleteDetail", "已瘦身照片{0}，还可瘦身{0}。");
        public static readonly string CompressCompleteTrialStr = ML.GetText("INF_CompressCompleteTrialDetail", "已瘦身照片{0}，还可瘦身{1}（试用版）。");

        /// <summary>
        /// Four photo-count forms: single or many, plain or with slot 0 in a colour tag. For
        /// example, SinglePhotoStr with 1 gives "1 Photo" and ManyPhotosStr with 5 gives "5
        /// Photos".
        /// </summary>
        public static readonly string SinglePhotoStr = ML.GetText("INF_SinglePhoto", "{0} Photo");
        public static readonly string SingleColorPhotoStr = ML.GetText("INF_SingleColorPhoto", "<font color='#5896DB'>{0}</font> Photo");
        public static readonly string ManyPhotosStr = ML.GetText("INF_ManyPhotos", "{0} Photos");
        public static readonly string ManyColorPhotosStr = ML.GetText("INF_ManyColorPhotos", "<font color='#5896DB'>{0}</font> Photos");

        /// <summary>
        /// Contains an anchor tag around the support word and no slot.
        /// </summary>
        public static readonly string AfterBuyTip = ML.GetText("INF_AfterBuyTip", "If you didn't receive the email, please wait an hour or so to check your mailbox (including Spam box) after purchasing or please visit this link <a>Support</a> to retrieve the registration code.");
        public static readonly string OtherPhotoTypeStr = ML.GetText("INF_OtherPhotoType", "Other");
        /// <summary>
        /// The initializer is split over two lines but defines one field with one slot. Its noun is
        /// lower case, unlike ManyPhotosStr.
        /// </summary>
        public static readonly string AddPhotoCountStr =
            ML.GetText("INF_AddPhotoCount", "{0} photos");
        public static readonly string AddSinglePhotoCountStr =
            ML.GetText("INF_AddSinglePhotoCount", "{0} photo");
        /// <summary>
        /// Caption and tooltip pairs for marking an app to be skipped in cleanup and for undoing
        /// that mark. The Cancel fields hold the undo wording.
        /// </summary>
        public static readonly string AppCancelIgnoreStr = ML.GetText("INF_AppCancelIgnore", "Regain");
        public static readonly string AppIgnoreStr = ML.GetText("INF_AppIgnore", "Ignore");
        /// <summary>
        /// Initial status texts with no slots.
        /// </summary>
        public static readonly string CleaningStatusStr = ML.GetText("INF_CleaningStatus", "Initializing...");
        public static readonly string CleaningAppStatusStr = ML.GetText("INF_CleaningAppStatus", "Reading the application list...");
        /// <summary>
        /// These two end in a colon with no trailing space, unlike RubbishScaningTitle and
        /// RubbishCleaningTitle further up. Any spacing before an appended value has to come from
        /// the caller.
        /// </summary>
        public static readonly string RubbishScaningStr = ML.GetText("INF_ScaningStatus", "Scaning:");
        public static readonly string CleaningStr = ML.GetText("INF_Cleaning", "Cleaning:");
        public static readonly string AppIgnoreTipStr = ML.GetText("INF_AppIgnoreTooltip", "Skip this during cleanup");
        public static readonly string AppCancelIgnoreTipStr = ML.GetText("INF_AppCancelIgnoreTootip", "Do not skip this during cleanup");

        /// <summary>
        /// Category title and content pairs for cleanup results. Each Content field describes the
        /// Title field with the same stem.
        /// </summary>
        public static readonly string LogFileTitle = ML.GetText("INF_LogFileTitle", "Log Files");
        public static readonly string LogFileContent = ML.GetText("INF_LogFileContent", "清理应用的log日志等文件");
        public static readonly string PhotoVideoCacheTitle = ML.GetText("INF_PhotoVideoCacheTitle", "Photo/Video Cache");
        public static readonly string PhotoVideoCacheContent = ML.GetText("INF_PhotoVideoCacheContent", "清理应用的Photos/Videos Caches文件");
        public static readonly string iTunesRadioTitle = ML.GetText("INF_iTunesRadioTitle", "iTunes Radio Caches");
        public static readonly string iTunesRadioContent = ML.GetText("INF_iTunesRadioContent", "清理iTunes电台为最近播放的专辑和电台生成的文本和图片缓存文件");
        public static readonly string iTunesSyncPhotoTitle = ML.GetText("INF_iTunesSyncPhotoTitle", "iTunes Syncing Caches(图片)");
        public static readonly string iTunesSyncMediaTitle = ML.GetText("INF_iTunesSyncMediaTitle", "iTunes Syncing Caches(媒体)");
        public static readonly string iTunesSyncContent = ML.GetText("INF_iTunesSyncContent", "清理iTunes同步时产生的垃圾");
        public static readonly string DownloadTempTitle = ML.GetText("INF_DownloadTempTitle", "Download Temp Files");
        public static readonly string DownloadTempContent = ML.GetText("INF_DownloadTempContent", "清理临时下载目录中损坏和中断和下载文件");
        public static readonly string AppRubbishTitle = ML.GetText("INF_AppRubbishTitle", "App Generated Junk Files");
        public static readonly string AppRubbishContent = ML.GetText("INF_AppRubbishContent", "清理App缓存,Cookies,临时文件");
        /// <summary>
        /// Generic per-kind titles with no slots.
        /// </summary>
        public static readonly string AppCacheTitle = ML.GetText("INF_AppCache", "App Cache");
        public static readonly string AppCookieTitle = ML.GetText("INF_AppCookie", "App Cookie");
        public static readonly string AppTempFileTitle = ML.GetText("INF_AppTempFile", "App Temp Files");
        /// <summary>
        /// Per-app forms of the three titles above, with the app name in slot 0. For example,
        /// "Camera" gives "Camera Cache" or "Camera Temp Files".
        /// </summary>
        public static readonly string OneAppCacheTitle = ML.GetText("INF_OneAppCache", "{0} Cache");
        public static readonly string OneAppCookieTitle = ML.GetText("INF_OneAppCookie", "{0} Cookie");
        public static readonly string OneAppTempFileTitle = ML.GetText("INF_OneAppTempFile", "{0} Temp Files");

        /// <summary>
        /// As in CompressTotalStorage, the literal puts MB after the coloured slot, so slot 0 takes
        /// a bare number.
        /// </summary>
        public static readonly string WipedTotalStorage = ML.GetText("INF_WipedStorage", "SafeEraser已经帮你清理了<font color='#5896DB'>{0}</font>MB垃圾。");
        /// <summary>
        /// A days pair with the count in a colour tag. The two literals are identical, but the keys
        /// differ.
        /// </summary>
        public static readonly string LastUseCleanDays = ML.GetText("INF_LastUseCleanDays", "你已经有<font color='#E33A4B'>{0}</font>天没有清理手机中的垃圾。");
        public static readonly string LastUseCleanDay = ML.GetText("INF_LastUseCleanDay", "你已经有<font color='#E33A4B'>{0}</font>天没有清理手机中的垃圾。");
        /// <summary>
        /// Scan result pair with the file count in coloured slot 0.
        /// </summary>
        public static readonly string ScanSingleRubbishStr = ML.GetText("INF_ScanSingleRubbish", "扫描完成，你可以清理<font color='#5896DB'>{0}</font>个垃圾文件.");
        public static readonly string ScanRubbishCount = ML.GetText("INF_ScanRubbishCount", "扫描完成，你可以清理<font color='#5896DB'>{0}</font>个垃圾文件.");
        /// <summary>
        /// One slot for a size string.
        /// </summary>
        public static readonly string CheckedCleanSize = ML.GetText("INF_CheckedCleanSize", "勾选大小：{0}");
        /// <summary>
        /// Scan failure texts. The FAQ form carries an anchor tag.
        /// </summary>
        public static readonly string ScanRubbishFailed = ML.GetText("INF_ScanRubbishFailed", "扫描失败");
        public static readonly string ScanRubbishFailedFAQ = ML.GetText("INF_ScanRubbishFailedFAQ", "扫描失败，<a>失败的原因可能是...</a>");
        public static readonly string RescanRubbish = ML.GetText("INF_RscanRubbish", "Rescan");
        public static readonly string WelcomeRubbishClean = ML.GetText("INF_WelcomeRubbishClean", "Welcome to <font color='#5896DB'>Express Cleanup</font>");
        /// <summary>
        /// One slot for a size. For example, "150 MB" gives "150 MB Removed.".
        /// </summary>
        public static readonly string CleanResultSize = ML.GetText("INF_CleanRubbishSize", "{0} Removed.");
        public static readonly string RemainSizeCanClean = ML.GetText("INF_RemainSizeCanClean", "还有{0}垃圾没有清理。");
        public static readonly string CleanFailedFAQ = ML.GetText("INF_CleanFailedFAQ", "清理失败，<a>为什么会失败？</a>");
        public static readonly string CleanSuccessContent = ML.GetText("INF_CleanSuccessTip", "清理完成，你的手机达到了巅峰状态。");
        /// <summary>
        /// CleanTotalSize has one slot. The trial days pair follows, with the number of days in
        /// slot 0.
        /// </summary>
        public static readonly string CleanTotalSize = ML.GetText("INF_CleanedSize", "{0} Cleaned");
        public static readonly string TryUseLeftDays = ML.GetText("INF_TryUseLeftDays", "试用版剩余天数：{0} days");
        public static readonly string TryUseLeftDay = ML.GetText("INF_TryUseLeftDay", "试用版剩余天数：{0} day");

        /// <summary>
        /// Files pair with the count in coloured slot 0.
        /// </summary>
        public static readonly string ScanRubbishFilesCount = ML.GetText("INF_ScanFilesCount", "<font color='#E33A4B'>{0}</font> Files");
        public static readonly string ScanRubbishFileCount = ML.GetText("INF_ScanFileCount", "<font color='#E33A4B'>{0}</font> File");
        public static readonly string InfoTrialVersion = ML.GetText("INF_TrailVersion", "Trial Version");
        /// <summary>
        /// Storage figures with one slot each. For example, "64 GB" gives "Total: 64 GB".
        /// </summary>
        public static readonly string UsedStorageStr = ML.GetText("INF_UsedStorage", "Used: {0}");
        public static readonly string TotalStorageStr = ML.GetText("INF_TotalStorage", "Total: {0}");
        public static readonly string DevFreeSpaceStr = ML.GetText("INF_DevFreeSpace", "Free: {0}");
        /// <summary>
        /// Captions for choosing the erase type and level, plus start and complete words.
        /// </summary>
        public static readonly string SelectWipeTypeStr = ML.GetText("INF_SelectWipeType", "Select type");
        public static readonly string SelectWipeDeepStr = ML.GetText("INF_SelectWipeDeep", "Select level");
        public static readonly string StartWipeStr = ML.GetText("INF_StartWipe", "Start");
        public static readonly string WipeCompleteStr = ML.GetText("INF_WipeComplete", "Complete");
        /// <summary>
        /// Three level names. WipeTimesStr and WipeTimeStr give the pass count in plural and
        /// singular: 3 gives "3 times" and 1 gives "1 time".
        /// </summary>
        public static readonly string HighLevelStr = ML.GetText("INF_HighLevel", "High");
        public static readonly string MediumLevelStr = ML.GetText("INF_MediumLevel", "Medium");
        public static readonly string LowLevelStr = ML.GetText("INF_LowLevel", "Low");
        public static readonly string WipeTimesStr = ML.GetText("INF_WipeTimes", "{0} times");
        public static readonly string WipeTimeStr = ML.GetText("INF_WipeTime", "{0} time");
        /// <summary>
        /// Long descriptions for the three levels, each initializer split over two lines. None has
        /// a slot.
        /// </summary>
        public static readonly string HighLevelDesStr = ML.GetText("INF_HighDescription",
            "This step is highly recommended if you have previously saved any private files (i.e. bank records, passwords or financial data) on your device. The security standard is based on the U.S. DoD 5220.22-M.");
        public static readonly string MediumLevelDesStr = ML.GetText("INF_MediumDescription",
            "SafeEraser will overwrite your device with junk files to ensure that the files are not recoverable. No one knows you had erased your device.");
        public static readonly string LowLevelDesStr = ML.GetText("INF_LowDescription", "SafeEraser will overwrite all of your data with zeros to ensure that the files are not recoverable.");
        /// <summary>
        /// PredictNeedTimeStr ends in a colon and a space so a time can follow it. The hour and
        /// minute pairs build that time; for example, HourStr with 1 and MinutesStr with 25 give "1
        /// hour" and "25 minutes", which the caller joins.
        /// </summary>
        public static readonly string PredictNeedTimeStr = ML.GetText("INF_PredictNeedTime", "Estimated time: ");
        public static readonly string HourStr = ML.GetText("INF_Hour", "{0} hour");
        public static readonly string HoursStr = ML.GetText("INF_Hours", "{0} hours");
        public static readonly string MinuteStr = ML.GetText("INF_Minute", "{0} minute");
        public static readonly string MinutesStr = ML.GetText("INF_Minutes", "{0} minutes");
        public static readonly string PredictRemainTimeStr = ML.GetText("INF_PredictRemainTime", "Estimated time");
        /// <summary>
        /// Dialog words and a stop confirmation with no slots.
        /// </summary>
        public static readonly string QuestionStr = ML.GetText("INF_Question", "Question");
        public static readonly string CancelWipeConfirmStr = ML.GetText("INF_CancelWipeConfirm", "Do you want to stop now?");
        /// <summary>
        /// A short and a long form of the same figure, each with one slot. SystemStorageStr follows
        /// the same one-slot layout.
        /// </summary>
        public static readonly string FreeSpaceStr = ML.GetText("INF_ShortFreeSpace", "Erased space: {0}");
        public static readonly string LongFreeSpaceStr = ML.GetText("INF_LongFreeSpace", "Amount of available space from erased data: {0}");
        public static readonly string SystemStorageStr = ML.GetText("INF_SysStorage", "Used Space(OS only): {0}");
        public static readonly string FullWipeTitleStr = ML.GetText("INF_FullWipeTitle", "Erase all data on device");

        /// <summary>
        /// Multi-line initializers. Each still produces a single string, and neither has a slot.
        /// </summary>
        public static readonly string FullWipeContentStr = ML.GetText("INF_FullWipeContent",
            "You don't have to re-install the OS for your device. SafeEraser will be able to erase all data permanently  and restore your device back to it's factory setting. There'll be no effect on your device's OS.");
        public static readonly string PartWipeTitleStr = ML.GetText("INF_PartWipeTitle", "Erase deleted files");

        public static readonly string PartWipeContentStr = ML.GetText("INF_PartWipeContent",
            "SafeEraser will only erase deleted pictures, videos, call logs and SMS. It will not affect existing files on your device.");

        /// <summary>
        /// Trial and general dialog texts with no slots.
        /// </summary>
        public static readonly string TrialIntroductionStr = ML.GetText("INF_TrailIntrodution", "The trial version can only be used to erase music & video.");
        public static readonly string BuyNowStr = ML.GetText("INF_BuyNow", "Buy Now");
        public static readonly string IMSorryStr = ML.GetText("INF_Sorry", "Notice");
        public static readonly string UserCancelWipeStr = ML.GetText("INF_UserAbort", "Operation stopped by user");
        public static readonly string InfomaitionStr = ML.GetText("INF_Information", "Information");
        /// <summary>
        /// One slot for a device name. For example, "phone" gives "Connecting your phone".
        /// </summary>
        public static readonly string ConnectingWhoPhoneStr = ML.GetText("INF_DeviceConnecting1", "Connecting your {0}");
        /// <summary>
        /// Screen-lock title and message with no slots.
        /// </summary>
        public static readonly string ScreenLockStr = ML.GetText("INF_SreenLocked", "Screen locked");
        public static readonly string ScreenLockConentStr = ML.GetText("INF_HasPasswordProtected", "You must enter your password to unlock your device before continuing with SafeEraser.");
        public static readonly string iOS7TrustStr = ML.GetText("INF_TrustTip", "信任授权");

        /// <summary>
        /// The literal holds two sentences joined by a semicolon within one string. Nothing here
        /// splits it.
        /// </summary>
        public static readonly string iOS7TrustContentStr = ML.GetText("INF_PairTrustAuthorization",
            "Please select 'Trust' on your device before continuing with SafeEraser;Connection to device failed. Reconnect your device and try again. ");

        /// <summary>
        /// Contains an anchor tag around the manual download phrase.
        /// </summary>
        public static readonly string UserDownloadiTunesStr = ML.GetText("INF_DownloadiTunes", "若长时间未完成驱动下载，You can also <a>download iTunes manually</a> from the Apple's official website.");
        /// <summary>
        /// Split initializers, each producing a single string with no slots.
        /// </summary>
        public static readonly string PreventSyncStr = ML.GetText("INF_PreventSync",
            "MobileGo will prevent iTunes from syncing automatically with your Apple device. Do you want to close iTunes and go on?");
        public static readonly string deviceReconnectFailStr = ML.GetText("INF_DeviceReconnectFailed",
            "Connection to device lost after the restart. Please reconnect your device and try again.");
        public static readonly string WarningStr = ML.GetText("INF_Warning", "Warning");
        /// <summary>
        /// One slot each, placed after a colon and two spaces. For example, "15.0" gives "OS
        /// Version:  15.0".
        /// </summary>
        public static readonly string DevModelStr = ML.GetText("INF_DevModel", "Model:  {0}");
        public static readonly string DevOsVersionStr = ML.GetText("INF_DevOsVersion", "OS Version:  {0}");
        /// <summary>
        /// Uses C# newline escapes, which are real line-feed characters in the string, unlike the
        /// XML references in RestartTimeoutTip. The literal also holds two anchor tags.
        /// </summary>
        public static readonly string ConnectFailPageStr = ML.GetText("INF_ConnectFailPageTip",
            "可能是以下几个问题引起：\n1. 重新插拔设备，或更换另一条USB数据线或USB端口;\n2. 确认您的iTunes能够正常使用，否则，请重新手动<a>安装iTunes</a>;\n3.3.  请确认您的设备、IOS版本、iTunes被SafeEraser支持; <a>软件兼容信息>></a>");
        /// <summary>
        /// Anchor tag around the word to type, which appears in upper case. DeleteStr further down
        /// holds the same word in lower case.
        /// </summary>
        public static readonly string BeforeWipeInputDeleteStr = ML.GetText("INF_InputDelete", "请输入 <a>DELETE</a> 确认擦除！");
        public static readonly string CloseFormWipingStr = ML.GetText("INF_CloseFormWiping", "The program is currently running. Are you sure you want to terminate the program?");
        public static readonly string DefaultDevNameStr = ML.GetText("INF_DefaultDevName", "Apple Device");
        public static readonly string OkStr = ML.GetText("INF_OK", "OK");
        public static readonly string TryAgainStr = ML.GetText("INF_TryAgain", "Try Again");
        /// <summary>
        /// Fields named with an INFO prefix pass either INF_ or INFO_ keys, so the field prefix
        /// does not decide which key is looked up.
        /// </summary>
        public static readonly string INFOBackiTunes = ML.GetText("INF_BackiTunes", "Analyzing data");
        public static readonly string INFOStop = ML.GetText("INFO_StopScan", "Stop");
        /// <summary>
        /// A record-count pair with the number in slot 0.
        /// </summary>
        public static readonly string INFOScanedRecords = ML.GetText("INFO_ScanedRecords", "{0} records detected.");
        public static readonly string INFOScanedRecord = ML.GetText("INFO_ScanedRecord", "{0} record detected.");
        public static readonly string INFOBack = ML.GetText("INFO_Back", "Back");
        /// <summary>
        /// A warning shown while a restore runs, with no slot.
        /// </summary>
        public static readonly string INFOCanNotCancel = ML.GetText("INFO_CanNotCancel", "Warning:Device is restoring,please don't stop this process!");
        /// <summary>
        /// Erase labels and titles with no slots.
        /// </summary>
        public static readonly string ErasingPrivacyData = ML.GetText("INF_ErasingPrivacyData", "Erasing Private data");
        public static readonly string ErasingSystemSetting = ML.GetText("INF_ErasingSystemSetting", "Erasing System Settings");
        public static readonly string DelPrivacyAndSystem = ML.GetText("INF_ErasePrivacyAndSystem", "Erase privacy data and system settings");
        public static readonly string DeleteStr = ML.GetText("INF_DELETE", "delete");
        /// <summary>
        /// Welcome and register captions. GotoBuyStr embeds a font-colour tag.
        /// </summary>
        public static readonly string IntroductionStr = ML.GetText("INF_WelcomeStr", "Welcome");
        public static readonly string RegisterStr = ML.GetText("INF_RegisterStr", "Register");
        public static readonly string GotoBuyStr = ML.GetText("INF_GoToBuyStr", "if you want to experience all functions, please <font color='#3c87db'>buy the full version.</font>.");
        /// <summary>
        /// Title and in-progress label pairs per erase target: DelAppTitle with DeletingAppStr,
        /// DelMediaTitle with DeletingMedia and DelPhotoTitle with DeletingPhoto.
        /// </summary>
        public static readonly string DeletingAppStr = ML.GetText("INF_ErasingApp", "Erasing Apps");
        public static readonly string DelAppTitle = ML.GetText("INF_EraseApp", "Erase Apps");
        public static readonly string SomeDelAppTitleStr = ML.GetText("INF_SomeDelAppTitle", "Erase Deleted Apps from Device");
        public static readonly string DelMediaTitle = ML.GetText("INF_EraseMediaTitle", "Erase Music and Movies from iTunes");
        public static readonly string DeletingMedia = ML.GetText("INF_ErasingMedia", "Erasing Music and Movies from iTunes");
        public static readonly string DelPhotoTitle = ML.GetText("INF_ErasePhotoTitle", "Erase Photos");
        public static readonly string DeletingPhoto = ML.GetText("INF_ErasingPhoto", "Erasing Photos");
        /// <summary>
        /// Filling and erase titles. The Some prefixed fields are separate entries from the plain
        /// titles, with their own keys.
        /// </summary>
        public static readonly string FillingDataTitle = ML.GetText("INF_FillingDataTitle", "Erase all the free space");
        public static readonly string SomeFillingDataTitle = ML.GetText("INF_SomeFillingDataTitle", "数据填充");
        public static readonly string SomeDelPrivateDataTitle = ML.GetText("INF_SomeDelPrivacyDataTitle", "Erase Private Data from Device");
        public static readonly string SomeDelPhotoTitle = ML.GetText("INF_SomeDelPhotoTitle", "Erase Deleted Photos from Device");
        public static readonly string DeliTunesBackupTitle = ML.GetText("INF_DeliTunesBackupTitle", "Erase Deleted iTunes Bakcup from Device");
        /// <summary>
        /// Scan titles with no slots.
        /// </summary>
        public static readonly string ScanAppTitle = ML.GetText("INF_ScanAppTitle", "扫描设备中已删除的App和app数据");
        public static readonly string ScanPrivacyTitle = ML.GetText("INF_ScanPrivacyTitle", "扫描隐私数据");
        public static readonly string ScanPhotoTitle = ML.GetText("INF_ScanPhotoTitle", "扫描已删除的图片");
        /// <summary>
        /// Same literal as DeviceConnectedStr under the key INF_ConnectedStr, so the two are looked
        /// up separately.
        /// </summary>
        public static readonly string ConnectedStr = ML.GetText("INF_ConnectedStr", "Connected");
        public static readonly string InstallAppStr = ML.GetText("INF_InstallApp", "Install");
        /// <summary>
        /// The literal quotes the feature name with single quotes and has no slots.
        /// </summary>
        public static readonly string CloseFindMyDevStr = ML.GetText("INF_CloseFindMyDevTip", "Please disable the 'Find my iPhone' function to ensure data is erased successfully.");
        /// <summary>
        /// Number of devices in coloured slot 0.
        /// </summary>
        public static readonly string MultiDeviceTipStr = ML.GetText("INF_MultiDevicesTip", "<font color='#5896DB'>{0}</font>个设备已经被连接！");
        /// <summary>
        /// Stop and timeout texts with no slots.
        /// </summary>
        public static readonly string ForcedStop = ML.GetText("INF_ForcedStop", "Forced Stop");
        public static readonly string UserAbortQeustionStr = ML.GetText("INF_UserAbortQeustion", "Are you sure you want to stop?");
        public static readonly string FullWipeRestartingTimeoutStr = ML.GetText("INF_WipeRestartingTimeout", "Connection timeout");
        /// <summary>
        /// Category names. Several share literals with the column texts further down but use
        /// different keys; for example, CallHistoryStr and CallLogColumn hold the same literal.
        /// </summary>
        public static readonly string CallHistoryStr = ML.GetText("INF_CallHistoryStr", "Call History, FaceTime");
        public static readonly string CalendarReminderStr = ML.GetText("INF_CalendarStr", "Calendar, Reminder");
        public static readonly string CalendarListStr = ML.GetText("INF_CalendarListStr", "Calendar");
        public static readonly string ReminderListStr = ML.GetText("INF_ReminderListStr", "Reminder");
        public static readonly string ContactStr = ML.GetText("INF_ContactStr", "Contact");
        public static readonly string DeletedDataStr = ML.GetText("INF_DeletedDataStr", "Deleted Data");
        public static readonly string NoteStr = ML.GetText("INF_NoteStr", "Note");
        public static readonly string PhotoStr = ML.GetText("INF_PhotoStr", "Photos");
        public static readonly string BrowserHistoryStr = ML.GetText("INF_BrowserHistoryStr", "SafariHistrory");
        public static readonly string MessageStr = ML.GetText("INF_SmsStr", "Message, iMessage");
        public static readonly string SafariCacheStr = ML.GetText("INF_SafariCacheStr", "Safari Cache");
        public static readonly string CookieStr = ML.GetText("INF_CookiesStr", "Cookies");
        public static readonly string SmsAttachmentStr = ML.GetText("INF_SmsAttachStr", "Message AttachMent");
        public static readonly string KeyBoardCacheStr = ML.GetText("INF_KeyBoardCacheStr", "KeyBoard Cache");
        public static readonly string VoiceMemosStr = ML.GetText("INF_VoiceMemosStr", "VoiceMemos");
        /// <summary>
        /// Overall category names for deleted and private data, with no slots.
        /// </summary>
        public static readonly string AllDeletedDataStr = ML.GetText("INF_AllDeletedData", "所有已删除的数据");
        public static readonly string AllPrivacyDataStr = ML.GetText("INF_AllPrivacyData", "Privacy Data");
        /// <summary>
        /// Status text with no slot.
        /// </summary>
        public static readonly string ScaningStr = ML.GetText("INF_ScaningStr", "Scaning...");

        /// <summary>
        /// One slot for a record count.
        /// </summary>
        public static readonly string ShowScanCountStr = ML.GetText("INF_ShowScanCount", "{0} Records Detected");
        /// <summary>
        /// Three call-direction labels. The third field is named CallHistroyType3, so search for it
        /// by that exact spelling.
        /// </summary>
        public static readonly string CallHistoryType1 = ML.GetText("INF_OutGoing", "OutGoing");
        public static readonly string CallHistoryType2 = ML.GetText("INF_AnswerCall", "InGoing");
        public static readonly string CallHistroyType3 = ML.GetText("INF_UnknownCall", "Unknown");
        /// <summary>
        /// Column headers for call records. Texts such as Name and Date repeat across data kinds,
        /// but each kind has its own keys, so its columns can be worded on their own.
        /// </summary>
        public static readonly string CallHistoryNameStr = ML.GetText("INF_CallHistoryName", "Name");
        public static readonly string CallHistoryPhoneStr = ML.GetText("INF_CallHistoryPhone", "Phone");
        public static readonly string CallHistoryDateStr = ML.GetText("INF_CallHistoryDate", "Date");
        public static readonly string CallHistoryDurationStr = ML.GetText("INF_CallHistoryDuration", "Duration");
        public static readonly string CallHistoryTypeStr = ML.GetText("INF_CallHistoryType", "Type");

        /// <summary>
        /// Contact column headers with no slots.
        /// </summary>
        public static readonly string ContactNameStr = ML.GetText("INF_ContactName", "Name");
        public static readonly string ContactPhonesStr = ML.GetText("INF_ContactPhones", "Phones");
        public static readonly string ContactEmailsStr = ML.GetText("INF_ContactEmails", "Emails");
        public static readonly string ContactCompanyStr = ML.GetText("INF_ContactCompany", "Company");

        /// <summary>
        /// Calendar and reminder column headers with no slots.
        /// </summary>
        public static readonly string CalendarReminderTitle = ML.GetText("INF_CalendarReminderTitle", "Title");
        public static readonly string CalendarReminderDate = ML.GetText("INF_CalendarReminderDate", "Date");
        public static readonly string CalendarReminderList = ML.GetText("INF_CalendarReminderList", "List");
        public static readonly string CalendarRNoteColumn = ML.GetText("INF_CalendarReminderNoteColumn", "Note");
        public static readonly string CalendarReminderLocation = ML.GetText("INF_CalendarReminderLocation", "Location");

        /// <summary>
        /// Column headers for voice memos, under the field names as written.
        /// </summary>
        public static readonly string ViceMemoName = ML.GetText("INF_VoiceMemoName", "Name");
        public static readonly string ViceMemoDate = ML.GetText("INF_VoiceMemoDate", "Date");
        public static readonly string ViceMemoDuration = ML.GetText("INF_VoiceMemoDuration", "Duration");

        /// <summary>
        /// Bookmark column headers.
        /// </summary>
        public static readonly string SafariBookmarkName = ML.GetText("INF_SafariBookMarkName", "Name");
        public static readonly string SafariBookmarkUrl = ML.GetText("INF_SafariBookMarkUrl", "Url");
        public static readonly string SafariBookmarkType = ML.GetText("INF_SafariBookMarkType", "Type");

        /// <summary>
        /// Keyboard record column headers.
        /// </summary>
        public static readonly string KeyboardRecordInput = ML.GetText("INF_KeyboardRecordInput", "Input");
        public static readonly string KeyboardRecordWords = ML.GetText("INF_KeyboardRecordWords", "Words");
        public static readonly string KeyboardRecordTimes = ML.GetText("INF_KeyboardRecordTimes", "Times");

        /// <summary>
        /// History, photo and note column headers.
        /// </summary>
        public static readonly string SafariHistoryName = ML.GetText("INF_SafariHistoryPageName", "Page Name");
        public static readonly string SafariHistoryUrl = ML.GetText("INF_SafariHistoryPageUrl", "Url");
        public static readonly string SafariHistoryDate = ML.GetText("INF_SafariHistoryPageDate", "Date");
        public static readonly string PhotoName = ML.GetText("INF_PhotoName", "Name");
        public static readonly string PhotoDate = ML.GetText("INF_PhotoDate", "Date");
        public static readonly string NoteDate = ML.GetText("INF_NoteDate", "Date");
        public static readonly string NoteContent = ML.GetText("INF_NoteContent", "Content");

        /// <summary>
        /// Cache and cookie column headers.
        /// </summary>
        public static readonly string SafariCacheName = ML.GetText("INF_SafariCacheName", "Name");
        public static readonly string SafariCacheSize = ML.GetText("INF_SafariCacheSize", "Size");
        public static readonly string SafariCacheDate = ML.GetText("INF_SafariCacheDate", "Date");
        public static readonly string SafariCookieName = ML.GetText("INF_SafariCookieName", "Name");
        public static readonly string SafariCookieURL = ML.GetText("INF_SafariCookieURL", "URL");

        /// <summary>
        /// Explanation lines, one per data kind, with no slots.
        /// </summary>
        public static readonly string ExitPhotoExplain = ML.GetText("INF_ExitPhotoExplain", "所有拍摄的图片和视频");
        public static readonly string SmsAttachExplain = ML.GetText("INF_SmsAttachExplain", "所有接收和发送的短信附件和iMessage非文字内容");
        public static readonly string CallHistoryExplain = ML.GetText("INF_CallHistoryExplain", "各种私密的隐私的电话记录");
        public static readonly string KeyBoardCacheExplain = ML.GetText("INF_KeyBoardCacheExplain", "各种你在设备上输入的键盘缓存信息");
        public static readonly string SafariHistoryExplain = ML.GetText("INF_SafariHistoryExplain", "设备记录的所有你浏览过的网页");
        public static readonly string NoteExplain = ML.GetText("INF_NoteExplain", "备忘录的信息");
        public static readonly string SafariCacheExplain = ML.GetText("INF_SafariCacheExplain", "用设备浏览在线视频、音乐等缓存文件");
        public static readonly string SafariCookieExplain = ML.GetText("INF_SafariCookieExplain", "用设备浏览网页的Cookie");

        /// <summary>
        /// Heading and note pairs, matched by key stem; for example, INF_ContactColumn goes with
        /// INF_ContactNote. All are plain texts with no slots.
        /// </summary>
        public static readonly string ContactColumn = ML.GetText("INF_ContactColumn", "Contact");
        public static readonly string ContactNoteColumn = ML.GetText("INF_ContactNote", "扫描到的已经被删除的联系人数目");
        public static readonly string CallLogColumn = ML.GetText("INF_CallLogColumn", "Call History, FaceTime");
        public static readonly string CallLogNoteColumn = ML.GetText("INF_CallLogNote", "扫描到的已删除通话记录数目");
        public static readonly string MessageColumn = ML.GetText("INF_MessageColumn", "Message, iMessage");
        public static readonly string MessageNoteColumn = ML.GetText("INF_MessageNote", "扫描到的已删除短信数目");
        public static readonly string CalendarRColumn = ML.GetText("INF_CalendarReminderColumn", "Calendar, Reminder");
        public static readonly string CalendarReminderNote = ML.GetText("INF_CalendarReminderNote", "已删除的日历和备忘录数目");
        public static readonly string VoiceMemoColumn = ML.GetText("INF_VoiceMemoColumn", "VoiceMemo");
        public static readonly string VoiceMemoNoteColumn = ML.GetText("INF_VoiceMemoNote", "已删除语音备忘录数目");
        public static readonly string SafariBookMarkColumn = ML.GetText("INF_SafariBookMarkColumn", "Safari BookMark");
        public static readonly string SafariBookMarkNote = ML.GetText("INF_SafariBookMarkNote", "扫描到的已删除BookMark的数目");
        public static readonly string PhotoColumn = ML.GetText("INF_PhotoColumn", "Photo");
        public static readonly string PhotoNoteColumn = ML.GetText("INF_PhotoNote", "扫描到的已删除图片数目");
        public static readonly string NoteColumn = ML.GetText("INF_NoteColumn", "Note");
        public static readonly string NoteNoteColumn = ML.GetText("INF_NoteNote", "扫描到的已删除备忘录数目");
        public static readonly string DeletediTunesBackupFile = ML.GetText("INF_DeletediTunesFileColumn", "已删除的iTunes备份文件");
        public static readonly string DeletedsiTunesFileNote = ML.GetText("INF_DeletediTunesFileNote", "可能存在的已删除的iTunes备份文件");
        /// <summary>
        /// Further column headings without notes. SmsColumn and MessageColumn share a literal but
        /// not a key.
        /// </summary>
        public static readonly string AllDeleteDataColumn = ML.GetText("INF_AllDeleteDataColumn", "Deleted Data");
        public static readonly string SmsColumn = ML.GetText("INF_SmsColumn", "Message, iMessage");
        public static readonly string KeyBoardColumn = ML.GetText("INF_KeyBoardColumn", "KeyBoard Record");
        public static readonly string SafariCacheColumn = ML.GetText("INF_SafariCacheColumn", "Safari Cache");
        public static readonly string SafariCookieColumn = ML.GetText("INF_SafariCookieColumn", "Safari Cookie");
        public static readonly string SafariHistoryColumn = ML.GetText("INF_SafariHistoryColumn", "SafariHistroy");
        public static readonly string SmsAttachColumn = ML.GetText("INF_SmsAttachColumn", "Sms Attachments");
        /// <summary>
        /// Upper-case titles for the two erase modes.
        /// </summary>
        public static readonly string PartWipeUpperTitle = ML.GetText("INF_PartWipeUpperTitle", "ERASE DELETED FILES");
        public static readonly string PrivacyWipeUpperTitle = ML.GetText("INF_PrivacyWipeUpperTitle", "ERASE PRIVACY DATA");
        /// <summary>
        /// Slot 0 sits inside the anchor tag, so the level name itself becomes the link text. For
        /// example, "High" gives "Security Level：" followed by High as the link, and the colon in
        /// the literal is a full-width character.
        /// </summary>
        public static readonly string SecurityLevelWithLinkStr = ML.GetText("INF_SecurityLevelWithLink", "Security Level：<a>{0}</a>");

        /// <summary>
        /// Titles for checked items and restart or fill stages, with no slots.
        /// </summary>
        public static readonly string AllDeletingDeletedItems = ML.GetText("INF_CheckedDeletedItems", "所擦除的已删除数据");
        public static readonly string AllDeletingPrivacyItems = ML.GetText("INF_CheckedPrivacyItems", "所擦除的隐私数据");
        public static readonly string DeviceRestartingStr = ML.GetText("INF_DevRestarting", "设备正在重启...");
        public static readonly string ForceStopWipeStr = ML.GetText("INF_ForceStopWipe", "强制终止");
        public static readonly string RestorePhotoLibStr = ML.GetText("INF_RestorePhotoLib", "正在校验数据...");
        public static readonly string DeviceFillingData = ML.GetText("INF_DeviceFillingData", "正在进行防恢复擦除...");

        /// <summary>
        /// The whole literal is one anchor tag.
        /// </summary>
        public static readonly string REcommendDrFone = ML.GetText("INF_RecommendDrFone", "<a>可使用Dr.Fone恢复已删除的数据</a>");
        /// <summary>
        /// Scan outcome titles. ScanFailedFAQStr carries an anchor tag.
        /// </summary>
        public static readonly string UserStopScan = ML.GetText("INF_UserStopScan", "用户已经终止扫描");
        public static readonly string PartScanFailed = ML.GetText("INF_PartScanFailed", "部分扫描失败");
        public static readonly string ScanAllFailed = ML.GetText("INF_ScanAllFailed", "扫描全部失败");
        public static readonly string ScanFailedFAQStr = ML.GetText("INF_PartScanFailedFAQ", "<a>为什么会扫描失败？</a>");

        /// <summary>
        /// Erase status and outcome titles with no slots.
        /// </summary>
        public static readonly string DevWipingData = ML.GetText("INF_DevWipingDataTitle", "正在擦除数据...");
        public static readonly string WipeSuccessTitle = ML.GetText("INF_WipeSuccessTitle", "擦除成功");
        public static readonly string WipeFailedTitle = ML.GetText("INF_WipeFaledTitle", "擦除失败");
        public static readonly string UserStopWipeTitle = ML.GetText("INF_UserStopWipeTitle", "用户擦除终止");

        /// <summary>
        /// Connection prompts and a list title.
        /// </summary>
        public static readonly string ReadyDevConnecting = ML.GetText("INF_ReadyConnecting", "连接设备...");
        public static readonly string DevConnectTip = ML.GetText("INF_DevConnectTip", "请连接设备");
        public static readonly string SmsShowListTitle = ML.GetText("INF_SmsShowListTitle", "Messages");

        /// <summary>
        /// Trial tips. DeletedFileTrialTipContent and PrivateDataTrialTipContent share a literal
        /// under different keys.
        /// </summary>
        public static readonly string WipeFullTrialTipContent = ML.GetText("INF_WipeFullTrialTipContent", "试用版仅可擦除iTunes中的图片和视频，若想擦除所有数据，请购买正式版");
        public static readonly string DeletedFileTrialTipContent = ML.GetText("INF_DeletedFileTrialTipContent", "若需要擦除，请购买正式版。");
        public static readonly string PrivateDataTrialTipContent = ML.GetText("INF_PrivateDataTrialTipContent", "若需要擦除，请购买正式版。");
        /// <summary>
        /// Notice and title texts with no slots.
        /// </summary>
        public static readonly string StopWhenNotAllowStopTip = ML.GetText("INF_StopRestoreTip", "中止会对设备造成伤害，请在重启后再试。");
        public static readonly string SafariBookMarkTitle = ML.GetText("INF_DeletedSafariBookmarkTitle", "Safari Bookmark");
        /// <summary>
        /// The literal wraps the option name in curly quotation marks and has no slots.
        /// </summary>
        public static readonly string WipeFulliTunesTip = ML.GetText("INF_WipeFulliTunesTip", "请打开iTunes 并选择 “set up as new iOS device”。");
        public static readonly string WipeFulliTunesFailTip = ML.GetText("INF_WipeFulliTunesFailTip", "擦除未生效，请打开iTunes 并选择 “set up as new iOS device”。");

        /// <summary>
        /// Each of the 56 entries is an upper-case extension with a leading dot. A lookup with
        /// List.Contains uses default case-sensitive string equality, so a Path.GetExtension result
        /// such as ".mp4" matches only after upper-casing to ".MP4", and a name without the dot
        /// never matches. The field is public, static and not readonly, so any code can replace the
        /// list or change its contents, and every reader sees that change.
        /// </summary>
        public static List<string> MovieFormats = new List<string>()
        {
            ".3G2",
            ".3GP",
            ".AIF",
            ".ANM",
            ".ASF",
            ".ASX",
            ".AVI",
            ".AVS",
            ".CLK",
            ".CPI",
            ".DIVX",
            ".DMSM",
            ".DREAM",
            ".DVDMEDIA",
            ".DVM",
            ".DVRMS",
            ".DXR",
            ".F4V",
            ".FBR",
            ".FLA",
            ".FLV",
            ".HDMOV",
            ".M2P",
            ".M2TS",
            ".M4P",
            ".M4V",
            ".MKV",
            ".MOD",
            ".MOI",
            ".MOV",
            ".MP4",
            ".MPE",
            ".MPEG",
            ".MPG",
            ".MXF",
            ".OGM",
            ".PSH",
            ".QT",
            ".QTM",
            ".RCPROJECT",
            ".RM",
            ".RMVB",
            ".SCM",
            ".SMIL",
            ".SMJPEG",
            ".SRT",
            ".STX",
            ".SWF",
            ".TIX",
            ".TS",
            ".VOB",
            ".VRO",
            ".WMV",
            ".WTV",
            ".XVID",
            ".YUV"
        };

        /// <summary>
        /// Same upper-case, dotted layout as MovieFormats. Besides photo and raw camera types, it
        /// lists drawing, design and 3D model extensions, and ends with .HEIC and .HEIF. A match
        /// therefore only means the extension is in this list, not that the file can be decoded as
        /// a picture.
        /// </summary>
        public static List<string> ImageFormats = new List<string>()
        {
            ".3DM",
            ".3DMF",
            ".3DS",
            ".ABM",
            ".AFX",
            ".AI",
            ".ANI",
            ".ANI",
            ".ART",
            ".ARW",
            ".BLD",
            ".BLEND",
            ".BMP",
            ".BOO",
            ".BR5",
            ".CDR",
            ".CDR",
            ".CDT",
            ".CGM",
            ".CIFF",
            ".CLP",
            ".CMX",
            ".CONT",
            ".CPT",
            ".CR2",
            ".CRW",
            ".CUR",
            ".CVX",
            ".DCM",
            ".DCR",
            ".DCR",
            ".DIB",
            ".DNG",
            ".DRW",
            ".DS4",
            ".DSC",
            ".DT2",
            ".DWF",
            ".DWG",
            ".EMF",
            ".EMZ",
            ".ERF",
            ".FH8",
            ".FLC",
            ".FOV",
            ".FPF",
            ".FPX",
            ".FUJI",
            ".FXG",
            ".GIF",
            ".HDP",
            ".HPI",
            ".ICNS",
            ".ICO",
            ".IDML",
            ".IFF",
            ".IMG",
            ".INDD",
            ".INX",
            ".IPX",
            ".ISD",
            ".ITC2",
            ".IV",
            ".JP2",
            ".JPEG",
            ".JPG",
            ".JPG",
            ".JPX",
            ".K25",
            ".KDC",
            ".KDC",
            ".LBM",
            ".MA",
            ".MAX",
            ".MB",
            ".MDI",
            ".MDL",
            ".MDX",
            ".MINO",
            ".MNG",
            ".MOS",
            ".MRW",
            ".MSP",
            ".NCR",
            ".NEF",
            ".OBJ",
            ".ORF",
            ".PAL",
            ".PAT",
            ".PBM",
            ".PCS",
            ".PCT",
            ".PCX",
            ".PEF",
            ".PGM",
            ".PIC",
            ".PICT",
            ".PICTCLIPPING",
            ".PNG",
            ".PPM",
            ".PSD",
            ".PSP",
            ".PSPIMGE",
            ".PTX",
            ".PXN",
            ".QXD",
            ".RAF",
            ".RAS",
            ".RAW",
            ".RELS",
            ".RGB",
            ".RLE",
            ".RTD",
            ".SCT",
            ".SHP",
            ".SKF",
            ".SKP",
            ".SR2",
            ".SRF",
            ".STP",
            ".SVG",
            ".SVGZ",
            ".TEX",
            ".TGA",
            ".THM",
            ".TIF",
            ".TIF",
            ".TIFF",
            ".VWX",
            ".WB1",
            ".WBC",
            ".WBD",
            ".WBMP",
            ".WBZ",
            ".WEBP",
            ".WMF",
            ".WP",
            ".WP",
            ".WPG",
            ".X3F",
            ".XBM",
            ".XCF",
            ".XPM",
            ".XPS",
            ".HEIC",
            ".HEIF"
        };

        /// <summary>
        /// .3G2 and .AIF also appear in MovieFormats. An extension can therefore match more than
        /// one list, and any classification built on these lists depends on which list is checked
        /// first.
        /// </summary>
        public static List<string> MusicFormats = new List<string>()
        {
            ".MP3",
            ".AAC",
            ".AC3",
            ".APE",
            ".AIF",
            ".AIFF",
            ".AMR",
            ".AU",
            ".FLAC",
            ".M4A",
            ".MKA",
            ".MPA",
            ".MP2",
            ".OGG",
            ".WAV",
            ".WMA",
            ".3G2",
            ".M4R",
            ".CUE"
        };

        /// <summary>
        /// Archive extensions in the same layout. ".Z" and ".GZ" are separate entries, and an exact
        /// Contains check on ".GZ" does not match ".Z".
        /// </summary>
        public static List<string> CompressedFileFormats = new List<string>()
        {
            ".RAR",
            ".ZIP",
            ".TAR",
            ".ARJ",
            ".GZ",
            ".Z"
        };

        /// <summary>
        /// A shorter image list than ImageFormats, but not a strict subset of it: .EXIF is listed
        /// only here. The two lists can therefore disagree about that extension.
        /// </summary>
        public static List<string> SupportedImgFormats = new List<string>()
        {
            ".JPG",
            ".JPEG",
            ".PNG",
            ".TIFF",
            ".BMP",
            ".GIF",
            ".EXIF"
        };
    }
}
