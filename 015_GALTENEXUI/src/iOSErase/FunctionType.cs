/*
 * Chooses between a full iOS wipe, a partial wipe and a privacy wipe, with values zero to two.
 */
namespace GALTENEX.UI.iOSErase
{
    public enum FunctionType
    {
        iOSFullWipe,
        PartWipe,
        PrivacyWipe
    }
}
