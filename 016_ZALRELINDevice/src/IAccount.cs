namespace ZALRELIN.Device
{
	/// <summary>
	/// An item that belongs to an account of the phone (contacts, groups, calendars).
	/// </summary>
	public interface IAccount
	{
		string AccountName { get; set; }
		string AccountType { get; set; }
	}
}
