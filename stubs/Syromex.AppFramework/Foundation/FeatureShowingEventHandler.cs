// Stand-in for the outside Syromex.AppFramework.Foundation.FeatureShowingEventHandler: handler of WAF.FeatureShow.
namespace Syromex.AppFramework.Foundation
{
    public delegate void FeatureShowingEventHandler(object sender, FeatureShowingEventArgs e);
}
