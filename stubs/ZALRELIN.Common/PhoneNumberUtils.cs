// Replacement for the outside ZALRELIN.Common.PhoneNumberUtils: tells whether two phone numbers name the same line.
using System.Text;

namespace ZALRELIN.Common
{
    public static class PhoneNumberUtils
    {
        private const int MinMatch = 7;

        /// <summary>
        /// Compares the dialable digits. <paramref name="strict"/>: the digits must be equal; otherwise
        /// numbers also match when their last 7 or more digits agree (one has a country or area prefix).
        /// </summary>
        public static bool compare(string a, string b, bool strict)
        {
            string x = Digits(a);
            string y = Digits(b);
            if (x.Length == 0 || y.Length == 0)
                return x.Length == 0 && y.Length == 0 && string.Equals(a ?? string.Empty, b ?? string.Empty);
            if (x == y)
                return true;
            if (strict)
                return false;
            int shorter = x.Length < y.Length ? x.Length : y.Length;
            if (shorter < MinMatch)
                return false;
            return x.Substring(x.Length - shorter) == y.Substring(y.Length - shorter);
        }

        private static string Digits(string number)
        {
            var digits = new StringBuilder();
            if (number != null)
                foreach (char c in number)
                    if (char.IsDigit(c) || c == '*' || c == '#')
                        digits.Append(c);
            return digits.ToString();
        }
    }
}
