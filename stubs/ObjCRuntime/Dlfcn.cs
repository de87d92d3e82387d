// Replacement for the Mac host's ObjCRuntime.Dlfcn: dlopen really opens a shared library through libdl where this machine has one.
using System;
using System.Runtime.InteropServices;

namespace ObjCRuntime
{
    public static class Dlfcn
    {
        // Flag values of the Mac dlfcn.h (what callers pass) and of glibc's (what this machine takes).
        const int MacLazy = 1, MacNow = 2, MacGlobal = 8;
        const int LinuxLazy = 1, LinuxNow = 2, LinuxGlobal = 0x100;

        [DllImport("libdl.so.2", EntryPoint = "dlopen")]
        static extern IntPtr dlopen_libdl(string path, int mode);

        [DllImport("libc", EntryPoint = "dlopen")]
        static extern IntPtr dlopen_libc(string path, int mode);

        /// <summary>
        /// Opens the library at path; IntPtr.Zero when it is missing, cannot be loaded, or the
        /// machine has no dlopen. Mode takes the Mac flags; 0 means lazy binding as on the Mac.
        /// </summary>
        public static IntPtr dlopen(string path, int mode)
        {
            int flags = mode & (MacLazy | MacNow);
            if (flags == 0)
            {
                flags = LinuxLazy;
            }
            if ((mode & MacGlobal) != 0)
            {
                flags |= LinuxGlobal;
            }
            try
            {
                return dlopen_libdl(path, flags);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
            try
            {
                return dlopen_libc(path, flags);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
            return IntPtr.Zero;
        }
    }
}
