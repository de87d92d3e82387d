/*
 * Mirrors a native item identifier: folder and temporary ids, a UID length with a raw byte
 * pointer, and a status.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CA_ITEM_ID
	{
		public int iSize;
		public int iFolderId;
		public int iTemporaryID;
		public int iUidLen;
		public IntPtr pbUid;
		public int iStatus;
	}
}
