using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Thread list with add and lookup by participant numbers.
    /// </summary>
    public interface IMsgThreadList : IMobileList<IMsgThread>, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IDataItemList
    {
        /// <summary>
        /// Add New Thread
        /// </summary>
        IMsgThread Add(String[] numbers, DateTime lastTime);

        /// <summary>
        /// Find Thread by numbers
        /// </summary>
        IMsgThread Find(String[] numbers);
    }
}
