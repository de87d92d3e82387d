namespace ZALRELIN.Device
{
	/// <summary>
	/// ILongIdKeyDataItem
	/// </summary>
	public interface ILongIdKeyDataItem
	{
		/// <summary>
		/// Same role as the int key, but for 64-bit ids.
		/// </summary>
		long Id { get; }
	}
}
