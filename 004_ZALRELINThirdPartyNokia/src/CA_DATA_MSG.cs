/*
 * Mirrors a native message record: a length with a raw data pointer, a byte count with an address
 * pointer, and an embedded CA_DATA_DATE.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CA_DATA_MSG
	{
		public int iSize;
		public int iInfoField;
		public int iDataLength;
		public IntPtr pbData;
		public Byte bAddressCount;
		public IntPtr pAddress;
		public CA_DATA_DATE messageDate;
	}
}
