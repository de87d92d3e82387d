using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Mobile recordings Manager
	/// </summary>
    public interface IRecordingManager : IMobileResManager, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IMediaCapacitability
    {
        /// <summary>
        /// Recordings List
        /// </summary>
        IRecordingList Recordings { get; }
    }

}
