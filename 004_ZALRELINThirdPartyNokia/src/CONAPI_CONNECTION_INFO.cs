/*
 * Connection entry that SymbianSDK reads from a device's pItems pointer; its pstrAddress is the
 * value matched against the caller's device ID.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CONAPI_CONNECTION_INFO
	{
		public int iDeviceID;
		public int iMedia;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrDeviceName;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrAddress;
		public int iState;
	}
}
