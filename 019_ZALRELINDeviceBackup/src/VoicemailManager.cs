/*
 * Owns a device's voicemail list and answers the backup framework's save-preparation requests for
 * it. A clear empties the list, marks it read-only and bumps its version. A later Sync preparation
 * then skips reloading, while in other states Sync loads the stored list. The manager also reports
 * the audio extensions, encoding parameters and capabilities that voicemails support.
 */
#region

using System;
using ZALRELIN.Conversion;
using ZALRELIN.Device.Base;

#endregion

namespace ZALRELIN.Device.Backup;

internal class VoicemailManager : IVoicemailManager
{    private static string[] supportFileExtensions = {"*", "mp3", "mp2", "aac", "ogg", "m4a", "flac", "wav", "m4r"};
    private BackupDevice device;
    private VoicemailList voicemailList;
    public VoicemailManager(BackupDevice device)
    {
        this.device = device;
        voicemailList = new VoicemailList(this);
    }

    #region IMobileResManager 成员

    public IAsyncTask ClearAll(SyncCompletedHandler completed, object userState)
    {
        // ClearWork is handed to the task rather than called here.
        AsyncTask task = new AsyncTask(ClearWork, null, completed, userState);

        return task;
    }
    private bool ClearWork(AsyncTask task, object userState)
    {
        voicemailList.ListClear();

        ((ReadSyncDataItemList<Voicemail, IVoicemail>)voicemailList).SyncState = SyncState.ReadOnly;
        ((DataItemListInternal)voicemailList).IncVersion();

        return true;
    }
    public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose,
                                  SyncCompletedHandler completed, object userState)
    {
        switch (purpose)
        {
            case PurposeOfPrepareSave.Write:
                // Writing needs no preparation, so a finished task reporting true is returned.
                return new DummyAsyncTask(true, completed, userState);
            case PurposeOfPrepareSave.Sync:
            {
                if (voicemailList.SyncState == SyncState.ReadOnly)
                    return new DummyAsyncTask(true, completed, userState);
                return ((ReadSyncDataItemList<Voicemail, IVoicemail>)voicemailList).Load(completed, userState);
            }
            case PurposeOfPrepareSave.Clear:
                return ClearAll(completed, userState);
            default:
                // Any purpose other than Write, Sync or Clear throws.
                throw new ArgumentOutOfRangeException("Purpose");
        }

    }

    public IAsyncTask CheckSave(PurposeOfPrepareSave purpose,
                                SyncCompletedHandler completed, object userState)
    {
        // No task is returned, so callers get null here.
        return null;
    }

    #endregion

    #region IVoicemailManager 成员
    public BackupDevice Device => device;
    public IVoicemailList Voicemails => voicemailList;
    #endregion
    #region IMediaCapacitability 成员

    public string[] SupportFileExtensions => supportFileExtensions;

    public IEncodeParams EncodeParams =>
        EPEncodeParams.Build(device.DeviceInfo.ScreenSize, MediaType.Audio, MobilePlatformID.Win8 | MobilePlatformID.MacOS);

    public MediaCapacitability Capacitabilities => MediaCapacitability.Write | MediaCapacitability.Sync |
                                                   MediaCapacitability.Move;

    #endregion
}
