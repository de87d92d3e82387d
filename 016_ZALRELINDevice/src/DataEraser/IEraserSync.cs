using System.Collections;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Load and erase of one kind of private data in a phone backup.
    /// </summary>
    public interface IEraserSync
    {
        IAsyncTask Load(SyncCompletedHandler completed, object userState);

        IAsyncTask Eraser(ICollection deleteList, SyncCompletedHandler completed, object userState);
    }
}
