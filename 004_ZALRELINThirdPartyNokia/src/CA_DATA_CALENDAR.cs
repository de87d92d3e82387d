/*
 * Mirrors a native record that holds four CA_DATA_DATE values inline and two counted arrays, each
 * given as a byte count followed by an unmanaged pointer that the marshaler passes through without
 * reading.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CA_DATA_CALENDAR
	{
		public int iSize;
		public int iInfoField;
		public CA_DATA_DATE noteStartDate;
		public CA_DATA_DATE noteEndDate;
		public int iAlarmState;
		public CA_DATA_DATE noteAlarmTime;
		public int iRecurrence;
		public CA_DATA_DATE recurrenceEndDate;
		public Byte bItemCount;
		public IntPtr pDataItems;
		public Byte bRecurrenceExCount;
		public IntPtr pRecurrenceExceptions;
	}
}
