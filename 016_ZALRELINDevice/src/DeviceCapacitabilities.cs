using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Features of a device; bit flags. Contacts, Messages are other names of Contact, SMS;
	/// Photo2 includes ScreenShot, Multimedia is photos, music and video together.
	/// </summary>
	[Flags]
	public enum DeviceCapacitabilities : long
	{
		None = 0,
		Contact = 0x01,
		Contacts = Contact,
		SMS = 0x02,
		Messages = SMS,
		Photo = 0x04,
		ScreenShot = 0x08,
		Photo2 = Photo | ScreenShot,
		Music = 0x10,
		Video = 0x20,
		Multimedia = Photo2 | Music | Video,
		App = 0x40,
		App2 = 0x80,
		AppWriteOnly = 0x100,
		AppDocument = 0x200,
		CallLog = 0x400,
		Ringtone = 0x800,
		Calendar = 0x1000,
		VoiceMemo = 0x2000,
		Note = 0x4000,
		Setting = 0x8000,
		Bookmark = 0x10000,
		BrowserHistory = 0x20000,
		Voicemail = 0x40000,
		Alarmer = 0x80000,
		AlarmerWriteOnly = 0x100000,
		DisplayName = 0x200000,
		WeChat = 0x400000,
		Whatsapp = 0x800000,
		Reminders = 0x1000000,
		StorageCard = 0x2000000,
		Advertisement = 0x4000000,
		WholeBackup = 0x8000000,
	}
}
