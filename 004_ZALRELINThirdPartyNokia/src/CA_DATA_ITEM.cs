/*
 * Mirrors a native field descriptor: four ints and a raw pointer to custom data that the marshaler
 * passes through unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CA_DATA_ITEM
	{
		public int iSize;
		public int iFieldId;
		public int iFieldType;
		public int iFieldSubType;
		public IntPtr pCustomData;
	}
}
