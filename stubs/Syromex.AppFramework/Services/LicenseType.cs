// Stand-in for the outside Syromex.AppFramework.Services.LicenseType: the kinds of licence a WAFLicenseInfo can be (none is ever issued here).
namespace Syromex.AppFramework.Services
{
    public enum LicenseType
    {
        PERMANENT_LICENSE = 1,
        LIMITED_LICENSE = 2,
        PREMIUM_LICENSE = 3,
    }
}
