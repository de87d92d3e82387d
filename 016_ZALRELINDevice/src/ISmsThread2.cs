using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Thread variant that adds a UID (its per-number details are IMsgThread.NumberInfos).
    /// </summary>
    public interface ISmsThread2 : ISmsThread
    {
        String UID { get; set; }
    }
}
