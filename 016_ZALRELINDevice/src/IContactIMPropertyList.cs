namespace ZALRELIN.Device
{
	/// <summary>
	/// List of IM addresses or social profiles; each entry also carries its service provider.
	/// </summary>
	public interface IContactIMPropertyList : IContactNormalPropertyList<IContactIMProperty>
	{
	}
}
