/*
 * Declares data records with public fields only. A container holds an array of app records. An app
 * record adds identity, version, size, system-flag and permission fields to its base record. A
 * permission is a key and value pair, and a last record adds a directory to a file record.
 */
namespace ZALRELIN.Device.Backup.Serialization
{
    class AppContent
    {
        [System.Reflection.Obfuscation]
        public AppRecord[] Applications;
    }

    class AppRecord : MediaRecord
    {
        [System.Reflection.Obfuscation]
        public int Id;
        [System.Reflection.Obfuscation]
        public string PackageName;
        [System.Reflection.Obfuscation]
        public string DisplayName;
        [System.Reflection.Obfuscation]
        public string Version;
        [System.Reflection.Obfuscation]
        public int VersionCode;
        [System.Reflection.Obfuscation]
        public long CacheSize;
        [System.Reflection.Obfuscation]
        public long DataSize;
        [System.Reflection.Obfuscation]
        public long Memory;
        [System.Reflection.Obfuscation]
        public bool IsSystem;
        [System.Reflection.Obfuscation]
        public PermissionRecord[] Permissions;
    }

    /// <summary>
    /// Each permission is a string key with a string value; nothing here keeps keys unique.
    /// </summary>
    class PermissionRecord
    {
        [System.Reflection.Obfuscation]
        public string Key;
        [System.Reflection.Obfuscation]
        public string Value;
    }

    class AppDataItemRecord : FileMediaRecord
    {
        [System.Reflection.Obfuscation]
        public string Directory;
    }
}
