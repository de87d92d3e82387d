using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Ringtone Interface
    /// </summary>
    public interface IRingtone : IPlayableMedia
    {
        /// <summary>
        /// Type is writable, so a ringtone can be reassigned to another use.
        /// </summary>
        RingtoneType Type { get; set; }
    }
}
