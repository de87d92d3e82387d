/*
 * Mirrors a native picture record: a file name marshaled as LPWStr, plus a length and a raw data
 * pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CA_DATA_PICTURE
	{
		public int iSize;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrFileName;
		public int iDataLen;
		public IntPtr pbData;
	}
}
