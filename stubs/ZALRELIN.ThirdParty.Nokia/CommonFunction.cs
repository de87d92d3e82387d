// Replacement for the Common Functions of the outside Nokia PC Connectivity API (native ConnAPI.dll): declarations of just the functions 004's PCSuitSDK calls, written from its calls. The native library is absent here; a call fails with DllNotFoundException, which PCSuitSDK catches.
using System;
using System.Runtime.InteropServices;

namespace ZALRELIN.ThirdParty.Nokia
{
    internal static class CommonFunction
    {
        private const string ConnAPI = "ConnAPI.dll";

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int CFAPI_Initialize(int iAPIVersion, IntPtr pdwParam);

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int CFAPI_Terminate(IntPtr pdwParam);
    }
}
