/*
 * Stored form of one contact: name parts and their pronunciations, picture, ring tone, times,
 * account and favorite flag, plus arrays of typed property entries. Every nested property type
 * derives from PropertyRecord, so each entry carries its own Id; what an entry means is set by the
 * array that holds it and the subclass that array uses.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	class ContactRecord : DataRecord
	{
		[Obfuscation]
		public int Id;
		[Obfuscation]
		public string AccountName;
		[Obfuscation]
		public string AccountType;
		[Obfuscation]
		public string GivenName;
		[Obfuscation]
		public string MiddleName;
		[Obfuscation]
		public string FamilyName;
		[Obfuscation]
		public string MaidenName;
		[Obfuscation]
		public string FullName;
		[Obfuscation]
		public string FormalName;
		/// <summary>
		/// PictureData holds picture bytes and Picture a string; nothing here links or checks the
		/// two.
		/// </summary>
		[Obfuscation]
		public byte[] PictureData;
		[Obfuscation]
		public string Picture;
		[Obfuscation]
		public string RingTone;
		[Obfuscation]
		[DefaultValue(typeof(DateTime), "")]
		public DateTime CreateTime;
		[Obfuscation]
		[DefaultValue(typeof(DateTime), "")]
		public DateTime ModifiedTime;
		[Obfuscation]
		public string Prefix;
		[Obfuscation]
		public string Suffix;
		[Obfuscation]
		public string GivenPronunciation;
		[Obfuscation]
		public string FamilyPronunciation;
		[Obfuscation]
		public string MiddlePronunciation;
		[Obfuscation]
		public bool Favorited;
		/// <summary>
		/// Each group entry refers to a group only by its GroupId.
		/// </summary>
		[Obfuscation]
		public GroupPropertyRecord[] Groups;
		/// <summary>
		/// Emails, PhoneNumbers, Websites, Sips and RelatedNames share NormalPropertyRecord: Name,
		/// LabelName, Value and an int Primary.
		/// </summary>
		[Obfuscation]
		public NormalPropertyRecord[] Emails;
		[Obfuscation]
		public NormalPropertyRecord[] PhoneNumbers;
		/// <summary>
		/// IMAddresses and SocialProfiles share IMAddressPropertyRecord, which adds
		/// ServiceProvider.
		/// </summary>
		[Obfuscation]
		public IMAddressPropertyRecord[] IMAddresses;
		[Obfuscation]
		public AddressPropertyRecord[] Addresses;
		[Obfuscation]
		public OrganizationPropertyRecord[] Organizations;
		[Obfuscation]
		public NormalPropertyRecord[] Websites;
		/// <summary>
		/// NickNames and Notes store a bare string Value with an Id.
		/// </summary>
		[Obfuscation]
		public StringPropertyRecord[] NickNames;

		[Obfuscation]
		public StringPropertyRecord[] Notes;
		[Obfuscation]
		public NormalPropertyRecord[] Sips;
		/// <summary>
		/// Dates use DatePropertyRecord, which has a Name and a DateTime Value but no LabelName or
		/// Primary.
		/// </summary>
		[Obfuscation]
		public DatePropertyRecord[] Dates;
		[Obfuscation]
		public IMAddressPropertyRecord[] SocialProfiles;

		[Obfuscation]
		public NormalPropertyRecord[] RelatedNames;

		#region "内部类"
		/// <summary>
		/// 联系人-Record
		/// </summary>
		internal class PropertyRecord : DataRecord
		{
			/// <summary>
			/// Every nested entry type inherits this Id.
			/// </summary>
			[Obfuscation]
			public int Id;
		}

		internal class GroupPropertyRecord : PropertyRecord
		{
			[Obfuscation]
			public int GroupId;
		}

		internal class StringPropertyRecord : PropertyRecord
		{
			[Obfuscation]
			public string Value;
		}

		internal class NamedPropertyRecord : PropertyRecord
		{
			[Obfuscation]
			public string Name;
		}
		internal class NormalPropertyRecord : NamedPropertyRecord
		{
			/// <summary>
			/// 显示名称(一般是手机或者邮箱）
			/// </summary>
			[Obfuscation]
			public string LabelName;
			[Obfuscation]
			public string Value;
			[Obfuscation]
			public int Primary;
		}
		internal class IMAddressPropertyRecord : NormalPropertyRecord
		{
			[Obfuscation]
			public string ServiceProvider;
		}

		/// <summary>
		/// Address entries keep the inherited Value alongside the split fields below; this class
		/// does not fill one from the other.
		/// </summary>
		internal class AddressPropertyRecord : NormalPropertyRecord
		{
			#region IContactAddressRecord Members
			///国家 
			[Obfuscation]
			public string Country;
			/// 省/州
			[Obfuscation]
			public string Province;
			/// 市/县
			[Obfuscation]
			public string City;
			/// 区/乡
			[Obfuscation]
			public string SubLocality;
			/// 街道
			[Obfuscation]
			public string Street;
			/// 地址
			[Obfuscation]
			public string Address;
			/// 邮编
			[Obfuscation]
			public string PostalCode;
			/// 邮局
			[Obfuscation]
			public string POBox;
			/// 其它
			[Obfuscation]
			public string ExtendedData;
			[Obfuscation]
			public string CountryCode;
			#endregion
		}

		/// <summary>
		/// Organization entries inherit Value and Primary and add company and job fields, including
		/// their own Title.
		/// </summary>
		internal class OrganizationPropertyRecord : NormalPropertyRecord
		{
			#region IContactOrganizationRecord Members
			[Obfuscation]
			public string Company;
			[Obfuscation]
			public string Department;
			[Obfuscation]
			public string Job;
			[Obfuscation]
			public string Title;
			[Obfuscation]
			public string Symbol;
			[Obfuscation]
			public string CompanyPronunciation;
			[Obfuscation]
			public string OfficeLocation;

			#endregion
		}

		internal class DatePropertyRecord : NamedPropertyRecord
		{
			#region IContactDateRecord Members
			[Obfuscation]
			public DateTime Value;
			#endregion
		}
		#endregion
	}
}
