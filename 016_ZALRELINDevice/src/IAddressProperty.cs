namespace ZALRELIN.Device
{
	/// <summary>
	/// Postal address of a contact; Value holds the whole address line, the other members its parts.
	/// </summary>
	public interface IAddressProperty : IContactNormalProperty
	{
		string Country { get; set; }
		string CountryCode { get; set; }
		/// <summary>
		/// Province or state
		/// </summary>
		string Province { get; set; }
		string City { get; set; }
		/// <summary>
		/// District inside the city
		/// </summary>
		string SubLocality { get; set; }
		string Street { get; set; }
		string Address { get; set; }
		string PostalCode { get; set; }
		string POBox { get; set; }
		string ExtendedData { get; set; }
	}
}
