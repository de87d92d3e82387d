/*
 * Fixed values zero to five name the URL targets, such as failure pages and FAQs.
 */
namespace GALTENEX.UI.Utils
{
    public enum UrlType
    {
        AppleWebSite = 0,
        BackupAndScanFailed = 1,
        WipeFailed = 2,
        BackupEncryptFAQ = 3,
        FindMyDevFAQ = 4,
        CompressFailed = 5,
    }
}
