using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization {
  /// <summary>
  /// 将被序列化的AppDocument存储处
  /// </summary>
  class AppDocumentContent {
    /// <summary>
    /// Root object of the saved app document file; Apps holds one record per app.
    /// </summary>
    [Obfuscation]
    public AppDocumentRecord[] Apps;
  }

  /// <summary>
  /// Saved entry for one app with its sandbox, root path and the files under it.
  /// </summary>
  class AppDocumentRecord : ThumbnailMediaRecord {
    /// <summary>
    /// App标识
    /// </summary>
    [Obfuscation]
    public int Id;

    /// <summary>
    /// AppId
    /// </summary>
    [Obfuscation]
    public string AppId;

    /// <summary>
    /// App名称
    /// </summary>
    [Obfuscation]
    public string AppName;

    /// <summary>
    /// 沙盒名称
    /// </summary>
    [Obfuscation]
    public string SandBoxName;

    /// <summary>
    /// AppRes路径
    /// </summary>
    [Obfuscation]
    public string RootPath;

    /// <summary>
    /// 所有Document的信息
    /// </summary>
    [Obfuscation]
    public AppDocumentFileRecord[] Documents;
  }

  /// <summary>
  /// Adds no fields; a distinct type for app document files.
  /// </summary>
  class AppDocumentFileRecord : FileMediaRecord { }
}
