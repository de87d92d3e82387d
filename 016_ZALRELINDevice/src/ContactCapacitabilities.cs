using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Features that a contact manager supports
	/// </summary>
	[Flags]
	public enum ContactCapacitabilities
	{
		None = 0x00,
		BaseInfo = 0x01,
		PhoneNumbers = 0x02,
		Organizations = 0x04,
		Groups = 0x08,
		Accounts = 0x10,
		PictureSupport = 0x20,
		RingtoneSupport = 0x40,
		RecentlyContactSupport = 0x80,
		All = 0xFF,
	}
}
