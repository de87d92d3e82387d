namespace ZALRELIN.Device
{
	/// <summary>
	/// IContactOrganizationPropertyList
	/// </summary>
	public interface IContactOrganizationPropertyList: INamedPropertyList<IOrganizationProperty>
	{
		/// <summary>
		/// Add a Organization property item with given data
		/// </summary>
		/// <param name="name"></param>
		/// <param name="company"></param>
		/// <param name="title"></param>
		/// <returns></returns>
		IOrganizationProperty Add(string name, string company, string title);

		/// <summary>
		/// Add a Organization property item with given data
		/// </summary>
		/// <param name="labelId"></param>
		/// <param name="company"></param>
		/// <param name="title"></param>
		/// <returns></returns>
		IOrganizationProperty Add(int labelId, string company, string title);
	}
}
