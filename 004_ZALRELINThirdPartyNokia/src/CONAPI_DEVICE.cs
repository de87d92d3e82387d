/*
 * Device record that SymbianSDK copies out of the buffer filled by CONAGetDevices; iNumberOfItems
 * counts the CONAPI_CONNECTION_INFO entries at pItems, and the four strings marshal as LPWStr.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CONAPI_DEVICE
	{
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrSerialNumber;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrFriendlyName;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrModel;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrManufacturer;
		public int iNumberOfItems;
		public IntPtr pItems;
	}
}
