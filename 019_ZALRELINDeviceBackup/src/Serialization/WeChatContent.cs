/*
 * Defines the serialized WeChat backup data: an account with its chat threads and contacts, where
 * each thread holds messages and each message holds attachment records. WeChatAttachmentRecord
 * also works out its own paths. From records the local file details and then calls
 * GetAttachmentInfo, which builds the relative Path and PreviewPath from the account directory, an
 * MD5 hash of the chat id and the message's local id.
 */
#region

using System;
using System.IO;
using System.Reflection;
using System.Text;
using ZALRELIN.Common;
using ZALRELIN.Device.Backup.Serialization;

#endregion

namespace ZALRELIN.Device.Backup.Serialization;

internal class WeChatContent
{
    [Obfuscation] public string Account;
    [Obfuscation] public string PhoneNumber;

    //可能用户会更改用户名，这时的用户名和userinfo信息中的用户名不一致
    [Obfuscation] public string AccountName;
    [Obfuscation] public WeChatThreadRecord[] Threads;
    [Obfuscation] public WeChatContactRecord[] Contacts;
}

internal class WeChatThreadRecord : DataRecord
{
    [Obfuscation] public string Id;
    [Obfuscation] public string[] Numbers;
    [Obfuscation] public string ChatName;
    [Obfuscation] public DateTime Time;
    [Obfuscation] public int UnreadCount;
    [Obfuscation] public string[] HeadImage;
    [Obfuscation] public SmsContactName[] names;
    [Obfuscation] public WeChatMsgRecord[] Items;
    [Obfuscation] public SmsChatType ChatType;
    [Obfuscation] public string Snippet;   
    [Obfuscation] public string StrRes;   
    [Obfuscation] public byte[] ByRes;
}

internal class WeChatMsgRecord : DataRecord
{
    [Obfuscation] public int Id;
    [Obfuscation] public int TableId;
    [Obfuscation] public long ServerId;
    [Obfuscation] public string Number;
    [Obfuscation] public DateTime Time;
    [Obfuscation] public string Body;
    [Obfuscation] public WeChatMsgType MsgType;
    [Obfuscation] public SmsSendState SendState;
    [Obfuscation] public bool Read;
    [Obfuscation] public string[] HeadImages;
    [Obfuscation] public string ContactName;
    [Obfuscation] public WeChatAttachmentRecord[] Attachments;
}


internal class WeChatAttachmentRecord : FileMediaRecord
{
    [Obfuscation] public int Id;
    [Obfuscation] public string PreviewPath;
    [Obfuscation] public string LocalPath;
    [Obfuscation] public string LocalThumb;

    /// <summary>
    /// Picks the file and preview names by message type and builds both paths as
    /// Documents/accdir/category/hash of chatid/name. Example: an ImgMsg with localid 12 gives
    /// FileName "12.pic", Path ending "Img/hash/12.pic" and PreviewPath ending
    /// "Img/hash/12.pic_thum".
    /// </summary>
    public void GetAttachmentInfo(string accdir, string chatid, int localid, WeChatMsgType msgtype, string extension)
    {
        var attdir = string.Empty;
        var thumb = string.Empty;
        var cid = HashHelper.ComputeMD5(chatid, Encoding.UTF8, false);
        switch (msgtype)
        {
            case WeChatMsgType.ImgMsg:
            {
                FileName = localid + ".pic";
                attdir = localid + ".pic_thum";
                thumb = "Img";
                break;
            }
            case WeChatMsgType.VideoMsg:
            {
                FileName = localid + ".mp4";
                attdir = localid + ".video_thum";
                thumb = "Video";
                break;
            }
            case WeChatMsgType.OpenDataMsg:
            {
                // The extension comes from the caller. From passes the one taken from the local
                // file, so with no extension the name ends in a bare dot, such as "12.".
                FileName = localid + "." + extension;
                attdir = localid + ".pic_thum";
                thumb = "OpenData";
                break;
            }
            default:
            {
                // Other message types keep any FileName already set. They get an OpenData preview
                // name only when a local thumbnail is known, which is why From sets LocalThumb
                // before calling this method.
                if (!string.IsNullOrEmpty(LocalThumb)) //语音
                {
                    attdir = localid + ".pic_thum";
                    thumb = "OpenData";
                }
                break;
            }
        }

        // When no file name is known, Path keeps its previous value.
        if (!string.IsNullOrEmpty(FileName))
        {
            Path = UnixPath.Combine("Documents", accdir, thumb, cid, FileName);
        }

        if (!string.IsNullOrEmpty(attdir))
        { 
            PreviewPath = UnixPath.Combine("Documents", accdir, thumb, cid, attdir);
        }
    }        public void From(string accdir, string chatid, int localid, WeChatMsgType msgtype, string filepath,
                          string thumbpath)
    {
        // FileName keeps the original name. LocalPath has invalid file-name characters replaced
        // with spaces, and that cleaned path supplies the extension and the size.
        if (!string.IsNullOrEmpty(filepath))
        {
            FileName = UnixPath.GetFileName(filepath);
            LocalPath = UnixPath.ReplaceFileNameInvalidChars(filepath, ' ');
            Extension = UnixPath.GetExtension(LocalPath).TrimStart('.');
            // Size is filled only when the cleaned path exists on this machine; otherwise it keeps
            // its prior value.
            if (File.Exists(LocalPath))
            {
                var fi = new FileInfo(LocalPath);
                Size = fi.Length;
            }
        }

        if (!string.IsNullOrEmpty(thumbpath))
            {
                LocalThumb = UnixPath.ReplaceFileNameInvalidChars(thumbpath, ' ');
            }

        // This call has to come last: it reads the LocalThumb and Extension set above, and for
        // image, video and open-data messages it replaces FileName with a name built from localid.
        GetAttachmentInfo( accdir, chatid, localid, msgtype, Extension);
    }
}

internal class WeChatContactRecord : DataRecord
{
    [Obfuscation] public int Id;
    [Obfuscation] public string UserName;
    [Obfuscation] public string WeChatId;
    [Obfuscation] public string Name;
    [Obfuscation] public string Alias;
    [Obfuscation] public string Description;
    [Obfuscation] public WechatContactType Type;
    [Obfuscation] public string[] HeadImages;
    [Obfuscation] public int Flag;
    [Obfuscation] public int ImgStatus;
    [Obfuscation] public string EncodeName;
}
