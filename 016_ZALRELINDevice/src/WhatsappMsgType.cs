/*
 * WhatsApp message types: Text to vCard are 0 to 4, Location is 5 and Emotion is 15.
 */
namespace ZALRELIN.Device
{
    public enum WhatsappMsgType
    {
        Text,
        Image,
        Video,
        Audio,
        vCard,
        Location = 5,
        Emotion = 15
    }
}
