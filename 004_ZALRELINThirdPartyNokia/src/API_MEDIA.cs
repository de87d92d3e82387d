/*
 * Mirrors a native media record for interop: ints and two Unicode strings in declaration order,
 * each string marshaled as an LPWStr pointer.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct API_MEDIA
	{
		public int iSize;
		public int iMedia;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrDescription;
		public int iState;
		public int iOptions;
		public int iMediaData;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrID;
	}
}
