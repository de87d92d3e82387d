using System;
using System.IO;

namespace ZALRELIN.Device
{
    /// <summary>
    /// A phone operation that failed, with the error code the phone or its tool gave.
    /// </summary>
    public class MobileException : Exception
    {
        public MobileException(string message)
            : base(message)
        {
        }

        public MobileException(string message, int errorCode)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; private set; }
    }

    /// <summary>
    /// A phone or archive file that is not there.
    /// </summary>
    public class MobileFileNotFoundException : FileNotFoundException
    {
        public MobileFileNotFoundException(string fileName)
            : base("File not found: " + fileName, fileName)
        {
        }
    }

    /// <summary>
    /// A read or write of a phone or archive file that failed.
    /// </summary>
    public class MobileIOException : IOException
    {
        public MobileIOException(string message)
            : base(message)
        {
        }
    }
}
