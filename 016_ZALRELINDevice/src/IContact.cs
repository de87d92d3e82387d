using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IContact
	/// 
	/// <para />Note Contact actually represents "(ABPerson, ABGroup, ABRecord)". All ABPerson and ABGroup are Contacts.
	/// </summary>
	public interface IContact : IDataItem, IIntIdKeyDataItem, IAccount, IMobileItemSync
	{
		/// <summary>
		/// Given name of contact
		///
		/// <para />Note if you edit GivenName in iPhone, FullName and FormalName are changed also.
		/// </summary>
		string GivenName { get; set; }

		/// <summary>
		/// Middle name of contact
		/// </summary>
		string MiddleName { get; set; }

		/// <summary>
		/// Family name of contact
		/// </summary>
		string FamilyName { get; set; }

		/// <summary>
		/// Full name of contact
		/// 
		/// <para />Note if you edit FullName in iPhone, GivenName and FormalName are changed also.
		/// </summary>
		string FullName { get; set; }

		/// <summary>
		/// Formal name of contact
		/// 
		/// <para />Note if you edit FormalName in iPhone, GivenName and FullName are changed also.
		/// </summary>
		string FormalName { get; set; }

		/// <summary>
		/// Photo data
		/// </summary>
		byte[] PictureData { get; set; }

		/// <summary>
		/// Get or set photo file
		/// 
		/// <para />Note: this property is supported after iOS 4.x.x.
		/// </summary>
		string Picture { get; set; }

		/// <summary>
		/// Contact's Ringtone file path
		/// 
		/// <para />Note: this property is supported after iOS 4.x.x.
		/// </summary>
		string RingTone { get; set; }

		/// <summary>
		/// The time that the contact was created on the device
		/// </summary>
		DateTime CreateTime { get; set; }

		/// <summary>
		/// The most recently time that the contact was modified on the device
		/// </summary>
		DateTime ModifiedTime { get; set; }

		/// <summary>
		/// Prefix of Contact name
		/// </summary>
		string Prefix { get; set; }

		/// <summary>
		/// Suffix of Contact name
		/// </summary>
		string Suffix { get; set; }

		/// <summary>
		/// Pronunciation of first name
		/// </summary>
		string GivenPronunciation { get; set; }

		/// <summary>
		/// Pronunciation of Last name
		/// </summary>
		string FamilyPronunciation { get; set; }

		/// <summary>
		/// Pronunciation of middle name
		/// </summary>
		string MiddlePronunciation { get; set; }

		/// <summary>
		/// Favorited
		/// </summary>
		bool Favorited { get; set; }

		/// <summary>
		/// The groups that the Contact belongs to
		/// </summary>
		IContactGroupPropertyList Groups { get; }

		/// <summary>
		/// Phone numbers of contact
		/// </summary>
		IContactNormalPropertyList PhoneNumbers { get; }

		/// <summary>
		/// Email addresses of contact
		/// </summary>
		IContactNormalPropertyList Emails { get; }

		/// <summary>
		/// IM addresses of contact
		/// </summary>
		IContactIMPropertyList IMAddresses { get; }

		/// <summary>
		/// Addresses of contact
		/// </summary>
		IContactAddressPropertyList Addresses { get; }

		/// <summary>
		/// Organizations of contact
		/// </summary>
		IContactOrganizationPropertyList Organizations { get; }

		/// <summary>
		/// Web site URLs of contact
		/// </summary>
		IContactNormalPropertyList Websites { get; }

		/// <summary>
		/// NickNames of contact
		/// </summary>
		IContactStringPropertyList NickNames { get; }

		/// <summary>
		/// Note
		/// </summary>
		IContactStringPropertyList Notes { get; }

		/// <summary>
		/// Date properties, properties: anniversary, and birthday
		/// </summary>
		IContactDatePropertyList Dates { get; }

		/// <summary>
		/// Instant Messge addresses. //email-type IM addresses.
		/// </summary>
		IContactNormalPropertyList Sips { get; }
	}
}
