using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// List of the applications that have documents
	/// </summary>
	public interface IAppDocumentList : IMobileList<IAppDocumentItem>, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IDataItemList, IEnumerable<IAppDocumentItem>
	{
		IAppDocumentItem Add(string appId, string appName, string sandboxName);

		/// <summary>
		/// Find by application id; null if there is none
		/// </summary>
		IAppDocumentItem Find(string appId);
	}
}
