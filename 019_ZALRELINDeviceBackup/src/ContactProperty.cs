using System;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// One property of a contact over its record in the contact's record.
    /// </summary>
    class ContactProperty<TR> : ICloneable where TR : ContactRecord.PropertyRecord
    {
        internal TR Record { get; private set; }

        internal ContactProperty(TR record)
        {
            this.Record = record;
        }

        public int Id
        {
            get { return Record.Id; }
        }

        /// <summary>
        /// A copy over a copy of the record.
        /// </summary>
        public object Clone()
        {
            var copy = (ContactProperty<TR>)MemberwiseClone();
            copy.Record = (TR)Record.Clone();
            return copy;
        }
    }

    class ContactNamedProperty<TR> : ContactProperty<TR> where TR : ContactRecord.NamedPropertyRecord
    {
        internal ContactNamedProperty(TR record) : base(record) { }

        public string Name { get { return Record.Name; } set { Record.Name = value; } }
    }

    class ContactLabelledProperty<TR> : ContactNamedProperty<TR>, IContactNormalProperty where TR : ContactRecord.NormalPropertyRecord
    {
        internal ContactLabelledProperty(TR record) : base(record) { }

        public string Value { get { return Record.Value; } set { Record.Value = value; } }
        public int Primary { get { return Record.Primary; } set { Record.Primary = value; } }
    }

    class ContactNormalProperty : ContactLabelledProperty<ContactRecord.NormalPropertyRecord>
    {
        internal ContactNormalProperty(ContactRecord.NormalPropertyRecord record) : base(record) { }
    }

    class ContactIMProperty : ContactLabelledProperty<ContactRecord.IMAddressPropertyRecord>, IContactIMProperty
    {
        internal ContactIMProperty(ContactRecord.IMAddressPropertyRecord record) : base(record) { }

        public string ServiceProvider { get { return Record.ServiceProvider; } set { Record.ServiceProvider = value; } }
    }

    class ContactAddressProperty : ContactLabelledProperty<ContactRecord.AddressPropertyRecord>, IAddressProperty
    {
        internal ContactAddressProperty(ContactRecord.AddressPropertyRecord record) : base(record) { }

        public string Country { get { return Record.Country; } set { Record.Country = value; } }
        public string CountryCode { get { return Record.CountryCode; } set { Record.CountryCode = value; } }
        public string Province { get { return Record.Province; } set { Record.Province = value; } }
        public string City { get { return Record.City; } set { Record.City = value; } }
        public string SubLocality { get { return Record.SubLocality; } set { Record.SubLocality = value; } }
        public string Street { get { return Record.Street; } set { Record.Street = value; } }
        public string Address { get { return Record.Address; } set { Record.Address = value; } }
        public string PostalCode { get { return Record.PostalCode; } set { Record.PostalCode = value; } }
        public string POBox { get { return Record.POBox; } set { Record.POBox = value; } }
        public string ExtendedData { get { return Record.ExtendedData; } set { Record.ExtendedData = value; } }
    }

    class ContactOrganizationProperty : ContactNamedProperty<ContactRecord.OrganizationPropertyRecord>, IOrganizationProperty
    {
        internal ContactOrganizationProperty(ContactRecord.OrganizationPropertyRecord record) : base(record) { }

        public string Company { get { return Record.Company; } set { Record.Company = value; } }
        public string Department { get { return Record.Department; } set { Record.Department = value; } }
        public string Job { get { return Record.Job; } set { Record.Job = value; } }
        public string Title { get { return Record.Title; } set { Record.Title = value; } }
        public string Symbol { get { return Record.Symbol; } set { Record.Symbol = value; } }
        public string CompanyPronunciation { get { return Record.CompanyPronunciation; } set { Record.CompanyPronunciation = value; } }
        public string OfficeLocation { get { return Record.OfficeLocation; } set { Record.OfficeLocation = value; } }
    }

    class ContactDateProperty : ContactNamedProperty<ContactRecord.DatePropertyRecord>, IContactDateProperty
    {
        internal ContactDateProperty(ContactRecord.DatePropertyRecord record) : base(record) { }

        public DateTime Value { get { return Record.Value; } set { Record.Value = value; } }
    }

    class ContactStringProperty : ContactProperty<ContactRecord.StringPropertyRecord>, IContactStringProperty
    {
        internal ContactStringProperty(ContactRecord.StringPropertyRecord record) : base(record) { }

        public string Value { get { return Record.Value; } set { Record.Value = value; } }
    }

    /// <summary>
    /// A group the contact belongs to; its name is the manager's group of that id.
    /// </summary>
    class ContactGroupProperty : ContactProperty<ContactRecord.GroupPropertyRecord>, IContactGroupProperty
    {
        private readonly ContactManager manager;

        internal ContactGroupProperty(ContactManager manager, ContactRecord.GroupPropertyRecord record)
            : base(record)
        {
            this.manager = manager;
        }

        public int GroupId { get { return Record.GroupId; } set { Record.GroupId = value; } }

        public string Name
        {
            get
            {
                IContactGroup group = manager.Groups.Find(GroupId);
                return group != null ? group.Name : null;
            }
        }
    }
}
