using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using PhoneStandIn;
using ZALRELIN.Device.Backup;
using ZALRELIN.Device.Backup.Archive;
using ZALRELIN.Device.DataEraser.PrivateData;
using ZALRELIN.Device.IOS;

namespace ZALRELIN.Device.DataEraser
{
    /// <summary>
    /// Erases an iPhone's data. The private data is worked on in a copy of the phone's data in
    /// the backup folder: backed up (copied), loaded (the backup archive's managers over the copy),
    /// erased (the checked items deleted from the copy) and restored (the copy written back to
    /// the phone, which then restarts). Free space is filled with filler data, up to a small
    /// limit, and the filler removed again.
    /// </summary>
    public class WipeDevice : IWipeManager, IPrivateData, IServiceProvider
    {
        private const string FillerEntry = "Filler.dat";
        private const long FillLimit = 8L << 20;
        private const int BufferSize = 64 * 1024;

        private readonly IOSDevice device;
        private readonly StandInPhone phone;
        private readonly object sync = new object();
        private WipeLevel level = WipeLevel.Low;
        private CopyData copy;
        private LocationsManager locations;

        /// <summary>
        /// The copy of the phone's data and the managers of the kinds the archive's device does not
        /// hand out.
        /// </summary>
        private sealed class CopyData
        {
            public readonly BackupDevice Device;
            public readonly ChatAppManager WhatsApp;
            public readonly ChatAppManager Viber;
            public readonly ChatAppManager Kik;
            public readonly ChatAppManager Line;
            public readonly BrowserDataManager Browser;

            public CopyData(string path)
            {
                Device = new BackupDevice(path, string.Empty, BackupRestoreMode.Backup);
                WhatsApp = new ChatAppManager(Device, "WhatsApp");
                Viber = new ChatAppManager(Device, "Viber");
                Kik = new ChatAppManager(Device, "Kik");
                Line = new ChatAppManager(Device, "Line");
                Browser = new BrowserDataManager(Device);
            }
        }

        public WipeDevice(IOSDevice device, string backupPath)
        {
            this.device = device;
            this.phone = device.Phone;
            this.BackupDirectoryInfo = new BackupDirectoryInfo(Path.Combine(backupPath, device.DeviceInfo.SerialNumber));
            this.locations = new LocationsManager(this);
        }

        /// <summary>
        /// The folder the phone's data is copied into.
        /// </summary>
        public BackupDirectoryInfo BackupDirectoryInfo { get; private set; }

        /// <summary>
        /// The phone's iOS version.
        /// </summary>
        public string Version
        {
            get { return device.DeviceInfo.OSVersion; }
        }

        private string CopyPath
        {
            get { return Path.Combine(BackupDirectoryInfo.FullName, Path.GetFileName(phone.ArchivePath)); }
        }

        /// <summary>
        /// The copy, opened for reading and writing on first use.
        /// </summary>
        private CopyData Copy
        {
            get
            {
                lock (sync)
                {
                    if (copy == null)
                    {
                        copy = new CopyData(CopyPath);
                    }
                    return copy;
                }
            }
        }

        public IContactManager ContactManager { get { return Copy.Device.ContactManager; } }
        public ISmsManager SmsManager { get { return Copy.Device.SmsManager; } }
        public ICalendarManager CalendarManager { get { return Copy.Device.CalendarManager; } }
        public IReminderManager ReminderManager { get { return Copy.Device.ReminderManager; } }
        public ICallManager CallManager { get { return Copy.Device.CallManager; } }
        public IPhotoManager PhotoManager { get { return Copy.Device.PhotoManager; } }
        public IBrowserMarkManager BrowserMarkManager { get { return Copy.Device.BrowserMarkManager; } }
        public IBrowserHistoryManager BrowserHistoryManager { get { return Copy.Device.BrowserHistoryManager; } }
        public IRecordingManager RecordingManager { get { return Copy.Device.RecordingManager; } }
        public INotesManager NotesManager { get { return Copy.Device.NotesManager; } }

        public IBrowserCacheManager BrowserCacheManager { get { return Copy.Browser; } }
        public IBrowserCookieManager BrowserCookieManager { get { return Copy.Browser; } }

