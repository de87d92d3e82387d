/*
 * Mirrors a native record that holds a size, a count, and a raw pointer to an array of structs.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CONAPI_DEVICE_INFO_PROPERTIES
	{
		public int iSize;
		public int iNumberOfStructs;
		public IntPtr pGetPropertyInfoStructs;
	}
}
