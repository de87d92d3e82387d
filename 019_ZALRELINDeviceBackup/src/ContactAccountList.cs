/*
 * Keeps the device's contact accounts and persists them in "Accounts.list" through the device
 * FileManager. OnLoad turns each stored record into a ContactAccount. OnSave writes back name,
 * type, kind and canAdd for each account, so Sync is not stored. Lookups match names without
 * regard to letter case.
 */
using System;
using System.Collections.Generic;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup {
    class ContactAccountList : ReadWriteSyncList<IContactAccount>, IContactAccountList {
        const string AccountListName = "Accounts.list";
        ContactManager owner;

        internal ContactAccountList(ContactManager owner) {
            this.owner = owner;
        }

        /// <summary>
        /// The list is not cleared first, so loading again appends to the accounts already held. A
        /// missing file still returns true and adds nothing.
        /// </summary>
        protected override bool OnLoad(AsyncTask task, object userState) {
            AccountContent contents = owner.Device.FileManager.LoadPList<AccountContent>(AccountListName);
            if (contents != null) {
                ContactAccount c;
                foreach (ContactAccountRecord r in contents.Accounts) {
                    c = new ContactAccount(r.Name, r.Type, r.Kind, r.CanAdd);
                    base.Add(c);
                }
                return true;
            }
            else {
                return true;
            }
        }

        /// <summary>
        /// The result of SavePList is returned as the save result.
        /// </summary>
        protected override bool OnSave(AsyncTask task, object userState) {
            AccountContent content = new AccountContent();
            List<ContactAccountRecord> accounts = new List<ContactAccountRecord>();
            foreach (var c in this) {
                ContactAccountRecord r = new ContactAccountRecord();
                r.Name = c.Name;
                r.Type = c.Type;
                r.Kind = c.Kind;
                r.CanAdd = c.CanAdd;
                accounts.Add(r);
            }
            content.Accounts = accounts.ToArray();
            return owner.Device.FileManager.SavePList(AccountListName, content);
        }

        #region IContactAccountList Members

        /// <summary>
        /// Hides the base Add with a version that creates an empty account, adds it and returns the
        /// concrete type. The explicit interface method below passes calls on to it.
        /// </summary>
        public new ContactAccount Add() {
            ContactAccount item = new ContactAccount();
            base.Add(item);
            return item;
        }

        IContactAccount IContactAccountList.Add() {
            return Add();
        }

        /// <summary>
        /// The name is set after the account has been added to the list.
        /// </summary>
        public IContactAccount Add(string name) {
            ContactAccount item = Add();
            item.Name = name;
            return item;
        }

        /// <summary>
        /// Returns the first account whose name matches ignoring case, so "Google" finds "google".
        /// Returns null if none matches.
        /// </summary>
        public IContactAccount Find(string accountName) {
            foreach (IContactAccount item in this) {
                if (String.Compare(item.Name, accountName, true) == 0) {
                    return item;
                }
            }
            return null;
        }

        #endregion
    }
}
