// Replacement for the outside ZALRELIN.Common.BitUtils: byte-order conversion between host and little-endian order.
using System;

namespace ZALRELIN.Common
{
    public static class BitUtils
    {
        public static int HostToLE(int value) { return BitConverter.IsLittleEndian ? value : (int)SwapBytes((uint)value); }
        public static uint HostToLE(uint value) { return BitConverter.IsLittleEndian ? value : SwapBytes(value); }

        public static int LEToHost(int value) { return HostToLE(value); }
        public static uint LEToHost(uint value) { return HostToLE(value); }

        private static uint SwapBytes(uint value) { return (value >> 24) | ((value >> 8) & 0xFF00) | ((value << 8) & 0xFF0000) | (value << 24); }
    }
}
