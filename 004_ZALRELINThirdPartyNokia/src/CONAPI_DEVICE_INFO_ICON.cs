/*
 * Mirrors a native icon record: a target string marshaled as LPWStr, plus a data length and a raw
 * data pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CONAPI_DEVICE_INFO_ICON
	{
		public int iSize;
		public int iParam;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrTarget;
		public int iDataLength;
		public IntPtr pData;
	}
}
