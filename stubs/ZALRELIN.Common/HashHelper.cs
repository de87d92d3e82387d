// Replacement for the outside ZALRELIN.Common.HashHelper: MD5 of a text as hex.
using System.Security.Cryptography;
using System.Text;

namespace ZALRELIN.Common
{
    public static class HashHelper
    {
        /// <summary>
        /// Hex MD5 of <paramref name="text"/> in <paramref name="encoding"/>; upper-case digits when <paramref name="upperCase"/>.
        /// </summary>
        public static string ComputeMD5(string text, Encoding encoding, bool upperCase)
        {
            using (var md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash((encoding ?? Encoding.UTF8).GetBytes(text ?? string.Empty));
                var hex = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                    hex.Append(b.ToString(upperCase ? "X2" : "x2"));
                return hex.ToString();
            }
        }
    }
}
