/*
 * Reads disk usage for one path by running "df" in an ADB shell, then converts total, used and
 * free into bytes. Two output layouts are handled. One is a header line plus one data row. The
 * other is a single line split on punctuation. The task fails if the connection or request fails,
 * if no layout matches, or if all three values are zero. The parsed values are then read through
 * Size, Used and Free.
 */
using System;
using System.Globalization;
using ZALRELIN.Device;

namespace ZALRELIN.Device.Android
{
	internal class ADBStorageInfoTask : ADBTransportTask
	{
		private string diskpart;
		double size;
		double used;
		double free;

		public ADBStorageInfoTask(string deviceSn, string diskpart, SyncCompletedHandler completed, object userState)
			: base(deviceSn, completed, userState)
		{
			this.diskpart = diskpart;
		}

		protected override bool OnWork(object workUserState)
		{
			bool blResult = false;

			if (transport.Connect(false, true))
			{
				if (transport.SendRequest(string.Format("shell:df {0}", ShellPathEscape(diskpart))))
				{
					blResult = transport.ReadAndDump(OnNewOutputLine);

					if (blResult)
					{
						blResult = false;
						string[] sList = Output.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
						// With exactly two lines (header and data), columns 1, 2 and 3 of the data
						// row give size, used and free. At least five columns are required.
						if (sList.Length == 2)
						{
							string[] aList = sList[1].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
							if (aList.Length >= 5)
							{
								size = StorageFromStr(aList[1], 0);
								used = StorageFromStr(aList[2], 0);
								free = StorageFromStr(aList[3], 0);
								blResult = !(size == 0 && used == 0 && free == 0);
							}
						}
						else
						{
							// In the other layout, tokens 1, 3 and 5 are used. For example,
							// "/data: 100M total, 20M used, 80M available (block size 4096)"
							// splits into ten tokens, giving 100M, 20M and 80M.
							string[] aList = Output.Split(new char[] { ':', ',', '(', ')', ' ' }, StringSplitOptions.RemoveEmptyEntries);
							if (aList.Length >= 10)
							{
								size = StorageFromStr(aList[1], 0);
								used = StorageFromStr(aList[3], 0);
								free = StorageFromStr(aList[5], 0);
								blResult = !(size == 0 && used == 0 && free == 0);
							}
						} //end if
					} //end if
				} //end if

				transport.Close();
			}
			else
			{
				// ErrorCode is set only when the connection fails. A parse failure returns false
				// and leaves ErrorCode unchanged.
				ErrorCode = -1;
			} //end if

			return blResult;
		}

		/// <summary>
		/// The suffixes K, M, G and T, in any case, multiply by powers of 1024. A bare number is
		/// treated as kilobytes, so "2048" becomes 2097152 and "1.5G" becomes 1610612736. When
		/// parsing fails, TryParse stores 0 in result, so 0 is returned rather than defaultValue.
		/// </summary>
		private double StorageFromStr(string value, long defaultValue)
		{
			double result = defaultValue;
			if (value.EndsWith("M", StringComparison.OrdinalIgnoreCase))
			{
				if (double.TryParse(value.Substring(0, value.Length - 1), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result))
				{
					result *= 1048576;
				}
			}
			else if (value.EndsWith("K", StringComparison.OrdinalIgnoreCase))
			{
				if (double.TryParse(value.Substring(0, value.Length - 1), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result))
				{
					result *= 1024;
				}
			}
			else if (value.EndsWith("G", StringComparison.OrdinalIgnoreCase))
			{
				if (double.TryParse(value.Substring(0, value.Length - 1), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result))
				{
					result *= 1073741824;
				}
			}
			else if (value.EndsWith("T", StringComparison.OrdinalIgnoreCase))
			{
				if (double.TryParse(value.Substring(0, value.Length - 1), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result))
				{
					result *= 1099511627776;
				}
			}
			else if (double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result))
			{
				result *= 1024;
			}
			return result;
		}

		public double Size
		{
			get { return size; }
		}

		public double Used
		{
			get { return used; }
		}

		public double Free
		{
			get { return free; }
		}
	}
}
