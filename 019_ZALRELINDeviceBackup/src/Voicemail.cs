/*
 * Wraps a VoicemailRecord as a playable audio item that reaches the device file manager through
 * its VoicemailManager. One constructor adopts a loaded record and the other builds a new record
 * from call details. The Name, Number and State properties read and write the record directly.
 */
#region

using System;
using ZALRELIN.Device.Backup.Serialization;

#endregion

namespace ZALRELIN.Device.Backup;

internal class Voicemail : PlayableMedia<VoicemailRecord>, IVoicemail
{    public Voicemail(VoicemailManager owner, VoicemailRecord record) :
        base(record)
    {
        this.owner = owner;
        // A loaded voicemail's Title is reset to its stored caller name.
        Record.Title = record.Name;
    }

    public Voicemail(VoicemailManager owner, string fileName, string number, DateTime time, double duration, VoicemailState state) : base(fileName, MediaCategoryType.PhoneCalling)
    {
        this.owner = owner;
        Record.Number = number;
        // A new voicemail has no separate caller name, so the number fills both Name and Title.
        Record.Name = number;
        Record.Title = number;
        Record.AddedTime = time;
        Record.Duration = duration;
        Record.State = state;
        MediaType = MediaType.Audio;
    }

    #region IVoicemail 成员

    public override void Assign(object source)
    {
        base.Assign(source);
        // Voicemail fields are copied only when the source is an IVoicemail; any other source gets
        // just the base copy.
        if (source is IVoicemail voice)
        {
            Number = voice.Number;
            Name = voice.Name;
            State = voice.State;
            Duration = ((IPlayableMedia)voice).Duration;
            AddedTime = ((ITimeObject)voice).AddedTime;
            ModifiedTime = ((ITimeObject)voice).ModifiedTime;
        }
    }    private VoicemailManager owner;
    public override FileManager FileManager => owner.Device.FileManager;

    public string Name
    {
        get => Record.Name;
        set => Record.Name = value;
    }

    public string Number
    {
        get => Record.Number;
        set => Record.Number = value;
    }

    public VoicemailState State
    {
        get => Record.State;
        set => Record.State = value;
    }

    #endregion
}
