namespace ZALRELIN.Device
{
	/// <summary>
	/// Audio video file type enumeration
	/// <para><see cref="ZALRELIN::Device::IMediaCapacitability.SupportFileExtensions"/></para>
	/// </summary>
	public enum MediaFileExtensions
	{
		/// <summary>
		/// unknown type
		/// </summary>
		Invalid,
		/// <summary>
		/// Microsoft Playlists WPL file (ext *.wpl)
		/// </summary>
		WPLPlaylist,
		/// <summary>
		/// WMV Video file WMV (ext *.wmv)
		/// </summary>
		WMV3,
		/// <summary>
		/// WMV Video file WMV (ext *.avi)
		/// </summary>
		AVI,
		/// <summary>
		/// Audible Book AA file (ext *.aa)
		/// </summary>
		AA,
		/// <summary>
		/// Playlists WPL file (ext *.wpl)
		/// </summary>
		M3UPlaylist,
		/// <summary>
		/// WMV Audio file WMA (ext *.wma)
		/// </summary>
		WMA3,
		/// <summary>
		/// WMV Audio file WMA (ext *.wma)
		/// </summary>
		WMA2,		
		/// <summary>
		/// WMV Audio file WMA (ext *.mp3)
		/// </summary>
		MP3,
		/// <summary>
		/// MPEG4 Video file WMV (ext *.3gp)
		/// </summary>
		_3GPP,
		/// <summary>
		/// WMV Video file WMV (ext *.mp4)
		/// </summary>
		MP4,
		/// <summary>
		/// Audio 
		/// </summary>
		AAC2,
		/// <summary>
		/// WMV Audio file WMA (ext *.mp4)
		/// </summary>
		M4A,
		/// <summary>
		/// Audible Video file WMV (ext *.aa)
		/// </summary>
		AA1,
		/// <summary>
		/// WMV Video file WMV (ext *.mp4)
		/// </summary>
		VYA,
		/// <summary>
		/// QuickTimebook file (ext *.m4b)
		/// </summary>
		M4B,
		/// <summary>
		/// Is an MPEG4 audio file. (ext *.mp4)
		/// </summary>
		M4V,
		/// <summary>
		/// Is an MPEG4 video file (ext *.mp4)
		/// </summary>
		M4P
	}

	/// <summary>
	/// Editable infomation of media, implemented by <see cref="ZALRELIN::Device::IMedia"/>, <see cref="ZALRELIN::Device::IMediaFolder"/>, <see cref="ZALRELIN::Device::IAttachment"/>, <see cref="ZALRELIN::Device::IOSAttachment"/>
	/// <para />Note: to get file stream by IFileMedia.Get method.
	/// </summary>
	public interface IMedia : IFileMedia, IRenamableTitledObject
	{
		/// <summary>
		/// Media category
		/// </summary>
		MediaCategoryType Category { get; }
	}
}
