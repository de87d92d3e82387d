using System;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// One contact of the archive. Each kind of property is a list over its array in the record:
    /// a change to a list writes the array back and marks the contact modified.
    /// </summary>
    class Contact : DeviceObject<ContactRecord>, IContact2
    {
        private ContactManager owner;

        public Contact(ContactManager owner)
        {
            this.owner = owner;
            Record.CreateTime = Record.ModifiedTime = DateTime.Now;
        }

        public Contact(ContactManager owner, ContactRecord record)
        {
            this.owner = owner;
            this.Record = record;
        }

        internal ContactManager Owner
        {
            get { return owner; }
        }

        public int Id { get { return Record.Id; } set { Record.Id = value; } }
        public string AccountName { get { return Record.AccountName; } set { Record.AccountName = value; } }
        public string AccountType { get { return Record.AccountType; } set { Record.AccountType = value; } }
        public string GivenName { get { return Record.GivenName; } set { Record.GivenName = value; } }
        public string MiddleName { get { return Record.MiddleName; } set { Record.MiddleName = value; } }
        public string FamilyName { get { return Record.FamilyName; } set { Record.FamilyName = value; } }
        public string MaidenName { get { return Record.MaidenName; } set { Record.MaidenName = value; } }
        public string FullName { get { return Record.FullName; } set { Record.FullName = value; } }
        public string FormalName { get { return Record.FormalName; } set { Record.FormalName = value; } }
        public byte[] PictureData { get { return Record.PictureData; } set { Record.PictureData = value; } }
        public string Picture { get { return Record.Picture; } set { Record.Picture = value; } }
        public string RingTone { get { return Record.RingTone; } set { Record.RingTone = value; } }
        public DateTime CreateTime { get { return Record.CreateTime; } set { Record.CreateTime = value; } }
        public DateTime ModifiedTime { get { return Record.ModifiedTime; } set { Record.ModifiedTime = value; } }
        public string Prefix { get { return Record.Prefix; } set { Record.Prefix = value; } }
        public string Suffix { get { return Record.Suffix; } set { Record.Suffix = value; } }
        public string GivenPronunciation { get { return Record.GivenPronunciation; } set { Record.GivenPronunciation = value; } }
        public string FamilyPronunciation { get { return Record.FamilyPronunciation; } set { Record.FamilyPronunciation = value; } }
        public string MiddlePronunciation { get { return Record.MiddlePronunciation; } set { Record.MiddlePronunciation = value; } }
        public bool Favorited { get { return Record.Favorited; } set { Record.Favorited = value; } }

        public IContactGroupPropertyList Groups
        {
            get { return new ContactGroupPropertyList(this); }
        }

        public IContactNormalPropertyList PhoneNumbers
        {
            get { return new ContactNormalPropertyList(this, PropertyLabelType.Number, r => r.PhoneNumbers, (r, v) => r.PhoneNumbers = v); }
        }

        public IContactNormalPropertyList Emails
        {
            get { return new ContactNormalPropertyList(this, PropertyLabelType.Email, r => r.Emails, (r, v) => r.Emails = v); }
        }

        public IContactNormalPropertyList Websites
        {
            get { return new ContactNormalPropertyList(this, PropertyLabelType.WebSites, r => r.Websites, (r, v) => r.Websites = v); }
        }

        public IContactNormalPropertyList Sips
        {
            get { return new ContactNormalPropertyList(this, PropertyLabelType.SipAddress, r => r.Sips, (r, v) => r.Sips = v); }
        }

        public IContactNormalPropertyList RelatedNames
        {
            get { return new ContactNormalPropertyList(this, PropertyLabelType.Custom, r => r.RelatedNames, (r, v) => r.RelatedNames = v); }
        }

        public IContactIMPropertyList IMAddresses
        {
            get { return new ContactIMPropertyList(this, PropertyLabelType.Im, r => r.IMAddresses, (r, v) => r.IMAddresses = v); }
        }

        public IContactIMPropertyList SocialProfiles
        {
            get { return new ContactIMPropertyList(this, PropertyLabelType.IMProviders, r => r.SocialProfiles, (r, v) => r.SocialProfiles = v); }
        }

        public IContactAddressPropertyList Addresses
        {
            get { return new ContactAddressPropertyList(this); }
        }

        public IContactOrganizationPropertyList Organizations
        {
            get { return new ContactOrganizationPropertyList(this); }
        }

        public IContactStringPropertyList NickNames
        {
            get { return new ContactStringPropertyList(this, r => r.NickNames, (r, v) => r.NickNames = v); }
        }

        public IContactStringPropertyList Notes
        {
            get { return new ContactStringPropertyList(this, r => r.Notes, (r, v) => r.Notes = v); }
        }

        public IContactDatePropertyList Dates
        {
            get { return new ContactDatePropertyList(this); }
        }
    }
}
