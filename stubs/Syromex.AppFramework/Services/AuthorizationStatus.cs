// Stand-in for the outside Syromex.AppFramework.Services.AuthorizationStatus: what a licence check answers (the stand-in only ever answers NO_Authorize).
namespace Syromex.AppFramework.Services
{
    public enum AuthorizationStatus
    {
        NO_Authorize = 0,
        eFull = 1,
        eExpired = 2,
        eLimited = 3,
    }
}
