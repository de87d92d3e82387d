/*
 * Defines the serialized form of WeChat app document data: a container holds an array of app
 * records, and each record carries identifiers, sandbox and path strings and its document file
 * records.
 */
#region

using System.Reflection;

#endregion

namespace ZALRELIN.Device.Backup.Serialization;

internal class WeChatAppDocumentContent
{
    [Obfuscation] public WeChatAppDocumentRecord[] Apps;
}

internal class WeChatAppDocumentRecord : ThumbnailMediaRecord
{
    //微信编号。
    //微信app名称
    //微信沙盒名称
    //根目录地址
    //本地资源地址
    [Obfuscation] public int Id;
    [Obfuscation] public string AppId;
    [Obfuscation] public string AppName;
    [Obfuscation] public string SandBoxName;
    [Obfuscation] public string RootPath;
    [Obfuscation] public string DomainName;
    [Obfuscation] public AppDocumentFileRecord[] Documents;
}
