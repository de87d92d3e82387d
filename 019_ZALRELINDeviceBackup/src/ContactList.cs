/*
 * Keeps the contacts and persists them in "Contacts.list" through the device FileManager. OnLoad
 * clears the list, rebuilds it from the records and tracks the highest Id. Add hands out ids above
 * that value. Lookup works by Id or by phone number. FindByNumber compares each stored number with
 * PhoneNumberUtils.compare rather than plain string equality.
 */
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;
using ZALRELIN.Common;

namespace ZALRELIN.Device.Backup {
    class ContactList : ReadWriteSyncItemList<Contact, IContact>, IContactList {
        const string ContactListName = "Contacts.list";
        ContactManager owner;
        int maxId = 0;

        public ContactList(ContactManager owner) {
            this.owner = owner;
        }

        /// <summary>
        /// Clearing first means a reload replaces the contacts instead of doubling them. maxId is
        /// only raised here, never reset, so new ids never drop below any id loaded before.
        /// </summary>
        protected override bool OnLoad(AsyncTask task, object userState) {
            base.ListClear();
            ContactContent contents = owner.Device.FileManager.LoadPList<ContactContent>(ContactListName);
            if (contents != null) {
                Contact c;
                foreach (ContactRecord r in contents.Contacts) {
                    c = new Contact(owner, r);
                    if (c.Id > maxId) {
                        maxId = c.Id;
                    }
                    base.ListAdd(c);
                    c.AcceptChanges();
                }
                return true;
            }
            else {
                return true;
            }
        }

        /// <summary>
        /// GetRecords collects the record behind each contact. Changes are accepted only if
        /// SavePList reports success.
        /// </summary>
        protected override bool OnSave(AsyncTask task, object userState) {
            ContactContent content = new ContactContent();
            content.Contacts = GetRecords<ContactRecord>();
            bool success = owner.Device.FileManager.SavePList(ContactListName, content);
            if (success) {
                base.AcceptChanges();
            }
            return success;
        }

        #region IContactList Members

        /// <summary>
        /// Example: after loading ids 1, 5 and 2, maxId is 5, so this contact gets Id 6.
        /// </summary>
        public new Contact Add() {
            Contact item = new Contact(owner);
            item.Id = ++maxId;
            base.Add(item);
            return item;
        }

        IContact IContactList.Add() {
            return Add();
        }

        /// <summary>
        /// The name parts are set after the contact has been added with its new Id.
        /// </summary>
        public IContact Add(string givenName, string middleName, string familyName) {
            Contact item = Add();
            item.GivenName = givenName;
            item.MiddleName = middleName;
            item.FamilyName = familyName;
            return item;
        }

        public IContact Find(int id) {
            foreach (IContact item in this) {
                if (item.Id == id) {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Checks contacts in list order and each contact's numbers in order, and returns the first
        /// contact with a matching number, or null.
        /// </summary>
        public IContact FindByNumber(string number) {
            foreach (Contact item in this) {
                foreach (IContactNormalProperty p in item.PhoneNumbers) {
                    if (PhoneNumberUtils.compare(p.Value, number, false)) {
                        return item;
                    }
                }
            }
            return null;
        }

        #endregion


    }
}
