// Stand-in for the Mac host's ObjCRuntime.Class: looks the class up in the Objective-C runtime stand-in.
using System;

namespace ObjCRuntime
{
    public class Class
    {
        /// <summary>
        /// Handle of the named Objective-C class; IntPtr.Zero when no loaded library defines it,
        /// so messages sent to it go to nil.
        /// </summary>
        public static IntPtr GetHandle(string name)
        {
            return Messaging.OrNil(() => Messaging.objc_getClass(name));
        }
    }
}
