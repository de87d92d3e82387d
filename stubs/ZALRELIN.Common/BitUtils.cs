// Replacement for the outside ZALRELIN.Common.BitUtils: byte-order conversion between host, little-endian and network order.
using System;
using System.Net;

namespace ZALRELIN.Common
{
    public static class BitUtils
    {
        public static short HostToLE(short value) { return BitConverter.IsLittleEndian ? value : Swap(value); }
        public static ushort HostToLE(ushort value) { return BitConverter.IsLittleEndian ? value : (ushort)Swap((short)value); }
        public static int HostToLE(int value) { return BitConverter.IsLittleEndian ? value : Swap(value); }
        public static uint HostToLE(uint value) { return BitConverter.IsLittleEndian ? value : (uint)Swap((int)value); }
        public static long HostToLE(long value) { return BitConverter.IsLittleEndian ? value : Swap(value); }
        public static ulong HostToLE(ulong value) { return BitConverter.IsLittleEndian ? value : (ulong)Swap((long)value); }

        public static short LEToHost(short value) { return HostToLE(value); }
        public static ushort LEToHost(ushort value) { return HostToLE(value); }
        public static int LEToHost(int value) { return HostToLE(value); }
        public static uint LEToHost(uint value) { return HostToLE(value); }
        public static long LEToHost(long value) { return HostToLE(value); }
        public static ulong LEToHost(ulong value) { return HostToLE(value); }

        public static short NetworkToHostOrder(short value) { return IPAddress.NetworkToHostOrder(value); }
        public static ushort NetworkToHostOrder(ushort value) { return (ushort)IPAddress.NetworkToHostOrder((short)value); }
        public static int NetworkToHostOrder(int value) { return IPAddress.NetworkToHostOrder(value); }
        public static uint NetworkToHostOrder(uint value) { return (uint)IPAddress.NetworkToHostOrder((int)value); }
        public static long NetworkToHostOrder(long value) { return IPAddress.NetworkToHostOrder(value); }
        public static ulong NetworkToHostOrder(ulong value) { return (ulong)IPAddress.NetworkToHostOrder((long)value); }

        public static short HostToNetworkOrder(short value) { return NetworkToHostOrder(value); }
        public static ushort HostToNetworkOrder(ushort value) { return NetworkToHostOrder(value); }
        public static int HostToNetworkOrder(int value) { return NetworkToHostOrder(value); }
        public static uint HostToNetworkOrder(uint value) { return NetworkToHostOrder(value); }

        private static short Swap(short value) { return (short)(((value & 0xFF) << 8) | ((value >> 8) & 0xFF)); }
        private static int Swap(int value) { return (int)SwapBytes((uint)value); }
        private static long Swap(long value) { return (long)(((ulong)SwapBytes((uint)value) << 32) | SwapBytes((uint)(value >> 32))); }
        private static uint SwapBytes(uint value) { return (value >> 24) | ((value >> 8) & 0xFF00) | ((value << 8) & 0xFF0000) | (value << 24); }
    }
}
