/*
 * Notes resource manager that exposes the note folders, with read and write sync.
 */
namespace ZALRELIN.Device
{
    public interface INotesManager : IMobileResManager, IMobileSync, IMobileReadSync, IMobileWriteSync
    {
        INoteFolderList Folders { get; }
    }

}
