/*
 * Declares DataBlock, an internal class with no members or behavior.
 */
namespace ZALRELIN.Device.WinPhone
{
    class DataBlock
    {
    }
}
