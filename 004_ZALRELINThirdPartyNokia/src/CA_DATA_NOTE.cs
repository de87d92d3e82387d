/*
 * Mirrors a native note record: a size field followed by one LPWStr text pointer.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CA_DATA_NOTE
	{
		public int iSize;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrText;
	}
}
