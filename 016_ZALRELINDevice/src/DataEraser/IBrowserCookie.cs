using System.Collections.Generic;

namespace ZALRELIN.Device
{
    /// <summary>
    /// One cookie of the browser, shown by the page it belongs to.
    /// </summary>
    public interface IBrowserCookie : IRecoveryDataItem
    {
        string PageTitle { get; }
        string PageUrl { get; }
    }

    public interface IBrowserCookieManager : IEraserSync
    {
        IEnumerable<IBrowserCookie> BrowserCookieList { get; }
    }
}
