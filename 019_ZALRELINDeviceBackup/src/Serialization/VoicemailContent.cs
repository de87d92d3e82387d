/*
 * Defines the serialized voicemail list: a container whose array holds one record per voicemail,
 * with caller name, number and state.
 */
#region

using System.Reflection;
#endregion

namespace ZALRELIN.Device.Backup.Serialization;

internal class VoicemailContent
{
    [Obfuscation] public VoicemailRecord[] Voicemails;
}

internal class VoicemailRecord : PlayableMediaRecord
{
    [Obfuscation] public string Name;
    [Obfuscation] public string Number;
    [Obfuscation] public VoicemailState State;
}
