/*
 * General device info filled by CONAGetDeviceInfo in SymbianSDK, where pstrSWVersion is parsed
 * into a Version; the strings marshal as LPWStr and the other fields are ints.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CONAPI_DEVICE_GEN_INFO
	{
		public int iSize;
		public int iType;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrTypeName;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrSWVersion;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrUsedLanguage;
		public int iSyncSupport;
		public int iFileSystemSupport;
	}
}
