/*
 * Order of a name's parts; Auto, the zero value, is the default.
 */
namespace ZALRELIN.Device
{
    public enum NameOrder
    {
        Auto = 0,
        GivenFamilyName = 1,
        FamilyGivenName = 2,
    }
}