        /// <summary>
        /// The chat apps' managers (IWhatsappManager, IViberManager, IKikManager, ILineManager).
        /// </summary>
        public object GetService(Type serviceType)
        {
            CopyData data = Copy;
            if (serviceType == typeof(IWhatsappManager)) return data.WhatsApp;
            if (serviceType == typeof(IViberManager)) return data.Viber;
            if (serviceType == typeof(IKikManager)) return data.Kik;
            if (serviceType == typeof(ILineManager)) return data.Line;
            return null;
        }

        public void SetWipeLevel(WipeLevel level)
        {
            this.level = level;
        }

        #region Private data

        /// <summary>
        /// Copies the phone's data into the backup folder, then tells each kind of category as
        /// backed up. While the phone's backups are encrypted the BackupIsEncrypted step asks the
        /// user to turn that off; declining it cancels the backup.
        /// </summary>
        public IAsyncTask BackupCustomPrivate(PrivateCategory category, PrivateBackupItemFinishedHandler itemFinished, SyncCompletedHandler completed, object userState)
        {
            AsyncTask task = AsyncTask.NewTask("BackupCustomPrivate", t =>
            {
                if (!WaitWhile(t, () => phone.BackupEncrypted, IOS.BackupErrorCode.BackupIsEncrypted.ToString(), IOS.BackupErrorCode.BackupIsEncrypted))
                {
                    return false;
                }
                Directory.CreateDirectory(BackupDirectoryInfo.FullName);
                if (File.Exists(phone.ArchivePath) && !CopyFile(t, phone.ArchivePath, CopyPath))
                {
                    return false;
                }
                foreach (PrivateCategory kind in Kinds(category))
                {
                    if (itemFinished != null)
                    {
                        itemFinished(kind, CopyPath);
                    }
                }
                return true;
            }, completed, userState);
            task.Start();
            return task;
        }

        /// <summary>
        /// Loads the managers of the kinds in category from the copy; fails on a kind it does not
        /// know.
        /// </summary>
        public IAsyncTask LoadCustomPrivate(PrivateCategory category, SyncCompletedHandler completed, object userState)
        {
            AsyncTask task = AsyncTask.NewTask("LoadCustomPrivate", t =>
            {
                PrivateCategory[] kinds = Kinds(category);
                for (int i = 0; i < kinds.Length; i++)
                {
                    IAsyncTask load = kinds[i] == PrivateCategory.Location ? locations.Load(null, null)
                        : kinds[i] == PrivateCategory.BrowserCache || kinds[i] == PrivateCategory.Cookies ? Copy.Browser.Load(null, null)
                        : Loader(kinds[i]) != null ? Loader(kinds[i]).Load(null, null) : null;
                    if (load == null || !t.ExecuteTask(load))
                    {
                        return false;
                    }
                    t.OnProgress((i + 1) * 100 / kinds.Length);
                }
                return true;
            }, completed, userState);
            task.Start();
            return task;
        }

        /// <summary>
        /// Deletes the checked items of one kind from the copy (with their files) and saves the
        /// kind; Other fills the phone's free space instead.
        /// </summary>
        public IEraserTask EraserCustomPrivate(PrivateCategory category, ICollection checkedList, SyncCompletedHandler completed)
        {
            EraserTask task = new EraserTask("EraserCustomPrivate", t =>
            {
                EraserTask eraser = (EraserTask)t;
                if (category == PrivateCategory.Other)
                {
                    eraser.OnEraserStep(WipePrivatedStep.FILL_DATA);
                    return Fill(eraser, 1);
                }
                eraser.OnEraserStep(StepOf(category));
                if (category == PrivateCategory.Location)
                {
                    return t.ExecuteTask(locations.Eraser(checkedList, null, null));
                }
                if (category == PrivateCategory.BrowserCache || category == PrivateCategory.Cookies)
                {
                    return t.ExecuteTask(Copy.Browser.Eraser(checkedList, null, null));
                }
                IMobileWriteSync saver = Saver(category);
                if (saver == null)
                {
                    return false;
                }
                int done = 0;
                foreach (object item in checkedList ?? new object[0])
                {
                    if (!t.CanContinue)
                    {
                        return false;
                    }
                    DeleteFiles(item);
                    IDataItem dataItem = item as IDataItem;
                    if (dataItem != null)
                    {
                        dataItem.Delete();
                    }
                    eraser.OnStepProgress(++done * 100 / checkedList.Count);
                }
                return t.ExecuteTask(saver.Save(null, null));
            }, WipePrivatedStep.CheckDeviceStatus, completed, null);
            task.Start();
            return task;
        }

