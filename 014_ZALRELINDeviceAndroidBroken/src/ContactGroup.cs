/*
 * Represents a contact group stored in a GroupRecord and tied to the ContactManager that owns it.
 * Membership is not stored on the group; Members rebuilds it on each read by matching the owner's
 * contacts' group properties against the group's Id. Clone builds a new group on the same owner
 * and copies the name, id, member count and account fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MyIO = System.IO;

using ZALRELIN.Service;
using ZALRELIN.Device;
using ZALRELIN.Device.Interop;
using ZALRELIN.Device.Management;
using ZALRELIN.Device.Android.Broken.Interop;

namespace ZALRELIN.Device.Android.Broken {
    internal class ContactGroup : ZALRELIN.Device.DataItem<ContactGroup.GroupRecord>, IContactGroup
    {
        /// <summary>
        /// Field bag for one group. The ContactGroup properties read and write these fields
        /// directly.
        /// </summary>
        public class GroupRecord : ZALRELIN.Device.DataRecord
        {
            public int id;
            public string systemid;
            public string name;
            public string note;
            public string accountname;
            public string accounttype;
            public string sourceid;
            public int version;
            public bool dirty;
            public GroupRecord()
            {
                // Seeded from a new GUID's hash so that records created in quick succession get
                // different seeds. The id is a non-negative random int until replaced, for example
                // by Clone.
                Random random = new Random(Guid.NewGuid().GetHashCode());
                id = random.Next();
            }
        }
        private ContactManager owner;
        /// <summary>
        /// Set only through MemberCount; Members does not update it.
        /// </summary>
        private int memberCount;
        internal ContactGroup(ContactManager owner)
        {
            this.owner = owner;
        }
        internal ContactGroup(ContactManager owner, string name)
        {
            this.owner = owner;
            this.Record.name = name;
        }
        public object Clone()
        {
            ContactGroup o = new ContactGroup(owner, this.Name);
            o.Id = this.Id;
            o.MemberCount = this.memberCount;
            o.AccountName = this.AccountName;
            o.AccountType = this.AccountType;
            return o;
        }
        #region IDataItem Members

        public ICollection<IContact> Members
        {
            get
            {
                // Each call walks every contact in owner.Contacts. The break adds a contact at
                // most once, even if it lists the group twice.
                int gid = this.Id;
                List<IContact> members = new List<IContact>();
                foreach (Contact contact in owner.Contacts)
                {
                    foreach (IContactGroupProperty group in contact.Groups)
                    {
                        if (group.GroupId == gid)
                        {
                            members.Add(contact);
                            break;
                        }
                    }
                }
                return members;
            }
        }

        public int Id
        {
            get { return this.Record.id; }
            set { this.Record.id = value; }
        }

        public string Name
        {
            get { return this.Record.name; }
            set { this.Record.name = value; }
        }
        public string Note
        {
            get { return this.Record.note; }
            set { this.Record.note = value; }
        }
        public string AccountName
        {
            get { return this.Record.accountname; }
            set { this.Record.accountname = value; }
        }
        public string AccountType
        {
            get { return this.Record.accounttype; }
            set { this.Record.accounttype = value; }
        }
        #endregion
        public int MemberCount
        {
            get { return this.memberCount; }
            set { memberCount = value; }
        }

        public IAsyncTask Save(SyncItemCompletedHandler completed, object userState)
        {
            return null;
        }
    }
}
