/*
 * Declares a settable device serial number property for ADB tasks.
 */
namespace ZALRELIN.Device.Android
{
    public interface IADBTransportTask
    {
        string DeviceSn { get; set; }
    }
}
