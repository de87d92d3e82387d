namespace ZALRELIN.Device
{
	/// <summary>
	/// IDeviceDictionary
	/// </summary>
	public interface IDeviceInfoDictionary : System.Collections.ICollection
	{
		/// <summary>
		/// Gets an ICollection containing the keys of the <see cref="IDeviceInfoDictionary"/>
		/// </summary>
		System.Collections.ICollection Keys { get; }

		/// <summary>
		/// Gets an ICollection containing the values in the <see cref="IDeviceInfoDictionary"/>
		/// </summary>
		System.Collections.ICollection	Values { get; }

		/// <summary>
		/// Items enumerate as key and value pairs, matching the Keys and Values collections.
		/// </summary>
		System.Collections.IDictionaryEnumerator GetEnumerator();

		/// <summary>
		/// Keys are strings; the indexer and TryGetValue use the same key form, and each key maps
		/// to one value.
		/// </summary>
		bool ContainsKey(string key);

		/// <summary>
		/// Determines whether an <see cref="IDeviceInfoDictionary"/> object contains a specific value. 
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		bool ContainsValue(object value);

		/// <summary>
		/// Assume an IDeviceInfoDictionary is not the same with a Dictionary in regulat sense, No multiple items with the same key.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		bool TryGetValue(string key, out object value);

		/// <summary>
		/// Gets or sets the value at the specified keyAssume an IDeviceInfoDictionary is not the same with a Dictionary in regulat sense
		/// <seealso cref="ZALRELIN::Device::IDeviceInfoDictionary.TryGetValue"/>
		/// </summary>
		/// <value></value>
		object this[string key] { get; }
	}
}
