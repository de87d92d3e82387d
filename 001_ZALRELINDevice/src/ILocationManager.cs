/*
 * Combines IEraserSync's load and erase with access to a location list.
 */
namespace ZALRELIN.Device
{
    public interface ILocationManager : IEraserSync
    {
        ZALRELIN.Device.PrivateData.Locations.ILocationList LocationsList { get; }
    }
}
