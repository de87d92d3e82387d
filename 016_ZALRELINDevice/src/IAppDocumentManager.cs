namespace ZALRELIN.Device
{
	/// <summary>
	/// Manager of the documents that applications keep on the device
	/// </summary>
	public interface IAppDocumentManager : IMobileResManager, IMobileReadSync, IMediaCapacitability
	{
		/// <summary>
		/// Applications that have documents
		/// </summary>
		IAppDocumentList Apps { get; }
	}
}
