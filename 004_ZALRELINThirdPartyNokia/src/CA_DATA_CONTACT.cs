/*
 * Mirrors a native record with a size field and four groups, each a byte count followed by an
 * unmanaged pointer that marshaling leaves unread.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CA_DATA_CONTACT
	{
		public int iSize;
		public Byte bPICount;
		public IntPtr pPIFields;
		public Byte bNumberCount;
		public IntPtr pNumberFields;
		public Byte bAddressCount;
		public IntPtr pAddressFields;
		public Byte bGeneralCount;
		public IntPtr pGeneralFields;
	}
}
