/*
 * Resource manager with media capabilities that exposes the voicemail list.
 */
namespace ZALRELIN.Device
{
    public interface IVoicemailManager : IMobileResManager, IMediaCapacitability
    {
        IVoicemailList Voicemails { get; }
    }
}
