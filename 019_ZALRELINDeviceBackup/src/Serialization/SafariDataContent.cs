using System;
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    /// <summary>
    /// Root object of SafariData.list: Safari's cache entries and cookies.
    /// </summary>
    internal class SafariDataContent
    {
        [Obfuscation] public BrowserCacheRecord[] Caches;
        [Obfuscation] public BrowserCookieRecord[] Cookies;
    }

    internal class BrowserCacheRecord : DataRecord
    {
        [Obfuscation] public string Name;
        [Obfuscation] public DateTime CreateTime;
        [Obfuscation] public long Size;
    }

    internal class BrowserCookieRecord : DataRecord
    {
        [Obfuscation] public string PageTitle;
        [Obfuscation] public string PageUrl;
    }
}
