/*
 * Exposes one WeChat message attachment over its WeChatAttachmentRecord, tied to the owning
 * message item through which it reaches the device file manager. New attachments get a media type
 * inferred from the MIME type or file name, and a unique relative path. Loaded attachments wrap an
 * existing record. Thumbnails and the local size are read from the files on disk named by
 * LocalThumb and LocalPath.
 */
#region

using System;
using System.IO;
using ZALRELIN.Device.Backup.Serialization;

#endregion

namespace ZALRELIN.Device.Backup;

internal class WeChatAttachment : FileMedia<WeChatAttachmentRecord>, IWeChatAttachment
{
    private const string basicPath = "WeChatAttachments";
    private WeChatMsgItem owner;

    #region

    public WeChatAttachment(WeChatMsgItem msgItem)
    {
        owner = msgItem;
    }

    public WeChatAttachment(WeChatMsgItem msgItem, string title, string fileName, string mimeType, MediaType mediaType) :
        this(msgItem)
    {
        Record.Title = title;
        // When no type is given, the MIME type is checked first; without one, the file name's
        // extension decides.
        if (mediaType == MediaType.None)
        {
            // 没有指定媒体类型，就用其他参数检测媒体类型。
            if (!string.IsNullOrEmpty(mimeType))

                // 如果有mimetype则检测mimetype。
                mediaType = MediaTypeHelper.MediaTypeByMimeType(mimeType);
            else
                // 如果没有则检测后缀名。
                mediaType = MediaTypeHelper.MediaTypeByFileName(fileName);
        }

        Record.MimeType = mimeType;
        Record.MediaType = mediaType;
        // Without a file name, FileName and Path are left unset.
        if (!string.IsNullOrEmpty(fileName))
        {
            Record.FileName = fileName;
            // A fresh GUID folder, 32 hex digits in "N" format, keeps attachments with the same
            // file name apart, e.g. WeChatAttachments/guid/photo.jpg.
            Record.Path = UnixPath.Combine(basicPath, Guid.NewGuid().ToString("N"), Record.FileName);
        }
    }

    public WeChatAttachment(WeChatMsgItem msgItem, WeChatAttachmentRecord newRecord) :
        base(newRecord)
    {
        owner = msgItem;
    }

    public override void Assign(object src)
    {
        base.Assign(src);
        if (src is IWeChatAttachment wechatAttachment)
        {
            Record.PreviewPath = ((IFileMedia)wechatAttachment).Path;
            Record.PreviewPath = wechatAttachment.PreviewPath;
        }
    }

    public System.Drawing.Image GetThumbnailImage(System.Drawing.Size resolution)
    {
        System.Drawing.Image image = null;
        // The thumbnail file is tried first. For videos only, the full local file is the fallback
        // when no image comes back, and null is returned when neither file exists.
        if (File.Exists(Record.LocalThumb) || File.Exists(Record.LocalPath))
        {
            image = new FileMediaHelper(Record.LocalThumb).GetThumbnailImage(resolution);
            if (image == null && MediaType == MediaType.Video)
                image = new FileMediaHelper(Record.LocalPath).GetThumbnailImage(resolution);
        }

        return image;
    }

    #endregion

    #region IWeChatAttachment 成员

    /// <summary>
    /// The file manager is resolved through the message's thread owner to the device on every
    /// access.
    /// </summary>
    public override FileManager FileManager => owner.Thread.Owner.Device.FileManager;

    public WeChatMsgItem MsgItem => owner;

    #endregion

    #region IFileMedia 成员

    public string Thumbpath
    {
        get => Record.LocalThumb;
        set => Record.LocalThumb = value;
    }

    public long LocalFileSize
    {
        get
        {
            // A missing path, an absent file or any error while reading gives 0 instead of an
            // exception.
            try
            {
                if (!string.IsNullOrEmpty(LocalPath))
                {
                    var qq = new FileInfo(LocalPath);
                    if (qq.Exists)
                        return qq.Length;
                }

                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }

    #endregion

    #region IAttachment 成员

    public string LocalPath
    {
        get => Record.LocalPath;
        set => Record.LocalPath = value;
    }

    public string PreviewPath
    {
        get => Record.PreviewPath;
        set => Record.PreviewPath = value;
    }

    public string LocalPreviewPath => Record.LocalThumb;
    public string UID
    {
        get => string.Empty;
        // Attachments have no UID: reads give an empty string and writes throw
        // NotSupportedException.
        set => throw new NotSupportedException();
    }
    public int Id
    {
        get => Record.Id;
        set => Record.Id = value;
    }

    /// <summary>
    /// The key interface sees the integer Id boxed as an object.
    /// </summary>
    object IObjectIdKeyDataItem.Id => Record.Id;

    public string Extension
    {
        get => Record.Extension;
        set => Record.Extension = value;
    }

    #endregion

    #region IRenamableTitledObject 成员

    public string FileName
    {
        get => Record.FileName;
        set => Record.FileName = value;
    }
    #endregion
}
