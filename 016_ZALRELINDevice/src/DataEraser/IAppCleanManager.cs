using System.Collections.Generic;

namespace ZALRELIN.Device
{
    /// <summary>
    /// The phone's apps as loaded by Load(CleanKind.Apps, ...); an app is uninstalled through its
    /// own Delete and Save.
    /// </summary>
    public interface IAppCleanManager : ISpaceCleanSync
    {
        IEnumerable<IDeviceAppItem> Applications { get; }
    }
}
