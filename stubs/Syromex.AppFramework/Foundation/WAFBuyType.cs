// Stand-in for the outside Syromex.AppFramework.Foundation buy kind carried by FeatureShowingEventArgs (values as DrFoneConnection's BuyClickedType, which callers cast it to).
namespace Syromex.AppFramework.Foundation
{
    public enum WAFBuyType
    {
        Buy = 0,
        Renew = 1,
    }
}
