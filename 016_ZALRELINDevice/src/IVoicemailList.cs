/*
 * A synchronisable voicemail list. Add takes the file, number, time, duration and state together;
 * find by object id, and access or remove by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    public interface IVoicemailList : ICollection, IMobileListSync, IMobileSync, IMobileReadSync, IMobileWriteSync, IDataItemList, IEnumerable<IVoicemail>
    {
        IVoicemail Add(String fileName, String number, DateTime time,
            Double duration, VoicemailState state);
        void RemoveAt(Int32 index);
        void Clear();
        IVoicemail Find(Object id);
        IVoicemail this[Int32 index] { get; }
    }
}
