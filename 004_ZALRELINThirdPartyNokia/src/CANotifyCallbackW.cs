/*
 * Declares the stdcall, Unicode signature of a native notification callback that receives the item
 * ID by reference.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet=CharSet.Unicode)]
	internal delegate int CANotifyCallback(
		IntPtr hCAHandle,
		int iReason,
		int iParam,
		ref CA_ITEM_ID pItemID
		);
}
