/*
 * Mirrors a native date-time record: a size field, a 16-bit year, five byte-sized parts and two
 * int offsets, laid out in declaration order.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CA_DATA_DATE
	{
		public int iSize;
		public UInt16 wYear;
		public Byte bMonth;
		public Byte bDay;
		public Byte bHour;
		public Byte bMinute;
		public Byte bSecond;
		public int lTimeZoneBias;
		public int lBias;
	}
}
