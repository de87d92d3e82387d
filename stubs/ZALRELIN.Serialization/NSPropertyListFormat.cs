// Replacement for the outside ZALRELIN.Serialization.NSPropertyListFormat: the storage form of a property list (the callers use only the binary one).
namespace ZALRELIN.Serialization
{
    public enum NSPropertyListFormat
    {
        Binary = 200,
    }
}
