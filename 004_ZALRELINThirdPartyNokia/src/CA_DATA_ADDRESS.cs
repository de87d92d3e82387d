/*
 * Mirrors a native address record whose string is a raw pointer that the marshaler leaves unread.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CA_DATA_ADDRESS
	{
		public int iSize;
		public int iAddressInfo;
		public IntPtr pstrAddress;
	}
}
