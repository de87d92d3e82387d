/*
 * Holds the device's voicemails and persists them as the property list Voicemails.list through the
 * device file manager. OnLoad rebuilds the items from the stored records and tracks the highest Id
 * seen. Add uses that value to number new voicemails, and OnSave writes every record back.
 */
#region

using System.IO;
using System;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;

#endregion

namespace ZALRELIN.Device.Backup;

internal class VoicemailList : ReadWriteSyncItemList<Voicemail, IVoicemail>, IVoicemailList
{
    private const string VoicemailListName = "Voicemails.list";
    private VoicemailManager owner;
    private long maxId;

    #region

    public VoicemailList(VoicemailManager owner)
    {
        this.owner = owner;
    }

    protected override bool OnSave(AsyncTask task, object userState)
    {
        var voicemailContent = new VoicemailContent();
        voicemailContent.Voicemails = this.GetRecords<VoicemailRecord>();
        var result = owner.Device.FileManager.SavePList(VoicemailListName, voicemailContent);
        // Changes are accepted only after a successful write, so a failed save leaves them
        // pending.
        if (result)
            AcceptChanges();

        return result;
    }

    protected override bool OnLoad(AsyncTask task, object userState)
    {
        // Loading replaces the list contents. A missing list file leaves the list empty and still
        // reports success.
        ListClear();

        var voicemailContent = owner.Device.FileManager.LoadPList<VoicemailContent>(VoicemailListName);
        if (voicemailContent != null)
        {
            if (voicemailContent.Voicemails != null)
                foreach (var record in voicemailContent.Voicemails)
                {
                    var item = new Voicemail(owner, record);
                    ListAdd(item);
                    if (record.Id > maxId)
                        maxId = record.Id;
                    // Each freshly loaded item is marked unchanged so it does not count as an
                    // edit.
                    item.AcceptChanges();
                }

            return true;
        }

        return true;
    }

    #endregion
    #region IVoicemailList 成员

    public IVoicemail Add(string fileName, string number, DateTime time, double duration, VoicemailState state)
    {
        // Ids continue from the highest one seen, and the file is renamed after the id. With maxId
        // 4, "note.m4a" becomes id 5 at card root/Voicemails/5.m4a.
        var id = ++maxId;
        fileName = UnixPath.CombineExtension(id.ToString(), UnixPath.GetExtensionWithoutDot(fileName));
        var path = UnixPath.Combine(owner.Device.StorageInfos.Card.RootPath, "Voicemails", fileName);
        var newVoice = new Voicemail(owner, path, number, time, duration, state);
        newVoice.Id = id;
        Add(newVoice);
        return newVoice;
    }

    public IVoicemail Find(object id)
    {
        foreach (var e in this)
            if (Equals(((IObjectIdKeyDataItem)e).Id, id))
                return e;

        return null;
    }

    #endregion
}
