namespace ZALRELIN.Device
{
    /// <summary>
    /// The private-data kinds a wipe manager reads that a phone's own managers don't have.
    /// </summary>
    public interface IPrivateData
    {
        IBrowserCacheManager BrowserCacheManager { get; }
        IBrowserCookieManager BrowserCookieManager { get; }
    }
}
