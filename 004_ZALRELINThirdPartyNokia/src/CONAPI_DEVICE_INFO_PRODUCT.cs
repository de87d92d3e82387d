/*
 * Mirrors a native record made of a size field followed by a single LPWStr product code.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CONAPI_DEVICE_INFO_PRODUCT
	{
		public int iSize;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrProductCode;
	}
}
