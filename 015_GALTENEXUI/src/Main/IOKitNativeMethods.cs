/*
 * P/Invoke bindings for macOS IOKit power assertions and CoreFoundation string creation, plus an
 * enum of kernel return codes. The assertion calls take CFString pointers, which
 * CFStringCreateWithCharacters can build. The static AssertionID field can hold a created
 * assertion's ID so that the matching release call can pass it back.
 */
using System;
using System.Runtime.InteropServices;

namespace GALTENEX.UI.Main
{
    internal static class IOKitNativeMethods
    {
        [DllImport(IOKitDll, EntryPoint = "IOPMAssertionCreateWithName")]
        public extern static kern_return_t IOPMAssertionCreateWithName(IntPtr AssertionType, uint AssertionLevel, IntPtr AssertionName, out uint AssertionID);

        public const uint kIOPMAssertionLevelOn = 255;
        /// <summary>
        /// This is shared mutable static state. It stays zero until code stores an ID here.
        /// </summary>
        public static uint AssertionID = 0;
        [DllImport(IOKitDll)]
        public extern static kern_return_t IOPMAssertionRelease(uint AssertionID);
        public const string IOKitDll = "/System/Library/Frameworks/IOKit.framework/IOKit";
        public const string CoreFoundationDll = "/System/Library/Frameworks/CoreFoundation.framework/CoreFoundation";

        /// <summary>
        /// The returned CFStringRef belongs to the caller under CoreFoundation's Create rule.
        /// </summary>
        [DllImport(CoreFoundationDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr CFStringCreateWithCharacters(IntPtr alloc, [MarshalAs(UnmanagedType.LPWStr)]string chars, int numChars);
    }
    /// <summary>
    /// kern_return_t defs
    /// </summary>
    public enum kern_return_t : uint
    {
        /// <summary>
        /// Only zero means success.
        /// </summary>
        SUCCESS = 0,
        INVALID_ADDRESS = 1,
        Error=0xE00002BC,
        Timeout = 0xE00002D6,
    }
}
