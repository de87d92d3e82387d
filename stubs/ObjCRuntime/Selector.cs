// Stand-in for the Mac host's ObjCRuntime.Selector: a selector name; with no Objective-C runtime to register it, its handle is zero.
using System;

namespace ObjCRuntime
{
    public class Selector
    {
        public Selector(string name)
        {
            Name = name;
            Handle = GetHandle(name);
        }

        public string Name { get; private set; }

        public IntPtr Handle { get; private set; }

        /// <summary>
        /// The registered selector (sel_registerName); IntPtr.Zero here, as nothing can register it.
        /// </summary>
        public static IntPtr GetHandle(string name)
        {
            return IntPtr.Zero;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
