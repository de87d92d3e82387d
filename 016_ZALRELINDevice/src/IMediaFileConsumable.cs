namespace ZALRELIN.Device
{
    /// <summary>
	/// IMediaFileConsumable interface
	/// </summary>
	public interface IMediaFileConsumable : IFileMedia
	{
		/// <summary>
		/// Get a buffered file consumer object
		/// </summary>
		IFileConsumer GetFileConsumer(bool buffered = false);
	}
}
