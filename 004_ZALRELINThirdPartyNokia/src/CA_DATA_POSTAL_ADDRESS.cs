/*
 * Mirrors a native postal-address record: a size field followed by seven Unicode strings, each
 * marshaled as an LPWStr pointer in declaration order, so the field order here must match the
 * native layout exactly.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CA_DATA_POSTAL_ADDRESS
	{
		public int iSize;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrPOBox;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrStreet;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrPostalCode;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrCity;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrState;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrCountry;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrExtendedData;
	}
}
