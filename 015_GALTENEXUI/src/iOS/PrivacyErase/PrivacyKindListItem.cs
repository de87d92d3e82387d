/*
 * Shows one privacy data category as a row in a kind list, with an icon, a "title(count)" label
 * and a checkbox. After construction, OnLoad picks the title and icon skin for the category, and
 * LoadData then pulls that category's items from the wipe manager, filters them, stores them in
 * allDataList and builds a matching wizard page only when something was found. A click selects the
 * row, clears the selection on sibling rows and loads the page's data once. The check-related
 * properties merge the row checkbox with the page's own checked list, and the CheckedChanged,
 * CheckedInfoChanged, ItemClick and LoadItemCompleted events report changes to the owner.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GALTENEX.UI.Utils;
using ZALRELIN.Device;
using WUL.Ctrls;
using WUL.Localization;
using System.IO;

#endregion Using Directives

#region DrFone Directives
using GALTENEX.UI.iOS.PrivacyErase;
#endregion

namespace GALTENEX.UI.iOS.PrivacyErase {

  /// <summary>
  /// Hidden from the designer toolbox; each instance is bound to a single PrivateCategory chosen at
  /// construction.
  /// </summary>
  [ToolboxItem(false)]
  class PrivacyKindListItem : GUserControl, IBRKindListItem {

    /// <summary>
    /// Only stores its arguments; no device data is read until LoadData is called, so the row
    /// starts with a count of zero.
    /// </summary>
    public PrivacyKindListItem(IWipeManager manager, PrivateCategory category, bool defaultChecked = false) {
      InitializeComponent();
      this.manager = manager;
      this.category = category;
      this.defaultChecked = defaultChecked;
    }

    #region Proterties

    private PrivateCategory category;
    /// <summary>
    /// Number of items found by LoadData; zero leaves the row disabled, and the selection and check
    /// setters do nothing while it is zero.
    /// </summary>
    private int totalCount = 0;

    private Color hoverColor = Color.FromArgb(0xe5, 0xf5, 0xfc);

    private Color selectedColor = Color.FromArgb(0xcc, 0xec, 0xfb);

    private bool selected;

    /// <summary>
    /// Created by LoadData only when totalCount is above zero, so it stays null for empty
    /// categories and for CalendarReminderLocation, and the check-count properties then return 0 or
    /// null.
    /// </summary>
    private IBRWizardPage associatedPage = null;

    private string title;
    private string skinName;

    private bool defaultChecked;
    /// <summary>
    /// The filtered items LoadData counted, returned as the checked list when the whole row is
    /// checked and the page has no list of its own.
    /// </summary>
    private ICollection allDataList;

    /// <summary>
    /// Set after the first click that loads the page's data, even when that load threw, so the page
    /// is never loaded a second time.
    /// </summary>
    private bool isPageLoaded;

    /// <summary>
    /// Set as the first step of LoadData and exposed through IsLoaded.
    /// </summary>
    private bool isItemLoaded;

    private IWipeManager manager;
    #endregion Proterties

    #region Overrides
    /// <summary>
    /// Chooses the label text and icon skin base name for the category, and throws
    /// ArgumentException for any category not listed. LoadData later builds the "title(count)"
    /// label from the title set here.
    /// </summary>
    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      switch (category) {
        case PrivateCategory.Contact:
          title = MainConstant.ContactStr;
          skinName = "BRContactSmallIcon";
          break;
        case PrivateCategory.Message:
          title = MainConstant.MessageStr;
          skinName = "BRMessageSmallIcon";
          break;
        case PrivateCategory.Event:
          title = MainConstant.CalendarListStr;
          skinName = "BRCalendarSmallIcon";
          break;
        case PrivateCategory.CallLog:
          title = MainConstant.CallHistoryStr;
          skinName = "BRCallHistorySmallIcon";
          break;
        case PrivateCategory.Photo:
          title = MainConstant.PhotoStr;
          skinName = "BRPhotoSmallIcon";
          break;
        case PrivateCategory.Bookmark:
          title = MainConstant.SafariBookMarkColumn;
          skinName = "BRSafaribookmarkSmallIcon";
          break;
        case PrivateCategory.BrowserHistory:
          title = MainConstant.BrowserHistoryStr;
          skinName = "BRSafaribookmarkSmallIcon";
          break;
        case PrivateCategory.Reminder:
          title = MainConstant.ReminderListStr;
          skinName = "BRReminderSmallIcon";
          break;
        case PrivateCategory.SmsAttachment:
          title = MainConstant.SmsAttachmentStr;
          skinName = "BRMessageAttachSmallIcon";
          break;
        case PrivateCategory.Recording:
          title = MainConstant.VoiceMemosStr;
          skinName = "BRVoicememosSmallIcon";
          break;
        case PrivateCategory.Note:
          title = MainConstant.NoteStr;
          skinName = "BRNoteSmallIcon";
          break;
        case PrivateCategory.CalendarReminderLocation:
          title = ML.GetText("INF_CalendarReminderLocation", "Location");
          skinName = "BRLocationSmallIcon";
          break;
        case PrivateCategory.BrowserCache:
          title = MainConstant.SafariCacheColumn;
          skinName = "BRSafaribookmarkSmallIcon";
          break;
        case PrivateCategory.BrowserCookie:
          title = MainConstant.SafariCookieColumn;
          skinName = "BRSafaribookmarkSmallIcon";
          break;
        case PrivateCategory.WhatsApp:
          title = ML.GetText("DR_WhatsApp_Title", "WhatsApp");
          skinName = "BRWhatsAppSmallIcon";
          break;
        case PrivateCategory.WhatsAppMessageAttach:
          title = ML.GetText("DR_WhatsAppAttach_Title", "WhatsApp Attachment");
          skinName = "BRMessageAttachSmallIcon";
          break;
        case PrivateCategory.Viber:
          title = ML.GetText("DR_Viber_Title", "Viber");
          skinName = "BRViberSmallIcon";
          break;
        case PrivateCategory.Kik:
          title = ML.GetText("DR_Kik_Title", "Kik");
          skinName = "BRKikSmallIcon";
          break;
        case PrivateCategory.Line:
          title = ML.GetText("DR_Line_Title", "Line");
          skinName = "BRLineSmallIcon";
          break;
        default:
          throw new ArgumentException("unknown enum type");
      }
      lbKindTitle.Text = title;
      // Skin names carry a state suffix: "(0)" is the normal icon and "(1)" the selected one,
      // which the Selected setter swaps between.
      imgIcon.SkinName = skinName + "(0)";

      // OnLoad normally runs before LoadData has counted anything, so the row starts disabled
      // until LoadData enables it.
      if (totalCount == 0) {
        this.Enabled = false;
      }
    }

    /// <summary>
    /// Fills totalCount, allDataList and associatedPage for the category, updates the label, can
    /// apply the default check, and always raises LoadItemCompleted at the end. Categories without
    /// a case here, such as CalendarReminderLocation, leave the count as it was and create no page.
    /// </summary>
    public void LoadData() {
      isItemLoaded = true;
      // The contact list is read for every category because the contact, message, call log and
      // chat pages receive it as well.
      IContactList contactList = manager.ContactManager.Contacts;
      switch (category) {
        case PrivateCategory.Contact:
          totalCount = contactList.Count;
          List<IContact> contactLists = new List<IContact>();
          contactLists.AddRange(contactList);
          allDataList = contactLists;
          // The wizard page is built only for a non-empty category, so an empty row has no page to
          // show.
          if(totalCount > 0) {
              IContactPropertyLabelList labels = manager.ContactManager.Labels;
                associatedPage = new ContactWizardPage(this, contactList, labels);
          }
          break;
        case PrivateCategory.Message:
          ISmsThreadList list = manager.SmsManager.Threads;
          List<ISmsThread> messageList = new List<ISmsThread>();
          messageList.AddRange(CollectionHelper.ToArray<ISmsThread>(list));
          allDataList = messageList;
          // The count is the number of threads, not messages; CheckedCount adds up message items
          // instead once threads are checked on the page.
          totalCount = list.Count;
          if (totalCount > 0) {
            associatedPage = new SmsWizardPage(this, list, contactList, true);
          }
          break;
        case PrivateCategory.SmsAttachment:
          List<IAttachment> attachments = new List<IAttachment>();
          foreach (ISmsThread thread  in manager.SmsManager.Threads) {
            foreach (ISmsItem item  in thread.Items) {
              foreach (IAttachment attach  in item.Attachments) {
                // Only attachments that IsValidAttach accepts and whose Size is above zero are
                // counted.
                if (IsValidAttach(attach) && attach.Size > 0) {
                  attachments.Add(attach);
                }
              }
            }
          }
          totalCount = attachments.Count;
          allDataList = attachments;
          if (totalCount > 0) {
            associatedPage = new MsgAttachWizardPage(this, attachments);
          }
          break;
        case PrivateCategory.Event:
          ICalendarEventList list1 = manager.CalendarManager.Events;
          List<ICalendarEvent> sources1 = new List<ICalendarEvent>();
          foreach (ICalendarEvent msg in list1) {
            // Only events that IRecoveryDataItemHelper.IsRecovered accepts are kept, so the count
            // can be lower than the size of the source list.
            if (IRecoveryDataItemHelper.IsRecovered(msg)) {
              sources1.Add(msg);
            }
          }
          totalCount = sources1.Count;
          allDataList = sources1;
          if (totalCount > 0) {
            associatedPage = new CalendarWizardPage(this, sources1);
          }
          break;
        case PrivateCategory.Reminder:
          IReminderList list2 = manager.ReminderManager.Reminders;
          List<IReminder> sources2 = new List<IReminder>();
          foreach (IReminder msg in list2) {
            if (IRecoveryDataItemHelper.IsRecovered(msg)) {
              sources2.Add(msg);
            }
          }
          totalCount = sources2.Count;
          allDataList = sources2;
          if (totalCount > 0) {
            associatedPage = new ReminderWizardPage(this, sources2);
          }
          break;
        case PrivateCategory.CallLog:
          ICallItemList list3 = manager.CallManager.CallLog;
          totalCount = list3.Count;
          List<ICallItem> sources3 = new List<ICallItem>();
          foreach(var listItem in list3) {
              sources3.Add(listItem);
          }
          allDataList = sources3;
          if (totalCount > 0) {
            associatedPage = new CallHistoryWizardPage(this, list3, contactList);
          }
          break;
        case PrivateCategory.Photo:
          // This first value is replaced below by the count of photos actually gathered from the
          // folders.
          totalCount = manager.PhotoManager.PhotoCount;
          List<IPhoto> photes = new List<IPhoto>();
          foreach (IPhotoFolder folderTemp in manager.PhotoManager.Folders) {
            // Folders whose category is Undefine or Generic are skipped, so their photos are
            // neither counted nor offered on the page.
            if (folderTemp.Category != MediaFolderCategory.Undefine &&
              folderTemp.Category != MediaFolderCategory.Generic) {
              photes.AddRange(CollectionHelper.ToArray<IPhoto>(folderTemp.Items));
            }
          }
          allDataList = photes;
          totalCount = photes.Count;
          if (totalCount > 0) {
            associatedPage = new PhotoWizardPage(this, photes);
          }
          break;
        case PrivateCategory.Bookmark:
          IBookmarkList list4 = manager.BrowserMarkManager.Bookmarks;
          List<IBookmark> bookmarks = new List<IBookmark>();
          List<IBookmark> readingList = new List<IBookmark>();
          foreach (IBookmark mark in list4) {
            // Reading-list entries go to the page separately and are not counted. For example,
            // three bookmarks with a URL plus two reading-list entries give a count of 3, and a
            // bookmark without a URL is dropped.
            if (mark.Type == BookmarkType.ReadingList) {
              readingList.Add(mark);
            } else if (!string.IsNullOrEmpty(mark.Url)) {
              bookmarks.Add(mark);
            }
          }
          allDataList = bookmarks;
          totalCount = bookmarks.Count;
          if (totalCount > 0) {
            associatedPage = new BookmarkWizardPage(this, bookmarks, readingList);
          }
          break;
        case PrivateCategory.BrowserHistory:
          IBrowserHistoryList list6 = manager.BrowserHistoryManager.Histories;
          List<IBrowserHistory> histories = new List<IBrowserHistory>();
          foreach (IBrowserHistory history in list6) {
            // History entries with a null or empty URL are dropped before counting.
            if (!string.IsNullOrEmpty(history.Url)) {
              histories.Add(history);
            }
          }
          allDataList = histories;
          totalCount = histories.Count;
          if (totalCount > 0) {
            associatedPage = new BrowseHistoryWizardPage(this, histories);
          }
          break;
        case PrivateCategory.Recording:
          IRecordingList list7 = manager.RecordingManager.Recordings;
          List<IRecordingMedia> listSource7 = new List<IRecordingMedia>();
          foreach (IRecordingMedia recording in list7) {
            if (IRecoveryDataItemHelper.IsRecovered(recording)) {
              listSource7.Add(recording);
            }
          }
          totalCount = listSource7.Count;
          allDataList = listSource7;
          if (totalCount > 0) {
            associatedPage = new VoiceMemoWizardPage(this, listSource7);
          }
          break;
        case PrivateCategory.Note:
          List<INoteItem> listSourceNote = new List<INoteItem>();
          foreach (INoteFolder folderNote in manager.NotesManager.Folders) {
            foreach (INoteItem itemNote in folderNote.Items) {
              listSourceNote.Add(itemNote);
            }
          }
          totalCount = listSourceNote.Count;
          allDataList = listSourceNote;
          if (totalCount > 0) {
            associatedPage = new NoteWizardPage(this, listSourceNote);
          }
          break;
        case PrivateCategory.CalendarReminderLocation:
          break;
        case PrivateCategory.BrowserCache:
          var listBrowserCache = new List<IBrowserCache>();
          // The manager is cast to IPrivateData to reach the browser cache list; only entries with
          // a Size above zero are kept.
          foreach (IBrowserCache cache in (manager as IPrivateData).BrowserCacheManager.BrowserCacheList) {
            if (cache.Size > 0) {
              listBrowserCache.Add(cache);
            }
          }
          totalCount = listBrowserCache.Count;
          allDataList = listBrowserCache;
          if (totalCount > 0) {
            associatedPage = new BrowserCacheWizardPage(this, listBrowserCache);
          }
          break;
        case PrivateCategory.BrowserCookie:
          var listBrowserCookie = new List<IBrowserCookie>();
          foreach (IBrowserCookie cookie in (manager as IPrivateData).BrowserCookieManager.BrowserCookieList) {
            listBrowserCookie.Add(cookie);
          }
          totalCount = listBrowserCookie.Count;
          allDataList = listBrowserCookie;
          if (totalCount > 0) {
            associatedPage = new BrowserCookieWizardPage(this, listBrowserCookie);
          }
          break;
        case PrivateCategory.WhatsApp:
          IMsgThreadList listWhatsapp = DeviceConnectionHelper.GetWhatsappManager(manager).Threads;
          LoadWhatsAppData(listWhatsapp, contactList);
          break;
        case PrivateCategory.WhatsAppMessageAttach:
          var listWhatsappAttach = new List<IAttachment>();
          foreach (IWhatsappThread thread in DeviceConnectionHelper.GetWhatsappManager(manager).Threads) {
            // Threads with the SmsChat chat type and hidden threads are skipped, the same filter
            // that LoadWhatsAppData applies to chats.
            if (thread.ChatType == SmsChatType.SmsChat || thread.IsHidden) {
              continue;
            }
            foreach (IMsgItem item in thread.Items) {
              foreach (IAttachment attach in item.Attachments) {
                if (IsValidAttach(attach) && attach.Size > 0) {
                  listWhatsappAttach.Add(attach);
                }
              }
            }
          }
          totalCount = listWhatsappAttach.Count;
          allDataList = listWhatsappAttach;
          if (totalCount > 0) {
            associatedPage = new WhatsAppAttachWizardPage(this, listWhatsappAttach);
          }
          break;
        case PrivateCategory.Viber:
          IMsgThreadList listViber = DeviceConnectionHelper.GetViberManager(manager).Threads;
          LoadSocialAppData(listViber, contactList);
          break;
        case PrivateCategory.Kik:
          IMsgThreadList listKik = DeviceConnectionHelper.GetKikManager(manager).Threads;
          LoadSocialAppData(listKik, contactList);
          break;
        case PrivateCategory.Line:
          IMsgThreadList listLine = DeviceConnectionHelper.GetLineManager(manager).Threads;
          LoadSocialAppData(listLine, contactList);
          break;
      }
      // For example, a title "Notes" with 12 items shows as "Notes(12)".
      lbKindTitle.Text = string.Format("{0}({1})", title, totalCount);
      Trace.WriteLine($"<DR_BR> load item complted: {skinName}: {totalCount}");
      // Re-enables the row that OnLoad disabled once data has been found, or keeps it disabled
      // when nothing was found.
      this.Enabled = totalCount > 0;
      if (totalCount > 0 && defaultChecked) {
        // The handler is detached while the default check is applied, so CheckedChanged is not
        // raised; UpdateCheckInfo then raises CheckedInfoChanged on its own.
        checkBoxSelect.CheckedChanged -= checkBoxSelect_CheckedChanged;
        checkBoxSelect.Checked = true;
        checkBoxSelect.CheckedChanged += checkBoxSelect_CheckedChanged;
        UpdateCheckInfo();
      }

      // The delegate is copied to a local before the null test so that the test and the call both
      // use the same handler list.
      EventHandler handler = LoadItemCompleted;
      if (handler != null) {
        handler(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Keeps only WhatsApp threads that are not hidden and not of the SmsChat chat type, and passes
    /// true as the last argument of the social app page.
    /// </summary>
    private void LoadWhatsAppData(IMsgThreadList threadList, IContactList contactList) {
      List<IMsgThread> listWhatsappChat = new List<IMsgThread>();
      foreach (IWhatsappThread thread in threadList) {
        if (thread.IsHidden || thread.ChatType == SmsChatType.SmsChat) {
          continue;
        }
        listWhatsappChat.Add(thread);
      }
      allDataList = listWhatsappChat;
      totalCount = listWhatsappChat.Count;
      if (totalCount > 0) {
        associatedPage = new SocialAppWizardPage(this, listWhatsappChat, contactList, true);
      }
    }
    /// <summary>
    /// Takes every thread from the list without filtering, and passes false as the last argument of
    /// the social app page, unlike the WhatsApp path.
    /// </summary>
    private void LoadSocialAppData(IMsgThreadList threadList, IContactList contactList) {
      List<IMsgThread> listSocialAppChat = new List<IMsgThread>();
      listSocialAppChat.AddRange(CollectionHelper.ToArray<IMsgThread>(threadList));
      allDataList = listSocialAppChat;
      totalCount = listSocialAppChat.Count;
      if (totalCount > 0) {
        associatedPage = new SocialAppWizardPage(this, listSocialAppChat, contactList, false);
      }
    }

    /// <summary>
    /// Handles clicks on the row and on its title label. An empty row or a row that is already
    /// selected ignores the click; otherwise the row selects itself, clears Selected on every other
    /// PrivacyKindListItem under the same parent, loads the page data if needed and raises
    /// ItemClick.
    /// </summary>
    private void OnClick(object sender, EventArgs e) {
      if (totalCount == 0) {
        return;
      }
      if (selected) {
        return;
      }
      this.Selected = true;
      if (this.Parent != null) {
        foreach (IGControl control in this.Parent.GControls) {
          GControl itemKind = (GControl)control;
          if (itemKind is PrivacyKindListItem && itemKind != this) {
            (itemKind as PrivacyKindListItem).Selected = false;
          }
        }
      }
      // The page data is loaded lazily on the first click. A failure is only traced, and
      // isPageLoaded is still set, so later clicks show the page without trying the load again.
      if (associatedPage != null && !isPageLoaded) {
        try {
          associatedPage.LoadData();
        } catch (Exception ex) {
          Trace.WriteLine($"<BR_Kind> loaddata error:{category.ToString()}\n{ex.Message}");
          Trace.WriteLine(ex.StackTrace);
        }
        isPageLoaded = true;
      }
      if (ItemClick != null) {
        ItemClick(this, e);
      }
    }
    #endregion Overrides

    #region Control EventHandlers
    /// <summary>
    /// for support wizard select with enter
    /// </summary>
    public void DoClick() {
      // Calls the one-argument OnClick inherited from the base control, not the two-argument
      // handler below; the handler runs only through the Click event that InitializeComponent
      // wires up.
      OnClick(EventArgs.Empty);
    }
    /// <summary>
    /// select or not
    /// </summary>
    public bool Selected {
      get {
        return selected;
      }
      set {
        // Setting Selected on an empty row has no effect, so a row without data never shows as
        // selected.
        if (totalCount > 0) {
          selected = value;
          if (selected) {
            imgIcon.SkinName = skinName + "(1)";
            BackColor = selectedColor;
          } else {
            BackColor = Color.Transparent;
            imgIcon.SkinName = skinName + "(0)";
          }
        }
      }
    }

    public event EventHandler ItemClick;

    public event EventHandler CheckedChanged;

    public event EventHandler CheckedInfoChanged;

    public event EventHandler LoadItemCompleted;

    /// <summary>
    /// CheckedChanged is passed on only after the page has been loaded, but CheckedInfoChanged is
    /// raised either way so count displays stay current.
    /// </summary>
    private void checkBoxSelect_CheckedChanged(object sender, EventArgs e) {
      if (totalCount == 0) {
        return;
      }
      if (isPageLoaded) {
        var handler = CheckedChanged;
        if (handler != null) {
          handler(sender, e);
        }
      }
      UpdateCheckInfo();
    }

    private void UpdateCheckInfo() {
      var handler = CheckedInfoChanged;
      // Not raised for an empty row.
      if (handler != null && totalCount > 0) {
        handler(this, EventArgs.Empty);
      }
    }

    /// <summary>
    ///  current kind check state
    /// </summary>
    public bool Checked {
      get { return checkBoxSelect.Checked; }
    }
    /// <summary>
    /// current kind real check state
    /// </summary>
    public CheckState CheckState {
      get {
        return checkBoxSelect.CheckState;
      }
      // Changes the checkbox without raising CheckedChanged, then reports the change through
      // CheckedInfoChanged; ignored when the row has no data.
      set {
        if (totalCount > 0) {
          checkBoxSelect.CheckedChanged -= checkBoxSelect_CheckedChanged;
          checkBoxSelect.CheckState = value;
          checkBoxSelect.CheckedChanged += checkBoxSelect_CheckedChanged;
          UpdateCheckInfo();
        }
      }
    }

    public bool CheckBoxEnable {
      get { return checkBoxSelect.Enabled; }
      set { checkBoxSelect.Enabled = value; }
    }

    /// <summary>
    /// Without a page, the answer is 0. When the page has no checked list or an empty one, the row
    /// checkbox decides: all items if it is checked, else 0. Otherwise the page list is counted,
    /// except for messages, where the items of each checked thread are added up; for example,
    /// threads holding 5 and 3 messages give 8.
    /// </summary>
    public int CheckedCount {
      get {
        if (associatedPage == null) {
          return 0;
        }
        if (associatedPage.CheckedList == null || associatedPage.CheckedList.Count == 0) {
          if (Checked) {
            return totalCount;
          }
          return 0;
        } else {
          if (category == PrivateCategory.Message) {
            int count = 0;
            foreach (ISmsThread thread in associatedPage.CheckedList) {
              count += thread.Items.Count;
            }
            return count;
          }
          return associatedPage.CheckedList.Count;
        }
      }
    }

    /// <summary>
    /// Unlike CheckedCount, an empty page list is returned as it is; only a null page list falls
    /// back to allDataList, and only when the checkbox is fully Checked rather than Indeterminate.
    /// </summary>
    public ICollection CheckedList {
      get {
        if (associatedPage == null) {
          return null;
        }
        if (associatedPage.CheckedList == null) {
          if (checkBoxSelect.CheckState == CheckState.Checked) {
            return allDataList;
          } else {
            return null;
          }
        } else {
          return associatedPage.CheckedList;
        }
      }
    }

    public bool IsLoaded {
      get { return isItemLoaded; }
    }
    /// <summary>
    /// return true if page from item has been loaded
    /// </summary>
    public bool IsPageLoaded {
      get {
        return isPageLoaded;
      }
    }
    /// <summary>
    /// return current item kind
    /// </summary>
    public PrivateCategory Category {
      get { return category; }
    }

    public int TotalCount {
      get { return totalCount; }
    }
    /// <summary>
    /// filter count ,not sum of checkedlist count
    /// </summary>
    public int ShowingTotalCount {
      // Uses the page's own TotalCount once the page has a checked list, and falls back to the
      // row's count while it does not.
      get {
        if (associatedPage == null) {
          return 0;
        }
        if (associatedPage.CheckedList == null) {
          return totalCount;
        } else {
          return associatedPage.TotalCount;
        }
      }
    }
    /// <summary>
    /// return associated page
    /// </summary>
    public GWizardPage AssociatedPage {
      get {
        if (associatedPage != null) {
          return associatedPage.Page;
        }
        return null;
      }
    }

    /// <summary>
    /// for support contact
    /// </summary>
    public bool CheckedByChild {
      // Sets the checkbox without raising CheckedChanged, so a change pushed up from the page does
      // not come back to it as a row change; CheckedInfoChanged is still raised.
      set {
        if (totalCount > 0) {
          checkBoxSelect.CheckedChanged -= checkBoxSelect_CheckedChanged;
          checkBoxSelect.Checked = value;
          checkBoxSelect.CheckedChanged += checkBoxSelect_CheckedChanged;
          UpdateCheckInfo();
        }
      }
    }
    /// <summary>
    /// for support contact
    /// </summary>
    public bool CheckedByParent {
      // Unlike CheckedByChild, the handler stays attached, so this change runs
      // checkBoxSelect_CheckedChanged and can raise CheckedChanged once the page is loaded.
      set {
        if (totalCount > 0) {
          checkBoxSelect.Checked = value;
        }
      }
    }
    #endregion Control EventHandlers

    #region UI Event Handlers
    /// <summary>
    /// The hover colour is shown only while the row is not selected, so the selected colour is
    /// never overwritten.
    /// </summary>
    protected override void OnMouseEnter(EventArgs e) {
      base.OnMouseEnter(e);
      if (!Selected) {
        BackColor = hoverColor;
      }
    }

    protected override void OnMouseLeave(EventArgs e) {
      base.OnMouseLeave(e);
      if (!Selected) {
        BackColor = Color.Transparent;
      }
    }
    #endregion UI Event Handlers

    #region Other Methods
    /// <summary>
    /// Rejects only voicemail recordings that have a null or empty path; every other media type is
    /// accepted here, and the callers check the size themselves.
    /// </summary>
    public static bool IsValidAttach(IFileMedia attach) {
      if (attach.MediaType == MediaType.RecordingVoicemail) {
        if (attach.MediaType == MediaType.RecordingVoicemail && string.IsNullOrEmpty(attach.Path)) {
          return false;
        }
      }
      return true;
    }
    #endregion Other Methods

    #region Dispose
    /// <summary>
    /// The page is disposed through AssociatedPage first, and any exception there is swallowed so
    /// that the designer components and the base control are still disposed.
    /// </summary>
    protected override void Dispose(bool disposing) {
      try {
        if(this.AssociatedPage!=null)
          this.AssociatedPage.Dispose();
      } catch { };
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion Dispose

    #region Component Designer generated code

    /// <summary>
    /// Designer container that Dispose releases when disposing is true.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private GCheckBox checkBoxSelect;
    private GLabel lbKindTitle;
    private GImage imgIcon;
    private GPanel pnlTitle;

    /// <summary>
    /// Builds a 210×30 row with the icon at the left, the title panel in the middle and the
    /// checkbox at the right. Clicks on the row and on the title label both go to OnClick, while
    /// the checkbox only reports CheckedChanged.
    /// </summary>
    private void InitializeComponent() {
      this.checkBoxSelect = new GCheckBox();
      this.lbKindTitle = new GLabel();
      this.imgIcon = new GImage();
      this.pnlTitle = new GPanel();
      ((System.ComponentModel.ISupportInitialize)(this.imgIcon)).BeginInit();
      this.pnlTitle.SuspendLayout();
      this.SuspendLayout();
      //
      // checkBoxSelect
      //
      this.checkBoxSelect.ContentLayout = ContentAlignment.MiddleCenter;
      this.checkBoxSelect.Location = new Point(182, 7);
      this.checkBoxSelect.Name = "checkBoxSelect";
      this.checkBoxSelect.Size = new Size(16, 16);
      this.checkBoxSelect.Spacing = 0;
      this.checkBoxSelect.TabStop = true;
      this.checkBoxSelect.CheckedChanged += new EventHandler(this.checkBoxSelect_CheckedChanged);
      //
      // lbKindTitle
      //
      this.lbKindTitle.AutoEllipsis = true;
      this.lbKindTitle.BackColor = Color.Transparent;
      this.lbKindTitle.EllipsisPosition = EllipsisPosition.Middle;
      this.lbKindTitle.Font = new Font("Tahoma", 9.5F);
      this.lbKindTitle.ForeColor = Color.FromArgb(102, 102, 102);
      this.lbKindTitle.Location = new Point(0, 0);
      this.lbKindTitle.Name = "lbKindTitle";
      this.lbKindTitle.Size = new Size(140, 30);
      this.lbKindTitle.Text = "gLabel1";
      this.lbKindTitle.TextAlign = ContentAlignment.MiddleLeft;
      this.lbKindTitle.Click += new EventHandler(this.OnClick);
      //
      // imgIcon
      //
      this.imgIcon.Location = new Point(12, 5);
      this.imgIcon.Name = "imgIcon";
      this.imgIcon.Size = new Size(20, 20);
      //
      // pnlTitle
      //
      this.pnlTitle.ForeColor = Color.White;
      this.pnlTitle.GControls.Add(this.lbKindTitle);
      this.pnlTitle.Location = new Point(38, 0);
      this.pnlTitle.Name = "pnlTitle";
      this.pnlTitle.Size = new Size(140, 30);
      //
      // BRKindListItem
      //
      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.ForeColor = Color.White;
      this.GControls.Add(this.checkBoxSelect);
      this.GControls.Add(this.imgIcon);
      this.GControls.Add(this.pnlTitle);
      this.Margin = new Padding(0);
      this.Name = "BRKindListItem";
      this.Size = new Size(210, 30);
      this.Click += new EventHandler(this.OnClick);
      ((System.ComponentModel.ISupportInitialize)(this.imgIcon)).EndInit();
      this.pnlTitle.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion Component Designer generated code
  }
}
