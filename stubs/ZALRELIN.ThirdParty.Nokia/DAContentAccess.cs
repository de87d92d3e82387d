// Replacement for the Content Access functions of the outside Nokia PC Connectivity API (native ConnAPI.dll): declarations of just the functions 004's PCSuitSDK calls, written from its calls. The native library is absent here; a call fails with DllNotFoundException, which PCSuitSDK catches.
using System.Runtime.InteropServices;

namespace ZALRELIN.ThirdParty.Nokia
{
    internal static class DAContentAccess
    {
        private const string ConnAPI = "ConnAPI.dll";

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int CAGetAPIVersion();

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int CAAPI_Initialize(int iAPIVersion, int pdwParam);

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int CAAPI_Terminate(int pdwParam);
    }
}
