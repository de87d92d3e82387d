// Stand-in for the outside Syromex.AppFramework.Services.WAFLicenseInfo: a licence the server issued. The stand-in licence server issues none, so no instance is ever made.
namespace Syromex.AppFramework.Services
{
    public sealed class WAFLicenseInfo
    {
        WAFLicenseInfo()
        {
        }

        public LicenseType LicenseType { get; private set; }

        /// <summary>
        /// How many devices the licence covers.
        /// </summary>
        public int UsableNumber { get; private set; }
    }
}
