/*
 * Reports the load ways available for a resource as a MobileResLoadWays value.
 */
namespace ZALRELIN.Device
{
    public interface IMobileResLoadWay
    {
        MobileResLoadWays LoadWays { get; }
    }
}
