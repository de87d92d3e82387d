// Replacement for the outside ZALRELIN.Serialization.PListHelper: property list to bytes.
using Claunia.PropertyList;

namespace ZALRELIN.Serialization
{
    public static class PListHelper
    {
        /// <summary>
        /// Binary property-list bytes of <paramref name="root"/>.
        /// </summary>
        public static byte[] ToPlist(NSObject root)
        {
            return BinaryPropertyListWriter.WriteToArray(root);
        }
    }
}
