/*
 * Stores statistics as an array of StatRecord entries, each with name, data type, count and size,
 * copied from stat items and back into them.
 */
using System;
using System.Reflection;

using ZALRELIN.Device;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup.Serialization
{
	class StatisticsContent
	{
		public StatRecord[] Stats = null;
	}

	class StatRecord
	{
		[Obfuscation]
		public string Name;
		[Obfuscation]
		public MobileDataType Type;
		[Obfuscation]
		public int Count;
		[Obfuscation]
		public long Size;

		public StatRecord()
		{
		}

		public StatRecord(IStatItem2 item)
		{
			this.Name = item.Name;
			this.Type = item.Type;
			this.Count = item.Count;
			this.Size = item.Size;
		}

		public void Fill(StatItem item)
		{
			item.Name = this.Name;
			item.Type = this.Type;
			item.Count = this.Count;
			item.Size = this.Size;

			// Besides copying, Fill marks the item clean and Synchronized, so a restored stat
			// counts as current.
			item.IsDirtied = false;
			item.statState = SyncState.Synchronized;
		}
	}
}
