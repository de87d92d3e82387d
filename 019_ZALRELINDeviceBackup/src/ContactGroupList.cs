/*
 * Keeps the contact groups and persists them in "Groups.list". On load, a group whose Id is
 * already present is skipped, and maxId is raised to the highest Id seen. Add gives each new group
 * maxId + 1. On save, the group records are written and marked unchanged only after a successful
 * write.
 */
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup {
    class ContactGroupList : ReadWriteSyncItemList<ContactGroup, IContactGroup>, IContactGroupList {
        const string GroupListName = "Groups.list";
        ContactManager owner;
        int maxId = 0;

        public ContactGroupList(ContactManager owner) {
            this.owner = owner;
        }

        /// <summary>
        /// The list is not cleared here before adding, unlike the contact list, so a record whose
        /// id is already listed is skipped when loading again.
        /// </summary>
        protected override bool OnLoad(AsyncTask task, object userState) {
            // A missing file returns true and leaves the list as it was. Example: stored ids 3, 7,
            // 3 add two groups and set maxId to 7.
            GroupContent contents = owner.Device.FileManager.LoadPList<GroupContent>(GroupListName);
            if (contents != null) {
                ContactGroup c;
                foreach (ContactGroupRecord r in contents.Groups) {
                    c = new ContactGroup(owner, r);
                    if (Find(c.Id) != null) {
                        continue;
                    }
                    if (c.Id > maxId) {
                        maxId = c.Id;
                    }
                    base.ListAdd(c);
                    // Marks the loaded group as unchanged, so it is not reported as an edit.
                    c.AcceptChanges();
                }
                return true;
            }
            else {
                return true;
            }
        }

        protected override bool OnSave(AsyncTask task, object userState) {
            GroupContent content = new GroupContent();
            content.Groups = GetRecords<ContactGroupRecord>();
            bool success = owner.Device.FileManager.SavePList(GroupListName, content);
            if (success) {
                // Skipped on failure, so unsaved groups stay marked as changed.
                base.AcceptChanges();
            }
            return success;
        }

        #region IContactGroupList Members

        /// <summary>
        /// Example: with maxId 7, the new group gets Id 8. Hides the base Add so that every group
        /// created here gets an id.
        /// </summary>
        public new IContactGroup Add() {
            ContactGroup item = new ContactGroup(owner);
            item.Id = ++maxId;
            base.Add(item);
            return item;
        }

        public IContactGroup Add(string name) {
            IContactGroup item = Add();
            item.Name = name;
            return item;
        }

        public IContactGroup Find(int id) {
            foreach (IContactGroup item in this) {
                if (item.Id == id) {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses exact, case-sensitive string equality, unlike account lookup. Returns the first
        /// match or null.
        /// </summary>
        public IContactGroup Find(string name) {
            foreach (IContactGroup item in this) {
                if (item.Name == name) {
                    return item;
                }
            }
            return null;
        }

        #endregion

    }
}
