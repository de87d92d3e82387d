// Replacement for the outside Syromex.AntiPiracy.AntiPiracyCallback: handler of an anti-piracy check result.
namespace Syromex.AntiPiracy
{
    public delegate void AntiPiracyCallback(object sender, AntiPiracyEventArgs e);
}
