using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IContactIMProperty
	/// </summary>
	public interface IContactIMProperty : IContactNormalProperty, INamedProperty, ICloneable
	{
		/// <summary>
		/// Service provider of IM Account
		/// </summary>
		string ServiceProvider { get; set; }
	}
}
