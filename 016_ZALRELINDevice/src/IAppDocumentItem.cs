namespace ZALRELIN.Device
{
	/// <summary>
	/// One application whose documents are listed
	/// </summary>
	public interface IAppDocumentItem : IDataItem, IMobileItemSync
	{
		string AppId { get; }
		string AppName { get; }
		/// <summary>
		/// Name of the application's sandbox folder
		/// </summary>
		string SandBoxName { get; }
		/// <summary>
		/// Path of the application's document folder
		/// </summary>
		string RootPath { get; }
		/// <summary>
		/// The application's document files
		/// </summary>
		IAppDocumentFileList Documents { get; }
	}
}
