namespace ZALRELIN.Device
{
	/// <summary>
	/// List of plain labelled values (phone numbers, emails, web sites, SIP addresses ...).
	/// </summary>
	public interface IContactNormalPropertyList : IContactNormalPropertyList<IContactNormalProperty>
	{
	}
}
