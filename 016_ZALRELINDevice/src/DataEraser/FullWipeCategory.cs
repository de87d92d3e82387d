using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Parts of a full erase. The first five are the iOS parts (MaxWipe asks for all of them),
    /// the rest are Android's; AndroidFactoryReset asks only for the factory reset again.
    /// </summary>
    [Flags]
    public enum FullWipeCategory
    {
        None = 0,
        ClearICloud = 1 << 0,
        ClearMobileBackup = 1 << 1,
        ClearSound = 1 << 2,
        ClearDisAssoiatedImage = 1 << 3,
        FillData = 1 << 4,
        AppData = 1 << 5,
        ClearMedia = 1 << 6,
        Files = 1 << 7,
        Face = 1 << 8,
        Caches = 1 << 9,
        FactoryReset = 1 << 10,
        AndroidFactoryReset = FactoryReset,
        MaxWipe = ClearICloud | ClearMobileBackup | ClearSound | ClearDisAssoiatedImage | FillData,
    }
}
