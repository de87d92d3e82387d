namespace ZALRELIN.Device
{
	/// <summary>
	/// One participant of a message thread: the number and, when it matches a contact, the contact.
	/// </summary>
	public class SmsContactName
	{
		public string Number { get; set; }

		/// <summary>
		/// Id of the matching contact; 0 when no contact matches
		/// </summary>
		public int ContactId { get; set; }

		/// <summary>
		/// Name of the matching contact; null when no contact matches
		/// </summary>
		public string ContactName { get; set; }
	}
}
