/*
 * WeChat message type codes; Emotion and Gif share 47.
 */
namespace ZALRELIN.Device
{
    public enum WeChatMsgType
    {
        Unknown = 0,
        Text = 1,
        Image = 3,
        Audio = 34,
        Video = 43,
        Emotion = 47,
        Gif = 47,
        Card = 42,
        Location = 48,
        Link = 49,
        LinkFile = 393265,
        RealtimeLocation = 1114161,
        PublicNews = 327729,
        ForwardVideo = 262193,
        RedPack = 131137585,
        TransferMoney = 131072049,
        Notice = 1000,
        UserNotice = 10000,
        VideoCall = 50,
        AudioCall = 65586,
        ShortVideo = 62,
        /// <summary>
        /// TypeMask keeps the low sixteen bits: LinkFile (393265) masks to 49, Link, as do the next
        /// five codes, and AudioCall (65586) masks to 50, VideoCall.
        /// </summary>
        TypeMask = 65535,

        // Spellings the parts use for the same types.
        ImgMsg = Image, VideoMsg = Video, OpenDataMsg = LinkFile
    }
}
