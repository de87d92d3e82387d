using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// ICallItem
	/// </summary>
	public interface ICallItem : IRWIntIdKeyDataItem, IMobileItemSync
	{
		/// <summary>
		/// Phone number
		/// </summary>
		string Number { get; }

		/// <summary>
		/// Phone call start time
		/// </summary>
		DateTime Time { get; }

		/// <summary>
		/// Phone call duration
		/// </summary>
		TimeSpan Duration { get; }

		/// <summary>
		/// Call type
		/// </summary>
		CallType CallType { get; }

		/// <summary>
		/// Extension call type
		/// </summary>
		ExtCallType ExtCallType { get; set; }

		/// <summary>
		/// Service Provider
		/// </summary>
		string ServiceProvider { get; set; }

		/// <summary>
		/// Contact ID
		/// </summary>
		int ContactId { get; }

		/// <summary>
		/// Read flag
		/// </summary>
		bool Read { get; set; }

		/// <summary>
		/// Contact Name
		/// </summary>
		string ContactName { get; }

		/// <summary>
		/// Order by this
		/// </summary>
		string Location { get; set; }

		/// <summary>
		/// UID
		/// </summary>
		string UID { get; set; }
	}
}
