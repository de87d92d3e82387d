/*
 * Declares the stdcall signature of a native operation callback that takes a handle, four int
 * values and a raw item-ID pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet=CharSet.Unicode)]
	internal delegate int CAOperationCallback(
		IntPtr hOperHandle,
		int iOperation,
		int iCurrent,
		int iTotalAmount,
		int iStatus,
		IntPtr pItemID
		);
}
