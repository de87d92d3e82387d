/*
 * Declares a synchronous reset operation that takes no arguments and returns nothing.
 */
namespace ZALRELIN.Device
{
    public interface IMobileResetSync
    {
        void Reset();
    }
}
