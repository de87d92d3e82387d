namespace ZALRELIN.Device
{
	/// <summary>
	/// Read state of an iOS message
	/// </summary>
	public enum IOSSmsReadState
	{
		/// <summary>
		/// Not read yet
		/// </summary>
		NOTREAD,
		/// <summary>
		/// Has been read
		/// </summary>
		READ,
		/// <summary>
		/// Returned to send server
		/// </summary>
		BOUNCED
	}

	/// <summary>
	/// IIOSSmsItem
	/// </summary>
	public interface IIOSSmsItem : ISmsItem, IIntIdKeyDataItem, IMobileItemSync 
	{
        /// <summary>
        /// Identifier for the message that is separate from the integer Id.
        /// </summary>
        string UID { get; set; }

        string MimeType { get; }

        /// <summary>
        /// Raw message body; MimeType describes its format.
        /// </summary>
        byte[] Payload { get; }
	}
}
