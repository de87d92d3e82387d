using System;
using System.Collections;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Erases one phone: the full erase, and the private-data erase, which backs the chosen kinds
    /// up, loads them from the backup (through the managers below), erases the checked items,
    /// fills free space and restores the changed backup to the phone.
    /// </summary>
    public interface IWipeManager : IDisposable
    {
        void SetWipeLevel(WipeLevel level);

        IEraserTask WipeFull(FullWipeCategory category, SyncCompletedHandler completed, object userState);

        /// <summary>
        /// Backs up the kinds in category; itemFinished is called as each kind's files are in.
        /// </summary>
        IAsyncTask BackupCustomPrivate(PrivateCategory category, PrivateBackupItemFinishedHandler itemFinished, SyncCompletedHandler completed, object userState);

        IAsyncTask LoadCustomPrivate(PrivateCategory category, SyncCompletedHandler completed, object userState);

        /// <summary>
        /// Erases checkedList (all items of the kind when null) of one kind from the backup;
        /// PrivateCategory.Other runs the free-space fill.
        /// </summary>
        IEraserTask EraserCustomPrivate(PrivateCategory category, ICollection checkedList, SyncCompletedHandler completed);

        /// <summary>
        /// Writes the backup, without the erased items of the given kinds, back to the phone.
        /// </summary>
        IAsyncTask RestoreCustomPrivate(PrivateCategory category, SyncCompletedHandler completed);

        IContactManager ContactManager { get; }
        ISmsManager SmsManager { get; }
        ICalendarManager CalendarManager { get; }
        IReminderManager ReminderManager { get; }
        ICallManager CallManager { get; }
        IPhotoManager PhotoManager { get; }
        IBrowserMarkManager BrowserMarkManager { get; }
        IBrowserHistoryManager BrowserHistoryManager { get; }
        IRecordingManager RecordingManager { get; }
        INotesManager NotesManager { get; }
    }

    public delegate void PrivateBackupItemFinishedHandler(PrivateCategory category, string filePath);
}
