using System;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// List of browser history entries
	/// </summary>
	public interface IBrowserHistoryList : IMobileList<IBrowserHistory>, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IDataItemList, IEnumerable<IBrowserHistory>
	{
		IBrowserHistory Add(string title, string url, DateTime visitTime);

		IBrowserHistory Find(int id);
	}
}
