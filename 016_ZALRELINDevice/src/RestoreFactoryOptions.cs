/*
 * Options for a factory restore, with only a zero Default member.
 */
namespace ZALRELIN.Device
{
    public enum RestoreFactoryOptions
    {
        Default = 0,
    }
}
