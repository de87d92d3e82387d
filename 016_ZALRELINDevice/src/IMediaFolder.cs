/*
 * A renamable media folder, keyed by an object id, that exposes its path.
 */
namespace ZALRELIN.Device
{
    public interface IMediaFolder : IBaseFolder, IRenamableTitledObject, ITitledObject, IObjectIdKeyDataItem, IDataItem, IRecoveryDataItem, IMobileItemSync
    {
        string Path { get; }
    }
}
