namespace ZALRELIN.Device
{
	/// <summary>
	/// IMediaCategory
	/// 
	/// <para />Note the category is readonly
	/// </summary>
	public interface IMediaCategory : ITitledObject, IIntIdKeyDataItem
	{
		/// <summary>
		/// Media category type of the media category
		/// </summary>
		MediaCategoryType CategoryType  { get; }
	}
}
