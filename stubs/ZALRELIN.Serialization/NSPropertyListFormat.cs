// Replacement for the outside ZALRELIN.Serialization.NSPropertyListFormat: the storage forms of a property list.
namespace ZALRELIN.Serialization
{
    public enum NSPropertyListFormat
    {
        OpenStep = 1,
        Xml = 100,
        Binary = 200,
    }
}
