using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// List of blocked numbers
	/// </summary>
	public interface IBlockedCallList : IMobileList<IBlockedCallItem>, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IDataItemList, IEnumerable<IBlockedCallItem>
	{
		IBlockedCallItem Add(string number, string unCanonNumber);

		IBlockedCallItem Find(int id);
	}
}
