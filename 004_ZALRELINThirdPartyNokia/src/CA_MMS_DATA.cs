/*
 * Mirrors a native message record: an address count and pointer, an embedded CA_DATA_DATE, then a
 * data length and a raw pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CA_MMS_DATA
	{
		public int iSize;
		public int iInfoField;
		public Byte bAddressCount;
		public IntPtr pAddress;
		public CA_DATA_DATE messageDate;
		public int iDataLength;
		public IntPtr pbData;
	}
}
