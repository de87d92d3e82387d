/*
 * Mirrors a native record made of a size field and three Unicode strings, each marshaled as a
 * pointer to an LPWStr.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CA_DATA_BOOKMARK
	{
		public int iSize;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrTitle;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrBookMarkUrl;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrUrlShortcut;
	}
}
