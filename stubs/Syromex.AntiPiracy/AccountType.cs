// Replacement for the outside Syromex.AntiPiracy.AccountType: kind of account an anti-piracy check runs for.
namespace Syromex.AntiPiracy
{
    public enum AccountType
    {
        Personal = 0,
        Partner = 1,
    }
}
