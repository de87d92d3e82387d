namespace ZALRELIN.Device
{
	/// <summary>
	/// Kind of a contact account
	/// </summary>
	public enum AccountKind
	{
		/// <summary>
		/// Account kept on the phone itself
		/// </summary>
		Local = 0,

		/// <summary>
		/// Account named by an email address
		/// </summary>
		Email = 1,
	}
}
