/*
 * Mirrors a native folder node: name and path marshaled as LPWStr, plus a sub-folder count with
 * its pointer and a parent pointer, both kept as raw IntPtr values.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CA_FOLDER_INFO
	{
		public int iSize;
		public int iFolderId;
		public int iOptions;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrName;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrPath;
		public int iSubFolderCount;
		public IntPtr pSubFolders;
		public IntPtr pParent;
	}
}
