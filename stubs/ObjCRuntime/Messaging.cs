// Calls into the stand-in for the Mac host's Objective-C runtime (stubs/ObjCRuntime/objc.c) under the Mac path that 017 names too; GALTENEX.UI.exe.config maps that path to the libobjc.so built beside the program.
using System;
using System.Runtime.InteropServices;

namespace ObjCRuntime
{
    static class Messaging
    {
        const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";

        [DllImport(LIBOBJC_DYLIB)]
        public static extern IntPtr objc_getClass(string name);

        [DllImport(LIBOBJC_DYLIB)]
        public static extern IntPtr sel_registerName(string name);

        [DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
        public static extern IntPtr IntPtr_objc_msgSend(IntPtr receiver, IntPtr selector);

        /// <summary>
        /// Runs a runtime call; IntPtr.Zero (nil) where the runtime is not beside the program.
        /// </summary>
        public static IntPtr OrNil(Func<IntPtr> call)
        {
            try
            {
                return call();
            }
            catch (DllNotFoundException)
            {
                return IntPtr.Zero;
            }
        }
    }
}
