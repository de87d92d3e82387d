/*
 * Mirrors a native list record: a size field, a count, and a raw pointer to the entries.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CA_ID_LIST
	{
		public int iSize;
		public int iUIDCount;
		public IntPtr pUIDs;
	}
}
