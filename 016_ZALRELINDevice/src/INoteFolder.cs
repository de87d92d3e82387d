/*
 * A renamable note folder with a read-write int id, a parent id and its notes.
 */
namespace ZALRELIN.Device
{
    public interface INoteFolder : IBaseFolder, IRenamableTitledObject, ITitledObject, IRWIntIdKeyDataItem, IMobileItemSync
    {
        int ParentId { get; }
        INoteItemList Items { get; }
    }
}
