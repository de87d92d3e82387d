/*
 * Declares asynchronous steps around saving, namely preparing and checking a save for a given
 * purpose, each reporting through a completion callback with caller state.
 */
using System;

namespace ZALRELIN.Device
{
    public interface IMobilePrepareSaveSync
    {
        [Obsolete]
        IAsyncTask ClearAll(SyncCompletedHandler callback, object userState);
        IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState);
        IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState);
    }
}