        /// <summary>
        /// Writes the copy back to the phone, then the phone restarts. While Find My iPhone is on
        /// the FindMyiPhone step asks the user to turn it off; declining it cancels the restore.
        /// </summary>
        public IAsyncTask RestoreCustomPrivate(PrivateCategory category, SyncCompletedHandler completed)
        {
            AsyncTask task = AsyncTask.NewTask("RestoreCustomPrivate", t =>
            {
                if (!WaitFindMyIPhoneOff(t))
                {
                    return false;
                }
                CloseCopy();
                device.CloseStore();
                return CopyFile(t, CopyPath, phone.ArchivePath);
            }, completed, null);
            task.Completed += OnRestarting;
            task.Start();
            return task;
        }

        #endregion

        #region Full wipe

        /// <summary>
        /// Checks the phone (CheckDeviceStatus: Find My iPhone off), then erases all its data: its
        /// lists (WipingIDevice), its files (FormatStorage), the backups kept on it
        /// (WipingMobileBackup), fills the free space once per wipe level (WhiteFilling, with
        /// FillData), then the phone restarts (RevertWipeOptions).
        /// </summary>
        public IEraserTask WipeFull(FullWipeCategory category, SyncCompletedHandler completed, object userState)
        {
            EraserTask task = new EraserTask("WipeFull", t =>
            {
                EraserTask eraser = (EraserTask)t;
                if (!WaitFindMyIPhoneOff(t))
                {
                    return false;
                }
                eraser.OnEraserStep(WipePrivatedStep.WipingIDevice);
                device.CloseStore();
                using (ArchiveInfo archive = new ArchiveInfo(phone.ArchivePath, FileAccess.ReadWrite))
                {
                    DeleteEntries(eraser, archive, name => name.EndsWith(".list", StringComparison.OrdinalIgnoreCase) && name != "DeviceInfo.list");
                    eraser.OnEraserStep(WipePrivatedStep.FormatStorage);
                    DeleteEntries(eraser, archive, name => !name.EndsWith(".list", StringComparison.OrdinalIgnoreCase) && !name.StartsWith("Backup/"));
                    eraser.OnEraserStep(WipePrivatedStep.WipingMobileBackup);
                    DeleteEntries(eraser, archive, name => (category & FullWipeCategory.ClearMobileBackup) != 0 && name.StartsWith("Backup/"));
                }
                if (!t.CanContinue)
                {
                    return false;
                }
                eraser.OnEraserStep(WipePrivatedStep.WhiteFilling);
                if ((category & FullWipeCategory.FillData) != 0 && !Fill(eraser, (int)level))
                {
                    return false;
                }
                eraser.OnEraserStep(WipePrivatedStep.RevertWipeOptions);
                return true;
            }, WipePrivatedStep.CheckDeviceStatus, completed, userState);
            task.Completed += OnRestarting;
            task.Start();
            return task;
        }

        private static void DeleteEntries(EraserTask task, ArchiveInfo archive, Predicate<string> match)
        {
            List<string> names = new List<string>();
            foreach (IArchiveFileInfo file in archive.GetFiles(SearchOption.AllDirectories))
            {
                if (match(file.FullName))
                {
                    names.Add(file.FullName);
                }
            }
            for (int i = 0; i < names.Count && task.CanContinue; i++)
            {
                archive.Delete(names[i]);
                task.OnStepProgress((i + 1) * 100 / names.Count);
            }
            archive.Flush();
            task.OnStepProgress(100);
        }

        #endregion

        #region Steps

        /// <summary>
        /// Raises the FindMyiPhone step while the phone says Find My iPhone is on; false when the
        /// user declined or the task was cancelled.
        /// </summary>
        private bool WaitFindMyIPhoneOff(AsyncTask task)
        {
            return WaitWhile(task, () => phone.FindMyIPhone, "FindMyiPhone", null) && task.CanContinue;
        }

