namespace ZALRELIN.Device
{
	/// <summary>
	/// Type of a call log entry. Several spellings name the same value; kCallRecord_OutGoing is a
	/// second outgoing value kept apart from kCallRecord_Outgoing, both show as outgoing.
	/// </summary>
	public enum CallType
	{
		Unknown = 0,
		kCallRecord_Unknow = Unknown,

		In = 1,
		Incoming = In,
		kCallRecord_Incoming = In,

		Out = 2,
		Outgoing = Out,
		kCallRecord_Outgoing = Out,

		Miss = 3,
		Missed = Miss,
		kCallRecord_Missed = Miss,

		Reject = 4,
		kCallRecord_Rejected = Reject,

		Block = 5,

		kCallRecord_OutGoing = 6,
	}
}
