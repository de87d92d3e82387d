// Stand-in for the Mac host's ObjCRuntime.Class: there is no Objective-C runtime here, so no class is registered and every class handle is zero.
using System;

namespace ObjCRuntime
{
    public class Class
    {
        /// <summary>
        /// Handle of the named Objective-C class; always IntPtr.Zero here (class not found), so
        /// messages sent to it go to nil.
        /// </summary>
        public static IntPtr GetHandle(string name)
        {
            return IntPtr.Zero;
        }
    }
}
