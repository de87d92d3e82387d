// Stand-in for the Mac host's Foundation.NSObject: a managed peer of a native object of the Objective-C runtime stand-in. Objects of classes that no loaded library defines have a nil handle.
using System;
using System.Collections.Generic;
using ObjCRuntime;

namespace Foundation
{
    [Register("NSObject", true)]
    public class NSObject
    {
        static readonly Dictionary<IntPtr, WeakReference> peers = new Dictionary<IntPtr, WeakReference>();
        IntPtr handle;

        /// <summary>
        /// Allocates the native object of the bound class, if a loaded library defines it; the
        /// subclass sends init and takes the handle it returns.
        /// </summary>
        protected NSObject(NSObjectFlag x)
        {
            IntPtr classHandle = ClassHandle;
            if (classHandle != IntPtr.Zero)
            {
                handle = Messaging.OrNil(() => Messaging.IntPtr_objc_msgSend(classHandle, Selector.GetHandle("alloc")));
            }
        }

        /// <summary>
        /// Wraps a native object that already exists.
        /// </summary>
        protected internal NSObject(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle
        {
            get { return handle; }
            set
            {
                lock (peers)
                {
                    if (handle != IntPtr.Zero)
                    {
                        peers.Remove(handle);
                    }
                    handle = value;
                    if (handle != IntPtr.Zero)
                    {
                        peers[handle] = new WeakReference(this);
                    }
                }
            }
        }

        /// <summary>
        /// The receiver for sends to the superclass. No runtime can give the superclass here, so
        /// it is the object's own handle.
        /// </summary>
        public IntPtr SuperHandle
        {
            get { return handle; }
        }

        public virtual IntPtr ClassHandle
        {
            get { return Class.GetHandle("NSObject"); }
        }

        /// <summary>
        /// True when the object is of the bound class itself rather than a managed subclass.
        /// </summary>
        protected internal bool IsDirectBinding { get; set; }

        /// <summary>
        /// Takes the handle an init message returned; a nil one means the native init failed.
        /// </summary>
        protected void InitializeHandle(IntPtr handle, string initSelector)
        {
            if (handle == IntPtr.Zero)
            {
                throw new InvalidOperationException(string.Format("Could not initialize an instance of the type '{0}': the native '{1}' method returned nil.", GetType().FullName, initSelector));
            }
            Handle = handle;
        }

        /// <summary>
        /// Sends sel to this object after delay seconds. No object here answers any selector, so
        /// this fails at once the way Cocoa fails an unrecognized selector.
        /// </summary>
        public virtual void PerformSelector(Selector sel, NSObject obj, double delay)
        {
            throw new InvalidOperationException(string.Format("-[{0} {1}]: unrecognized selector sent to instance (no Objective-C runtime on this machine)", GetType().Name, sel == null ? null : sel.Name));
        }

        internal static NSObject FindPeer(IntPtr ptr)
        {
            if (ptr == IntPtr.Zero)
            {
                return null;
            }
            lock (peers)
            {
                WeakReference peer;
                return peers.TryGetValue(ptr, out peer) ? peer.Target as NSObject : null;
            }
        }

        public override string ToString()
        {
            return GetType().Name;
        }
    }
}
