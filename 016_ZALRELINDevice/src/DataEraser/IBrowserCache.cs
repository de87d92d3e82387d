using System;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    /// <summary>
    /// One cached page or file of the browser.
    /// </summary>
    public interface IBrowserCache
    {
        string Name { get; }
        DateTime CreateTime { get; }
        long Size { get; }
    }

    public interface IBrowserCacheManager : IEraserSync
    {
        IEnumerable<IBrowserCache> BrowserCacheList { get; }
    }
}
