// Replacement for the File System functions of the outside Nokia PC Connectivity API (native ConnAPI.dll): declarations of just the functions 004's PCSuitSDK calls, written from its calls. The native library is absent here; a call fails with DllNotFoundException, which PCSuitSDK catches.
using System;
using System.Runtime.InteropServices;

namespace ZALRELIN.ThirdParty.Nokia
{
    internal static class CONAFileSystem
    {
        private const string ConnAPI = "ConnAPI.dll";

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int FSAPI_GetAPIVersion();

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int FSAPI_Initialize(int iAPIVersion, IntPtr pdwParam);

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int FSAPI_Terminate(IntPtr pdwParam);
    }
}
