/*
 * States of a recovered item; AllRecovered is 7, which is Recovered, FailRecovered and RecycleBin.
 */
namespace ZALRELIN.Device
{
    public enum RecoveryDataItemState
    {
        Normal = 0,
        Recovered = 1,
        FailRecovered = 2,
        RecycleBin = 4,
        AllRecovered = 7,
    }
}
