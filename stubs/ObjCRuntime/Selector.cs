// Stand-in for the Mac host's ObjCRuntime.Selector: a selector name; GetHandle registers a name with the Objective-C runtime stand-in.
using System;

namespace ObjCRuntime
{
    public class Selector
    {
        public Selector(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// The registered selector (sel_registerName); IntPtr.Zero where the runtime is not beside
        /// the program.
        /// </summary>
        public static IntPtr GetHandle(string name)
        {
            return Messaging.OrNil(() => Messaging.sel_registerName(name));
        }
    }
}
