/*
 * Tells a buy click apart from a renew click, valued 0 and 1.
 */
namespace SyroMex.DrFoneBackpMac
{
    public enum BuyClickedType
    {
        BuyClickedType_Buy = 0,
        BuyClickedType_Renew = 1,
    }
}
