namespace ZALRELIN.Device
{
	/// <summary>
	/// Extended kind of a call: a plain phone call or a FaceTime call
	/// </summary>
	public enum ExtCallType
	{
		None = 0,
		FaceTimeAudio = 1,
		FaceTimeVideo = 2,
	}
}
