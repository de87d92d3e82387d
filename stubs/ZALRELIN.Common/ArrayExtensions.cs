// Replacement for the outside ZALRELIN.Common array extensions: byte-wise comparison of two byte arrays.
namespace ZALRELIN.Common
{
    public static class ArrayExtensions
    {
        /// <summary>
        /// Same length and the same bytes; two nulls are equal.
        /// </summary>
        public static bool ContentEquals(this byte[] first, byte[] second)
        {
            if (first == null || second == null)
                return first == second;
            if (first.Length != second.Length)
                return false;
            for (int i = 0; i < first.Length; i++)
            {
                if (first[i] != second[i])
                    return false;
            }
            return true;
        }
    }
}
