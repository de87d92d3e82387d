// Replacement for the outside Syromex.AntiPiracy.AntiPiracyEventArgs: the result of one anti-piracy check and the data the service sends back.
using System;

namespace Syromex.AntiPiracy
{
    public class AntiPiracyEventArgs : EventArgs
    {
        public AntiPiracyResult Result { get; set; }

        /// <summary>
        /// True when the service was asked online (not answered from the saved key).
        /// </summary>
        public bool CheckOnline { get; set; }

        public uint ErrorCode { get; set; }

        public int ErrorNumber { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Answer to save and send back with the next check.
        /// </summary>
        public string ServerText { get; set; }

        public byte[] ServerKey { get; set; }

        public ulong SaveTscp { get; set; }

        public byte[] Hwinfo { get; set; }

        /// <summary>
        /// Diagnostic values of a failed integrity check.
        /// </summary>
        public uint Param { get; set; }

        public uint Crc32_a { get; set; }

        public ulong CrcTickCount_a { get; set; }

        public uint NewCrc32 { get; set; }

        public ulong NewCrcTickCount { get; set; }

        public uint FileCheckSum { get; set; }

        /// <summary>
        /// File the integrity check failed on.
        /// </summary>
        public string ModelName { get; set; }
    }
}
