// Replacement for the outside Syromex.AntiPiracy.AntiPiracyResult: outcome of an anti-piracy check.
namespace Syromex.AntiPiracy
{
    public enum AntiPiracyResult
    {
        CstSuccess = 0,
        CstIsPiracyUser = 1,
        /// <summary>
        /// The check could not be completed (network or service error); ErrorCode says why.
        /// </summary>
        CstCheckOnline = 2,
    }
}
