namespace ZALRELIN.Device
{
	/// <summary>
	/// IContact2
	/// </summary>
	public interface IContact2 : IContact
	{
		/// <summary>
		/// Maiden name of contact
		/// </summary>
		string MaidenName { get; set; }

		/// <summary>
		/// Social profiles of contact
		/// </summary>
		IContactIMPropertyList SocialProfiles { get; }

		/// <summary>
		/// RelatedNames of contact
		/// </summary>
		IContactNormalPropertyList RelatedNames { get; }
	}
}
