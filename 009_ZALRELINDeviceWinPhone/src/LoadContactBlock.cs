/*
 * Parses one contact record from a raw byte block into a ContactRecord with names, addresses,
 * email, phones, organization, website, dates, nicknames, picture and groups. ParseBlock reads the
 * block header itself, walks the tagged top-level fields, and expands the fourth one, if its tag
 * is 0xA, into nested tagged sub-fields, each routed by tag into one of the per-kind holder
 * fields. AddDetail then copies every non-empty holder into the lists and assigns them as arrays
 * on the record, so it has to run after all sub-fields are read. InnerContactRecord creates the
 * record and group list on first use, and Data hands out the InnerContactRecord.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using ZALRELIN.Device.WinPhone.Serialization;
using ZALRELIN.Device.Backup.Serialization;
using System.Globalization;

namespace ZALRELIN.Device.WinPhone
{
    internal class LoadContactBlock<T> : BaseLoadBlock<T> where T : class
    {
        public LoadContactBlock(string databaseName)
            : base(databaseName)
        {
        }
        /// <summary>
        /// Null until the nested contact field is found; while it is null AddDetail does nothing.
        /// </summary>
        InnerContactRecord contact;
        /// <summary>
        /// These lists and the holders below are filled by ParseBlock and AddDetail and are never
        /// cleared, so their state carries over between ParseBlock calls on one instance.
        /// </summary>
        List<ContactRecord.AddressPropertyRecord> address = new List<ContactRecord.AddressPropertyRecord>();
        List<ContactRecord.NormalPropertyRecord> emails = new List<ContactRecord.NormalPropertyRecord>();
        List<ContactRecord.OrganizationPropertyRecord> organizations = new List<ContactRecord.OrganizationPropertyRecord>();
        List<ContactRecord.NormalPropertyRecord> websites = new List<ContactRecord.NormalPropertyRecord>();
        List<ContactRecord.NormalPropertyRecord> phones = new List<ContactRecord.NormalPropertyRecord>();
        List<ContactRecord.DatePropertyRecord> dates = new List<ContactRecord.DatePropertyRecord>();
        List<ContactRecord.StringPropertyRecord> nickNames = new List<ContactRecord.StringPropertyRecord>();
        /// <summary>
        /// One holder per address kind, email, organization, website, phone slot and date; for most
        /// tags a later sub-field overwrites the holder's value, so the slot keeps the last one.
        /// </summary>
        ContactRecord.AddressPropertyRecord home = new ContactRecord.AddressPropertyRecord();
        ContactRecord.AddressPropertyRecord work = new ContactRecord.AddressPropertyRecord();
        ContactRecord.NormalPropertyRecord email = new ContactRecord.NormalPropertyRecord();
        ContactRecord.OrganizationPropertyRecord organization = new ContactRecord.OrganizationPropertyRecord();
        ContactRecord.NormalPropertyRecord website = new ContactRecord.NormalPropertyRecord();
        ContactRecord.NormalPropertyRecord phonework = new ContactRecord.NormalPropertyRecord();
        ContactRecord.NormalPropertyRecord phonework2 = new ContactRecord.NormalPropertyRecord();
        ContactRecord.NormalPropertyRecord phonehome = new ContactRecord.NormalPropertyRecord();
        ContactRecord.NormalPropertyRecord phonehome2 = new ContactRecord.NormalPropertyRecord();
        ContactRecord.NormalPropertyRecord mobile = new ContactRecord.NormalPropertyRecord();
        ContactRecord.NormalPropertyRecord mobile2 = new ContactRecord.NormalPropertyRecord();
        ContactRecord.NormalPropertyRecord workfax = new ContactRecord.NormalPropertyRecord();
        ContactRecord.NormalPropertyRecord homefax = new ContactRecord.NormalPropertyRecord();
        ContactRecord.NormalPropertyRecord phoneother = new ContactRecord.NormalPropertyRecord();
        ContactRecord.DatePropertyRecord birthday = new ContactRecord.DatePropertyRecord();
        ContactRecord.DatePropertyRecord anniversary = new ContactRecord.DatePropertyRecord();

        /// <summary>
        /// Returns the offset after the last top-level field read. It does not call the base
        /// ParseBlock, so the inherited header properties stay at their defaults and the header
        /// values are held in locals.
        /// </summary>
        public override int ParseBlock(byte[] datas, int start)
        {
            try
            {
                short len = BitConverter.ToInt16(datas, start);
                start += 2;
                if (len < 0) // consecutive data block
                {
                    // If 13 or fewer bytes remain after the skipped six, the method returns at
                    // once without building a contact or running AddDetail.
                    start += 6;
                    if (start + 13 >= datas.Length)
                    {
                        return start;
                    }
                }
                // Same header layout as the base class: 4-byte total record length, 1-byte
                // version, 2-byte handle, 4-byte unique ID.
                int totalRL = BitConverter.ToInt32(datas, start);
                start += 4;
                byte dbver = datas[start];
                start++;
                short dbHandle = BitConverter.ToInt16(datas, start);
                start += 2;
                int dbUID = BitConverter.ToInt32(datas, start);
                start += 4;

                short totalLen = 0; //DB data length
                // countFlag works like flag in the call-log parsers: it starts at 7 and grows by 3
                // + totalLen per field until it reaches totalRL.
                int countFlag = 7;
                int count = 0;         
                while (countFlag > 0)
                {
                    count++;
                    totalLen = BitConverter.ToInt16(datas, start);
                    start += 2;
                    byte fieldTag = datas[start];
                    start++;
                    // Stops on a non-positive length or a payload that would run past the array.
                    if (start + totalLen > datas.Length || totalLen <= 0)
                    {
                        break;
                    }
                    // Only the fourth top-level field, and only when its tag is 0xA, is expanded
                    // into contact sub-fields; every other field is skipped by length. Example:
                    // with tags 1, 2, 3, 0xA the last one is expanded, but a 0xA in third place is
                    // not.
                    if (count == 4 && fieldTag == 0xA)
                    {
                        int dataTotalLength = 0;
                        int startTag = start;
                        contact = new InnerContactRecord();
                        // Sub-fields use the same 2-byte length, 1-byte type and payload layout;
                        // dataTotalLength sums 3 + dataLen per sub-field until it reaches
                        // totalLen. Example: totalLen 20 with sub-fields of length 5 and 12 gives
                        // 8, then 23, ending after the second.
                        while (dataTotalLength < totalLen)//contact content 
                        {
                            short dataLen = BitConverter.ToInt16(datas, startTag);
                            startTag += 2;
                            byte type = datas[startTag];
                            startTag++;

                            dataTotalLength += (dataLen + 3);
                            String text = "";
                            // The payload is copied into buffer and also mapped byte-for-byte to
                            // chars in text as the default value; a negative dataLen or a payload
                            // past the array end throws, and the catch ends the parse.
                            byte[] buffer = new byte[dataLen];
                            Array.Copy(datas, startTag, buffer, 0, dataLen);
                            for (int j = 0; j < buffer.Length; j++)
                            {
                                text = text + (char)buffer[j];
                            }
                            // For these types the first payload byte selects how the rest is
                            // decoded: 1 means big-endian UTF-16, anything else UTF-8. Example:
                            // payload 01 00 41 gives "A", and 00 41 also gives "A". A zero-length
                            // payload makes buffer[0] throw.
                            if (type == 161 || type == 160 || type == 197 || type == 163 || type == 166 || type == 167 || type == 169 || type == 170 || type == 198 || type == 199 || type == 200 || type == 187 || type == 214)
                            {
                                if (buffer[0] == 1)
                                {
                                    text = Encoding.BigEndianUnicode.GetString(datas, startTag + 1, dataLen - 1);
                                }
                                else
                                {
                                    text = Encoding.UTF8.GetString(datas, startTag + 1, dataLen - 1);
                                }
                            }
                            // NUL characters are trimmed from both ends of every value before it
                            // is stored.
                            text = text.Trim( new char[]{'\0'});
                            startTag += dataLen;
                            switch (type)
                            {
                                case 0x20:
                                case 0xA0:
                                    // The first name text fills GivenName, the second fills
                                    // FamilyName, and any later one is ignored; a GivenName
                                    // holding a single NUL counts as empty.
                                    if (string.IsNullOrEmpty(contact.Record.GivenName) || contact.Record.GivenName == "\0")
                                    {
                                        contact.Record.GivenName = text;
                                    }
                                    else if (string.IsNullOrEmpty(contact.Record.FamilyName))
                                    {
                                        contact.Record.FamilyName = text;
                                    }
                                    break; 
                                case 0x3d:
                                    // 0x3d fills only an empty home address, while 0x3e fills it
                                    // if empty and otherwise goes to ExtendedData; 0x23/0xA3 and
                                    // 0x24 do the same for the work address.
                                    if (string.IsNullOrEmpty(home.Address))
                                    {
                                        home.Address = text;
                                    }
                                        
                                    break;
                                case 0x3e:
                                    if(string.IsNullOrEmpty(home.Address))
                                    {
                                        home.Address = text;
                                    }
                                    else
                                    {
                                        home.ExtendedData = text;
                                    }
                                    break;
                                case 0x45:
                                case 0xC5:
                                    home.City = text;
                                    break;
                                case 0x46:
                                case 0xC6:
                                    home.Province = text;
                                    break;
                                case 0x47:
                                case 0xC7:
                                    home.PostalCode = text;
                                    break;
                                case 0x48:
                                case 0xC8:
                                    home.Country = text;
                                    break;
                                case 0x23:
                                case 0xA3:
                                    if (string.IsNullOrEmpty(work.Address))
                                    {
                                        work.Address = text;
                                    }
                                    
                                    break;
                                case 0x24:
                                    if (string.IsNullOrEmpty(work.Address))
                                    {
                                        work.Address = text;
                                    }
                                    else
                                    {
                                        work.ExtendedData = text;
                                    }
                                    break;
                                case 0x26:
                                case 0xA6:
                                    work.City = text;
                                    break;
                                case 0x27:
                                case 0xA7:
                                    work.Province = text;
                                    break;
                                case 0x28:
                                    work.PostalCode = text;
                                    break;
                                case 0x29:
                                case 0xA9:
                                    work.Country = text;
                                    break;
                                case 0x01:
                                    email.Value = text;
                                    break;
                                case 0x21:
                                case 0xA1:
                                    organization.Company = text;
                                    break;
                                case 0x2A:
                                case 0xAA:
                                    organization.Job = text;
                                    break;
                                case 0x36:
                                    website.Value = text;
                                    break;
                                case 0x37:
                                    organization.Title = text;
                                    break;
                                case 0x3B:
                                case 0xBB:
                                    string[] groupNames=null;
                                    // A comma-separated value becomes one group record per part,
                                    // so "A,B" adds groups A and B; a value without commas adds
                                    // one group, even if it is empty.
                                    if (text.Contains(","))
                                    {
                                        groupNames = text.Split(',');
                                    }
                                    else
                                    {
                                        groupNames=new string[]{text};
                                    }
                                    foreach (string name in groupNames)
                                    {
                                        ContactGroupRecord groupRecord = new ContactGroupRecord();
                                        groupRecord.Name = name;
                                        contact.Groups.Add(groupRecord);
                                    }
                                    

                                    break;
                                // Each phone tag fills its own fixed slot, copies the label into
                                // Name and sets Primary to 1; a repeated tag overwrites that
                                // slot's value.
                                case 0x06://phone work
                                    phonework.LabelName = "PhoneWork";
                                    phonework.Value = text ;
                                    phonework.Name = phonework.LabelName;
                                    phonework.Primary = 1;
                                    break;
                                case 0x10://phone work2
                                    phonework2.LabelName = "PhoneWork2";
                                    phonework2.Value = text;
                                    phonework2.Name = phonework2.LabelName;
                                    phonework2.Primary = 1;
                                    break;
                                case 0x07:
                                    phonehome.LabelName = "PhoneHome";
                                    phonehome.Value = text;
                                    phonehome.Name = phonehome.LabelName;
                                    phonehome.Primary = 1;
                                    break;
                                case 0x11:
                                    phonehome2.LabelName = "PhoneHome2";
                                    phonehome2.Value = text;
                                    phonehome2.Name = phonehome2.LabelName;
                                    phonehome2.Primary = 1;
                                    break;
                                case 0x08:
                                    mobile.LabelName = "Mobile";
                                    mobile.Value = text;
                                    mobile.Name = mobile.LabelName;
                                    mobile.Primary = 1;
                                    break;
                                case 0x13:
                                    mobile2.LabelName = "Mobile2";
                                    mobile2.Value = text;
                                    mobile2.Name = mobile2.LabelName;
                                    mobile2.Primary = 1;
                                    break;
                                case 0x12:
                                    phoneother.LabelName = "PhoneOther";
                                    phoneother.Value = text;
                                    phoneother.Name = phoneother.LabelName;
                                    phoneother.Primary = 1;
                                    break;
                                case 0x14:
                                    homefax.LabelName = "Home Fax";
                                    homefax.Value = text;
                                    homefax.Name = homefax.LabelName;
                                    homefax.Primary = 1;
                                    break;
                                case 0x03:
                                    workfax.LabelName = "Work Fax";
                                    workfax.Value = text;
                                    workfax.Name = workfax.LabelName;
                                    workfax.Primary = 1;
                                    break;
                                case 0x52://birthday
                                    DateTime bDate;
                                    // The text must match day/month/four-digit year exactly, such
                                    // as "05/03/1990" for 5 March 1990; otherwise birthday keeps
                                    // its previous value.
                                    if (DateTime.TryParseExact(text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out bDate))
                                    {
                                        birthday.Value = bDate;
                                    }
                                    break;
                                case 0x53://anniversary
                                    DateTime aDate;
                                    if (DateTime.TryParseExact(text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out aDate))
                                    {
                                        anniversary.Value = aDate;
                                    }
                                    break;
                                case 0x4d://picture byte buffer
                                    // Stores the raw payload bytes, not the decoded text.
                                    contact.Record.PictureData = buffer;
                                    break;
                                case 0x56:
                                case 0xD6:
                                    // Each nickname sub-field adds a new entry instead of
                                    // overwriting a holder.
                                    ContactRecord.StringPropertyRecord nickNameProperty = new ContactRecord.StringPropertyRecord();
                                    nickNameProperty.Value = text;
                                    nickNames.Add(nickNameProperty);
                                    break;
                            }
                        }
                       
                    }
                    // Every top-level field, expanded or not, is skipped by its declared length,
                    // so the offset does not depend on how far the nested loop read.
                    start += totalLen;
                    countFlag = countFlag + 3 + totalLen;
                    if (countFlag >= totalRL)
                    {
                        break;
                    }
                }

                // Runs only when the loop ends without an exception; after an exception the catch
                // returns without it, so the arrays set there stay unassigned.
                AddDetail();
                return start;
            }
            catch (Exception e)
            {
                Trace.WriteLine("wp Parse BBB Contact error:" + e.Message);
                return start;
            }
        }

        /// <summary>
        /// Moves each holder that has content into its list and assigns the lists as arrays on the
        /// record. An address goes in if any of its text fields is non-empty; phones are added in a
        /// fixed order: home, home 2, work, work 2, mobile, mobile 2, work fax, home fax, other.
        /// </summary>
        void AddDetail()
        {
            if (contact != null)
            {
                if (!string.IsNullOrEmpty(home.Address) || !string.IsNullOrEmpty(home.City) || !string.IsNullOrEmpty(home.Country) || !string.IsNullOrEmpty(home.Province) || !string.IsNullOrEmpty(home.Street) || !string.IsNullOrEmpty(home.PostalCode) || !string.IsNullOrEmpty(home.POBox) || !string.IsNullOrEmpty(home.ExtendedData))
                {
                    address.Add(home);
                }
                if (!string.IsNullOrEmpty(work.Address) || !string.IsNullOrEmpty(work.City) || !string.IsNullOrEmpty(work.Country) || !string.IsNullOrEmpty(work.Province) || !string.IsNullOrEmpty(work.Street) || !string.IsNullOrEmpty(work.PostalCode) || !string.IsNullOrEmpty(work.POBox) || !string.IsNullOrEmpty(work.ExtendedData))
                {
                    address.Add(work);
                }
                contact.Record.Addresses = address.ToArray();

                if (!string.IsNullOrEmpty(email.Value))
                {
                    emails.Add(email);
                }
                contact.Record.Emails = emails.ToArray();

                // An organization is kept only when Company is set; a job or title on its own is
                // not added.
                if (!string.IsNullOrEmpty(organization.Company))
                {
                    organizations.Add(organization);
                }
                contact.Record.Organizations = organizations.ToArray();

                if (!string.IsNullOrEmpty(website.Value)) 
                {
                    websites.Add(website);
                }
                contact.Record.Websites = websites.ToArray();

                if (!string.IsNullOrEmpty(phonehome.Value)) 
                {
                    phones.Add(phonehome);
                }
                if (!string.IsNullOrEmpty(phonehome2.Value)) 
                {
                    phones.Add(phonehome2);
                }
                if (!string.IsNullOrEmpty(phonework.Value)) 
                {
                    phones.Add(phonework);
                }
                if (!string.IsNullOrEmpty(phonework2.Value)) 
                {
                    phones.Add(phonework2);
                }
                if (!string.IsNullOrEmpty(mobile.Value))
                {
                    phones.Add(mobile);
                }
                if (!string.IsNullOrEmpty(mobile2.Value))
                {
                    phones.Add(mobile2);
                }
                if (!string.IsNullOrEmpty(workfax.Value)) 
                {
                    phones.Add(workfax);
                }
                if (!string.IsNullOrEmpty(homefax.Value)) 
                {
                    phones.Add(homefax); 
                }
                if (!string.IsNullOrEmpty(phoneother.Value)) 
                {
                    phones.Add(phoneother);
                }
               contact.Record.PhoneNumbers=phones.ToArray();

                // The birthday is kept only when it is later than 1800-01-01, the anniversary only
                // when it is later than 1 January of year 1, the smallest DateTime.
                DateTime dt = new DateTime(1800, 1, 1);
                if(birthday.Value>dt)
                {
                    dates.Add(birthday);
                }
                 dt = new DateTime(1, 1, 1);
                if (anniversary.Value > dt)
                {
                    dates.Add(anniversary);
                }
                contact.Record.Dates = dates.ToArray();
                // Every parsed contact gets fixed account name and type literals, and its created
                // and modified times are set to the current local time.
                contact.Record.AccountName = "BlackBerry";
                contact.Record.AccountType = "BlackBerry";
                contact.Record.CreateTime = DateTime.Now;
                contact.Record.ModifiedTime = DateTime.Now;
                contact.Record.NickNames = nickNames.ToArray();
            }
        }

        /// <summary>
        /// Casts the InnerContactRecord itself with as, so T must be compatible with
        /// InnerContactRecord to get a non-null result.
        /// </summary>
        internal override T Data
        {
            get
            {
                return this.contact as T;
            }
        }
    }

    /// <summary>
    /// Wraps a ContactRecord and its group list and creates each on first access.
    /// </summary>
    internal class InnerContactRecord
    {
        private ContactRecord record;
        public ContactRecord Record
        {
            
            get 
            {
                // On first access the record gets empty IM address, SIP, note and nickname arrays,
                // so those start out non-null even if parsing sets nothing.
                if (record == null)
                {
                    record = new ContactRecord();
                    record.IMAddresses = new ContactRecord.IMAddressPropertyRecord[0];
                    record.Sips = new ContactRecord.NormalPropertyRecord[0];
                    record.Notes = new ContactRecord.StringPropertyRecord[0];
                    record.NickNames = new ContactRecord.StringPropertyRecord[0];
                }
                return record; 
            }
        }

        private List<ContactGroupRecord> groups;
        public List<ContactGroupRecord> Groups
        {
            get
            {
                if (groups == null)
                {
                    groups = new List<ContactGroupRecord>();
                }
                return groups;
            }
        }
    }
}
