namespace ZALRELIN.Device
{
	/// <summary>
	/// A blocked number
	/// </summary>
	public interface IBlockedCallItem : IDataItem, IIntIdKeyDataItem, IMobileItemSync
	{
		/// <summary>
		/// Number in canonical form
		/// </summary>
		string Number { get; set; }

		/// <summary>
		/// Number as it was entered
		/// </summary>
		string UnCanonNumber { get; set; }
	}
}
