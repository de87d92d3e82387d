using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Thread variant that adds per-number details and a UID.
    /// </summary>
    public interface ISmsThread2 : ISmsThread
    {
        IMsgNumberList NumberInfos { get; }
        String UID { get; set; }
    }
}
