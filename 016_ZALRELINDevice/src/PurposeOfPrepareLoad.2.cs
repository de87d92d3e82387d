/*
 * Why data is prepared for loading: a plain load or a restore.
 */
namespace ZALRELIN.Device
{
    public enum PurposeOfPrepareLoad
    {
        Load = 0,
        RestoreLoad = 1,
    }
}
