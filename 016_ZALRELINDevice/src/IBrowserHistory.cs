using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// A visited page of the browser history
	/// </summary>
	public interface IBrowserHistory : IDataItem, IIntIdKeyDataItem, IMobileItemSync
	{
		string Title { get; set; }
		string Url { get; set; }
		/// <summary>
		/// Time of the last visit
		/// </summary>
		DateTime VisitTime { get; set; }
		int VisitCount { get; set; }
		bool LoadSuccessful { get; set; }
	}
}
