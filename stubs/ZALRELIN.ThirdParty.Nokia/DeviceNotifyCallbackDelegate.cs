// Replacement for the device-notification callback type of the outside Nokia PC Connectivity API, as 004's PCSuitSDK hands it to CONARegisterNotifyCallback (status and serial number of the phone).
using System.Runtime.InteropServices;

namespace ZALRELIN.ThirdParty.Nokia
{
    [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
    internal delegate int DeviceNotifyCallbackDelegate(int iStatus, [MarshalAs(UnmanagedType.LPWStr)] string pstrSerialNumber);
}
