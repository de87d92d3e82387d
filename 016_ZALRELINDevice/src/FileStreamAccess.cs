using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Access asked for when a media or device file is opened. The upper-case names are aliases.
    /// </summary>
    [Flags]
    public enum FileStreamAccess
    {
        Read = 0x1,
        Write = 0x2,
        ReadWrite = Read | Write,
        READ = Read,
        WRITE = Write,
        READWRITE = ReadWrite,
    }
}
