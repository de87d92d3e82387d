// Replacement for the Device Management functions of the outside Nokia PC Connectivity API (native ConnAPI.dll): declarations of just the functions 004's PCSuitSDK calls, written from its calls. The native library is absent here; a call fails with DllNotFoundException, which PCSuitSDK catches.
using System;
using System.Runtime.InteropServices;

namespace ZALRELIN.ThirdParty.Nokia
{
    internal static class CONADeviceManagement
    {
        private const string ConnAPI = "ConnAPI.dll";

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int DMAPI_GetAPIVersion();

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int DMAPI_Initialize(int iAPIVersion, int pdwParam);

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int DMAPI_Terminate(int pdwParam);

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int CONAOpenDM(ref IntPtr phDMHandle);

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int CONACloseDM(IntPtr hDMHandle);

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int CONARegisterNotifyCallback(IntPtr hDMHandle, int iState, DeviceNotifyCallbackDelegate pfnNotify);

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int CONARefreshDeviceList(IntPtr hDMHandle, int iValue);

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int CONAGetDeviceCount(IntPtr hDMHandle, out int piCount);

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int CONAGetDevices(IntPtr hDMHandle, ref int piCount, IntPtr pDevices);

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int CONAGetDevice(IntPtr hDMHandle, string pstrSerialNumber, out CONAPI_DEVICE pDevice);

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int CONAGetDeviceInfo(IntPtr hDMHandle, string pstrSerialNumber, int iOptions, out CONAPI_DEVICE_GEN_INFO pInfo);

        [DllImport(ConnAPI, CharSet = CharSet.Unicode)]
        public static extern int CONAFreeDeviceStructure(int iCount, IntPtr pDevices);
    }
}
