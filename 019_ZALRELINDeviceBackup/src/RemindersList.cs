/*
 * Stores the backup's reminders in the Reminders.list plist through the owner's device FileManager
 * and hands out ids for new reminders. OnLoad replaces the list with the records from the file and
 * raises the id counter. OnSave writes all records and accepts changes only when the write
 * succeeds. Find looks up a reminder by id, one item at a time.
 */
using System;

using ZALRELIN.Conversion;
using ZALRELIN.IO;
using INT_TASK = ZALRELIN.Device.IAsyncTask;

using ZALRELIN.Device;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    internal class RemindersList : ReadWriteSyncItemList<Reminder, IReminder>, IReminderList
    {
        const string RemindersListName = "Reminders.list";
        ReminderManager owner;
        /// <summary>
        /// Highest id seen; neither OnLoad nor ListClear lowers it.
        /// </summary>
        int maxId;

        public RemindersList(ReminderManager owner)
        {
            this.owner = owner;
        }

        protected override bool OnSave(AsyncTask task, object userState)
        {
            RemindersContent content = new RemindersContent();
            content.Reminders = GetRecords<ReminderRecord>();
            bool results = owner.device.FileManager.SavePList(RemindersListName, content);
            // When the write fails, changes are left pending.
            if (results)
                AcceptChanges();
            return results;
        }

        protected override bool OnLoad(AsyncTask task, object userState)
        {
            // Cleared first so a reload replaces the items; a missing file leaves the list empty.
            ListClear();
            RemindersContent content = owner.device.FileManager.LoadPList<RemindersContent>(RemindersListName);
            if (content != null)
            {
                foreach (ReminderRecord record in content.Reminders)
                {
                    Reminder reminder = new Reminder(owner, record); 
                    ListAdd(reminder);
                    // Accepted so loaded reminders do not count as changes.
                    reminder.AcceptChanges();
                    if (reminder.Id > maxId)
                        maxId = reminder.Id;
                }
            }
            return true;
        }

        /// <summary>
        /// The id counter is raised by OnLoad to the highest loaded id, so ids given here follow
        /// ids of loaded reminders.
        /// </summary>
        public IReminder Add(string title, DateTime dueTime)
        {
            Reminder reminder = new Reminder(owner, title, dueTime);
            // The id is set before Add; for example, with loaded ids 2 and 5 the new reminder gets
            // 6.
            reminder.Id = ++maxId;
            Add(reminder);
            return reminder;
        }

        #region IReminderList 成员

        /// <summary>
        /// Stops at the first match and returns null if no reminder has that id.
        /// </summary>
        public IReminder Find(int id)
        {
            IReminder reminder = null;
            foreach (IReminder item in this)
            {
                if (item.Id == id)
                {
                    reminder = item;
                    break;
                }
            }
            return reminder;
        }

        #endregion
    }
}
