// Stand-in for the Mac host's ObjCRuntime.Runtime: maps a native handle to its managed peer; only peers made in this process are known, and a nil handle gives null.
using System;
using Foundation;

namespace ObjCRuntime
{
    public static class Runtime
    {
        public static NSObject GetNSObject(IntPtr ptr)
        {
            return NSObject.FindPeer(ptr);
        }

        /// <summary>
        /// Null for a nil handle, an unknown handle, or a peer of another type.
        /// </summary>
        public static T GetNSObject<T>(IntPtr ptr) where T : NSObject
        {
            return NSObject.FindPeer(ptr) as T;
        }
    }
}
