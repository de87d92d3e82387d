/*
 * Same layout as CA_FOLDER_INFO, but name and path stay raw IntPtr values, so the marshaler
 * converts neither string.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CA_FOLDER_INFO2
	{
		public int iSize;
		public int iFolderId;
		public int iOptions;
		public IntPtr pstrName;
		public IntPtr pstrPath;
		public int iSubFolderCount;
		public IntPtr pSubFolders;
		public IntPtr pParent;
	}
}
