// Replacement for the Mac host's Foundation.NSLocale: the user's preferred languages, taken from this machine's UI culture.
using System.Globalization;

namespace Foundation
{
    public static class NSLocale
    {
        /// <summary>
        /// Language tags in order of preference (e.g. "en-US", "zh-Hans"); empty when the machine
        /// sets no language.
        /// </summary>
        public static string[] PreferredLanguages
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentUICulture;
                if (string.IsNullOrEmpty(culture.Name))
                {
                    return new string[0];
                }
                // Chinese is named by script on the Mac ("zh-Hans"); .NET keeps that among the parents.
                for (CultureInfo c = culture; !string.IsNullOrEmpty(c.Name); c = c.Parent)
                {
                    if (c.Name == "zh-Hans" || c.Name == "zh-Hant")
                    {
                        return new string[] { c.Name };
                    }
                }
                return new string[] { culture.Name };
            }
        }
    }
}
