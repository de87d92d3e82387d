using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// One kind of property of a contact, over its array in the contact's record: adding, removing
    /// or replacing an entry marks the contact modified and writes the array back.
    /// </summary>
    class ContactPropertyList<TI, TR> : Collection<TI>, IContactPropertyList<TI>
        where TI : class, IContactProperty
        where TR : ContactRecord.PropertyRecord, new()
    {
        protected readonly Contact owner;
        protected readonly PropertyLabelType labelType;
        private readonly Func<ContactRecord, TR[]> get;
        private readonly Action<ContactRecord, TR[]> set;
        private readonly Func<TR, TI> wrap;

        internal ContactPropertyList(Contact owner, PropertyLabelType labelType, Func<ContactRecord, TR[]> get, Action<ContactRecord, TR[]> set, Func<TR, TI> wrap)
        {
            this.owner = owner;
            this.labelType = labelType;
            this.get = get;
            this.set = set;
            this.wrap = wrap;
            this.Fill(owner.Record);
        }

        private void Fill(ContactRecord record)
        {
            Items.Clear();
            foreach (TR item in get(record) ?? new TR[0])
            {
                Items.Add(wrap(item));
            }
        }

        protected static TR RecordOf(TI item)
        {
            return ((ContactProperty<TR>)(object)item).Record;
        }

        protected override void InsertItem(int index, TI item) { base.InsertItem(index, item); Store(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Store(); }
        protected override void SetItem(int index, TI item) { base.SetItem(index, item); Store(); }
        protected override void ClearItems() { base.ClearItems(); Store(); }

        private void Store()
        {
            owner.SetModified();
            set(owner.Record, Items.Select(RecordOf).ToArray());
        }

        /// <summary>
        /// A new entry with the next free id.
        /// </summary>
        public TI Add()
        {
            TR record = new TR();
            record.Id = Items.Count == 0 ? 1 : Items.Max(p => p.Id) + 1;
            TI item = wrap(record);
            Add(item);
            return item;
        }

        public TI Find(int id)
        {
            return Items.FirstOrDefault(p => p.Id == id);
        }

        /// <summary>
        /// The entries as the contact had them before its changes.
        /// </summary>
        public void RejectChanges()
        {
            TR[] original = get((ContactRecord)owner.OriginalRecord);
            set(owner.Record, original);
            Fill(owner.Record);
        }
    }

    /// <summary>
    /// Properties with a label; a label id names one of the manager's labels of the list's kind.
    /// </summary>
    class ContactNamedPropertyList<TI, TR> : ContactPropertyList<TI, TR>, INamedPropertyList<TI>
        where TI : class, INamedProperty
        where TR : ContactRecord.NamedPropertyRecord, new()
    {
        internal ContactNamedPropertyList(Contact owner, PropertyLabelType labelType, Func<ContactRecord, TR[]> get, Action<ContactRecord, TR[]> set, Func<TR, TI> wrap)
            : base(owner, labelType, get, set, wrap)
        {
        }

        public TI Add(string name)
        {
            TI item = Add();
            item.Name = name;
            return item;
        }

        public TI Add(int labelId)
        {
            IContactPropertyLabel label = owner.Owner.Labels.Find(labelId, labelType);
            return Add(label != null ? label.Name : null);
        }
    }

    class ContactLabelledPropertyList<TI, TR> : ContactNamedPropertyList<TI, TR>, IContactNormalPropertyList<TI>
        where TI : class, IContactNormalProperty
        where TR : ContactRecord.NormalPropertyRecord, new()
    {
        internal ContactLabelledPropertyList(Contact owner, PropertyLabelType labelType, Func<ContactRecord, TR[]> get, Action<ContactRecord, TR[]> set, Func<TR, TI> wrap)
            : base(owner, labelType, get, set, wrap)
        {
        }

        public TI Add(string name, string value)
        {
            TI item = Add(name);
            item.Value = value;
            return item;
        }

        public TI Add(int labelId, string value)
        {
            TI item = Add(labelId);
            item.Value = value;
            return item;
        }
    }

    class ContactNormalPropertyList : ContactLabelledPropertyList<IContactNormalProperty, ContactRecord.NormalPropertyRecord>, IContactNormalPropertyList
    {
        internal ContactNormalPropertyList(Contact owner, PropertyLabelType labelType, Func<ContactRecord, ContactRecord.NormalPropertyRecord[]> get, Action<ContactRecord, ContactRecord.NormalPropertyRecord[]> set)
            : base(owner, labelType, get, set, r => new ContactNormalProperty(r))
        {
        }
    }

    class ContactIMPropertyList : ContactLabelledPropertyList<IContactIMProperty, ContactRecord.IMAddressPropertyRecord>, IContactIMPropertyList
    {
        internal ContactIMPropertyList(Contact owner, PropertyLabelType labelType, Func<ContactRecord, ContactRecord.IMAddressPropertyRecord[]> get, Action<ContactRecord, ContactRecord.IMAddressPropertyRecord[]> set)
            : base(owner, labelType, get, set, r => new ContactIMProperty(r))
        {
        }
    }

    class ContactAddressPropertyList : ContactLabelledPropertyList<IAddressProperty, ContactRecord.AddressPropertyRecord>, IContactAddressPropertyList
    {
        internal ContactAddressPropertyList(Contact owner)
            : base(owner, PropertyLabelType.Address, r => r.Addresses, (r, v) => r.Addresses = v, r => new ContactAddressProperty(r))
        {
        }
    }

    class ContactOrganizationPropertyList : ContactNamedPropertyList<IOrganizationProperty, ContactRecord.OrganizationPropertyRecord>, IContactOrganizationPropertyList
    {
        internal ContactOrganizationPropertyList(Contact owner)
            : base(owner, PropertyLabelType.Organization, r => r.Organizations, (r, v) => r.Organizations = v, r => new ContactOrganizationProperty(r))
        {
        }

        public IOrganizationProperty Add(string name, string company, string title)
        {
            return Fill(Add(name), company, title);
        }

        public IOrganizationProperty Add(int labelId, string company, string title)
        {
            return Fill(Add(labelId), company, title);
        }

        private static IOrganizationProperty Fill(IOrganizationProperty item, string company, string title)
        {
            item.Company = company;
            item.Title = title;
            return item;
        }
    }

    class ContactDatePropertyList : ContactNamedPropertyList<IContactDateProperty, ContactRecord.DatePropertyRecord>, IContactDatePropertyList
    {
        internal ContactDatePropertyList(Contact owner)
            : base(owner, PropertyLabelType.Dates, r => r.Dates, (r, v) => r.Dates = v, r => new ContactDateProperty(r))
        {
        }

        public IContactDateProperty Add(string name, DateTime time)
        {
            IContactDateProperty item = Add(name);
            item.Value = time;
            return item;
        }

        public IContactDateProperty Add(int labelId, DateTime time)
        {
            IContactDateProperty item = Add(labelId);
            item.Value = time;
            return item;
        }
    }

    class ContactStringPropertyList : ContactPropertyList<IContactStringProperty, ContactRecord.StringPropertyRecord>, IContactStringPropertyList
    {
        internal ContactStringPropertyList(Contact owner, Func<ContactRecord, ContactRecord.StringPropertyRecord[]> get, Action<ContactRecord, ContactRecord.StringPropertyRecord[]> set)
            : base(owner, PropertyLabelType.None, get, set, r => new ContactStringProperty(r))
        {
        }

        public IContactStringProperty Add(string value)
        {
            IContactStringProperty item = Add();
            item.Value = value;
            return item;
        }
    }

    class ContactGroupPropertyList : ContactPropertyList<IContactGroupProperty, ContactRecord.GroupPropertyRecord>, IContactGroupPropertyList
    {
        internal ContactGroupPropertyList(Contact owner)
            : base(owner, PropertyLabelType.None, r => r.Groups, (r, v) => r.Groups = v, r => new ContactGroupProperty(owner.Owner, r))
        {
        }

        public IContactGroupProperty Add(int groupid)
        {
            IContactGroupProperty item = Add();
            item.GroupId = groupid;
            return item;
        }

        public bool Contains(int groupid)
        {
            return Items.Any(p => p.GroupId == groupid);
        }
    }
}
