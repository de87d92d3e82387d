/*
 * Exposes a contact-group record as an IContactGroup. Name, note, id and account fields live on
 * the record. MemberCount is a separate field that is held apart from the record and is not
 * computed here. Members is worked out each time by scanning the manager's contacts for a group
 * property with this group's Id.
 */
using System.Collections.Generic;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup {
    class ContactGroup : DeviceObject<ContactGroupRecord>, IContactGroup {
        ContactManager owner;
        int memberCount = 0;

        public ContactGroup(ContactManager owner) {
            this.owner = owner;
        }

        /// <summary>
        /// Chains to the owner constructor, then replaces the base Record with the loaded one.
        /// </summary>
        public ContactGroup(ContactManager owner, ContactGroupRecord record) : this(owner) {
            this.Record = record;
        }

        #region IContactGroup Members

        public string Name {
            get {
                return Record.Name;
            }
            set {
                Record.Name = value;
            }
        }

        public string Note {
            get {
                return Record.Note;
            }
            set {
                Record.Note = value;
            }
        }

        public int MemberCount {
            get {
                return memberCount;
            }
            set {
                memberCount = value;
            }
        }

        /// <summary>
        /// Builds a new list on every read, in the order of owner.Contacts. The break adds a
        /// contact once even if it has several properties with this group's id. Each element of
        /// owner.Contacts is cast to Contact by the foreach.
        /// </summary>
        public ICollection<IContact> Members {
            get {
                int groupId = Id;
                List<IContact> members = new List<IContact>();
                foreach (Contact c in owner.Contacts) {
                    foreach (IContactGroupProperty p in c.Groups) {
                        if (p.GroupId == groupId) {
                            members.Add(c);
                            break;
                        }
                    }
                }
                return members;
            }
        }

        #endregion


        #region IIntIdKeyDataItem Members

        public int Id {
            get {
                return Record.Id;
            }
            set {
                Record.Id = value;
            }
        }

        #endregion


        #region IAccount Members

        public string AccountName {
            get {
                return Record.AccountName;
            }
            set {
                Record.AccountName = value;
            }
        }

        public string AccountType {
            get {
                return Record.AccountType;
            }
            set {
                Record.AccountType = value;
            }
        }
        #endregion

    }
}
