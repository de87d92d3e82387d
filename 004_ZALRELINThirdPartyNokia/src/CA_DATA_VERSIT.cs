/*
 * Mirrors a native record that carries a length and a raw pointer to an object's bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CA_DATA_VERSIT
	{
		public int iSize;
		public int iInfoField;
		public int iDataLength;
		public IntPtr pbVersitObject;
	}
}
