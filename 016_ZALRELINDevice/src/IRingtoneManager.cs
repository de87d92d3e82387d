using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Mobile ringtones Manager
	/// </summary>
    public interface IRingtoneManager : IMobileResManager, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IMediaCapacitability
    {
        /// <summary>
        /// Ringtones List
        /// </summary>
        IRingtoneList Ringtones { get; }
    }
}
