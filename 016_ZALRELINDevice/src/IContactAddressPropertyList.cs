namespace ZALRELIN.Device
{
	/// <summary>
	/// List of postal addresses of a contact.
	/// </summary>
	public interface IContactAddressPropertyList : IContactNormalPropertyList<IAddressProperty>
	{
	}
}
