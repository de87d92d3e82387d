/*
 * Playable voicemail with an editable number, name and state.
 */
using System;

namespace ZALRELIN.Device
{
    public interface IVoicemail : IPlayableMedia, IObjectIdKeyDataItem
    {
        String Number { get; set; }        
        String Name { get; set; }
        VoicemailState State { get; set; }
    }
}