        /// <summary>
        /// Raises the step while the phone says holds, asking it again every half second; false
        /// when the user declined the step (the task is then cancelled) or the task was stopped.
        /// </summary>
        private static bool WaitWhile(AsyncTask task, Func<bool> holds, string step, object value)
        {
            while (holds())
            {
                if (!task.OnStepChanging(step, value))
                {
                    task.Cancel();
                    return false;
                }
                if (!task.Sleep(500))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes filler data over the phone's free space (up to a small limit) the given number
        /// of times, each time removing it again.
        /// </summary>
        private bool Fill(EraserTask task, int passes)
        {
            device.CloseStore();
            long free = Math.Max(0, device.StorageInfos.Memory.Total - new FileInfo(phone.ArchivePath).Length);
            long size = Math.Min(FillLimit, free);
            byte[] buffer = new byte[BufferSize];
            Random random = new Random();
            using (ArchiveInfo archive = new ArchiveInfo(phone.ArchivePath, FileAccess.ReadWrite))
            {
                for (int pass = 0; pass < passes; pass++)
                {
                    using (Stream filler = archive.Create(FillerEntry))
                    {
                        for (long written = 0; written < size; written += buffer.Length)
                        {
                            if (!task.CanContinue)
                            {
                                break;
                            }
                            random.NextBytes(buffer);
                            filler.Write(buffer, 0, (int)Math.Min(buffer.Length, size - written));
                            task.OnStepProgress((int)((pass * size + written + buffer.Length) * 100 / Math.Max(1, passes * size)));
                        }
                    }
                    archive.Flush();
                    archive.Delete(FillerEntry);
                    archive.Flush();
                }
            }
            return task.CanContinue;
        }

        /// <summary>
        /// After a successful restore or wipe the phone restarts.
        /// </summary>
        private void OnRestarting(object sender, SyncCompletedEventArgs e)
        {
            if (e.Result == SyncResult.Success)
            {
                device.Reboot();
            }
        }

        private bool CopyFile(AsyncTask task, string source, string destination)
        {
            using (FileStream input = File.OpenRead(source))
            using (FileStream output = File.Create(destination))
            {
                byte[] buffer = new byte[BufferSize];
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    if (!task.CanContinue)
                    {
                        return false;
                    }
                    output.Write(buffer, 0, read);
                    task.OnProgress((int)(input.Position * 100 / Math.Max(1, input.Length)));
                }
            }
            return true;
        }

        /// <summary>
        /// Removes the files an item keeps in the copy: its own, and those of the messages and
        /// attachments it holds.
        /// </summary>
        private void DeleteFiles(object item)
        {
            IFileMedia media = item as IFileMedia;
            if (media != null && !string.IsNullOrEmpty(media.Path))
            {
                ((IMobileDevice)Copy.Device).FileManager.Delete(media.Path.TrimStart('/'));
            }
            IMsgThread thread = item as IMsgThread;
            if (thread != null)
            {
                foreach (object message in thread.Items)
                {
                    DeleteFiles(message);
                }
            }
            IMsgItem msg = item as IMsgItem;
            if (msg != null && msg.Attachments != null)
            {
                foreach (object attachment in msg.Attachments)
                {
                    DeleteFiles(attachment);
                }
            }
        }

        private void CloseCopy()
        {
            lock (sync)
            {
                if (copy != null)
                {
                    copy.Device.Dispose();
                    copy = null;
                }
            }
        }

        #endregion

        #region Kinds

        /// <summary>
        /// The kinds (single flags) in category, in the order of their flags.
        /// </summary>
        private static PrivateCategory[] Kinds(PrivateCategory category)
        {
            List<PrivateCategory> kinds = new List<PrivateCategory>();
            for (int bit = 1; bit <= (int)PrivateCategory.Other; bit <<= 1)
            {
                if (((int)category & bit) != 0)
                {
                    kinds.Add((PrivateCategory)bit);
                }
            }
            return kinds.ToArray();
        }

        /// <summary>
        /// What a kind is loaded with; null for a kind this phone does not keep.
        /// </summary>
        private IMobileReadSync Loader(PrivateCategory kind)
        {
            BackupDevice data = Copy.Device;
            switch (kind)
            {
                case PrivateCategory.Contact: return (IMobileReadSync)data.ContactManager;
                case PrivateCategory.Calendar: return data.CalendarManager;
                case PrivateCategory.Note: return data.NotesManager;
                case PrivateCategory.Photo: return data.PhotoManager;
                case PrivateCategory.VoiceMemos: return data.RecordingManager;
                default: return Saver(kind) as IMobileReadSync;
            }
        }

        /// <summary>
        /// What a kind is saved with once its items are deleted; null for a kind this phone does
        /// not keep.
        /// </summary>
        private IMobileWriteSync Saver(PrivateCategory kind)
        {
            CopyData data = Copy;
            switch (kind)
            {
                case PrivateCategory.Contact: return (IMobileWriteSync)data.Device.ContactManager.Contacts;
                case PrivateCategory.Sms:
                case PrivateCategory.MsgAttach: return (IMobileWriteSync)data.Device.SmsManager.Threads;
                case PrivateCategory.CallHistory: return (IMobileWriteSync)data.Device.CallManager.CallLog;
                case PrivateCategory.Calendar: return (IMobileWriteSync)data.Device.CalendarManager.Events;
                case PrivateCategory.Reminder: return (IMobileWriteSync)data.Device.ReminderManager.Reminders;
                case PrivateCategory.Note: return data.Device.NotesManager;
                case PrivateCategory.Bookmark: return (IMobileWriteSync)data.Device.BrowserMarkManager.Bookmarks;
                case PrivateCategory.SafariHistory: return (IMobileWriteSync)data.Device.BrowserHistoryManager.Histories;
                case PrivateCategory.Photo: return (IMobileWriteSync)data.Device.PhotoManager;
                case PrivateCategory.VoiceMemos: return (IMobileWriteSync)data.Device.RecordingManager;
                case PrivateCategory.WhatsApp:
                case PrivateCategory.WhatsAppAttachment: return (IMobileWriteSync)data.WhatsApp.Threads;
                case PrivateCategory.Viber: return (IMobileWriteSync)data.Viber.Threads;
                case PrivateCategory.Kik: return (IMobileWriteSync)data.Kik.Threads;
                case PrivateCategory.Line: return (IMobileWriteSync)data.Line.Threads;
                default: return null;
            }
        }

        private static WipePrivatedStep StepOf(PrivateCategory kind)
        {
            switch (kind)
            {
                case PrivateCategory.Contact: return WipePrivatedStep.Contacts;
                case PrivateCategory.Sms: return WipePrivatedStep.Message;
                case PrivateCategory.MsgAttach: return WipePrivatedStep.MmsAttachment;
                case PrivateCategory.CallHistory: return WipePrivatedStep.Call;
                case PrivateCategory.Calendar: return WipePrivatedStep.Calendar;
                case PrivateCategory.Reminder: return WipePrivatedStep.Reminder;
                case PrivateCategory.Note: return WipePrivatedStep.Note;
                case PrivateCategory.Bookmark: return WipePrivatedStep.SafariBookmark;
                case PrivateCategory.SafariHistory: return WipePrivatedStep.SafariHistory;
                case PrivateCategory.BrowserCache: return WipePrivatedStep.SafariCache;
                case PrivateCategory.Cookies: return WipePrivatedStep.SafariCookie;
                case PrivateCategory.Location: return WipePrivatedStep.Location;
                case PrivateCategory.Photo: return WipePrivatedStep.Gallery;
                case PrivateCategory.VoiceMemos: return WipePrivatedStep.VoiceMemo;
                case PrivateCategory.WhatsApp: return WipePrivatedStep.WhatsApp;
                case PrivateCategory.WhatsAppAttachment: return WipePrivatedStep.WhatsAppAttach;
                case PrivateCategory.Viber: return WipePrivatedStep.Viber;
                case PrivateCategory.Kik: return WipePrivatedStep.Kik;
                default: return WipePrivatedStep.Line;
            }
        }

        #endregion

        public void Dispose()
        {
            CloseCopy();
            locations.Dispose();
        }
    }
}
