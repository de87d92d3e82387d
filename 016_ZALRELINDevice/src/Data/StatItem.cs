using System;

namespace ZALRELIN.Device.Base
{
    /// <summary>
    /// A count and size of one kind of data; statState is the state of the figures' last load.
    /// </summary>
    public class StatItem : IStatItem2, IStatItemEx
    {
        public SyncState statState;

        public StatItem()
        {
            IsDirtied = true;
        }

        public StatItem(int count, long size)
        {
            Count = count;
            Size = size;
        }

        public StatItem(string name, MobileDataType type, int count, long size)
            : this(count, size)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; set; }
        public MobileDataType Type { get; set; }
        public int Count { get; set; }
        public long Size { get; set; }
        public long SDSize { get; set; }
        public long SDExtSize { get; set; }
        /// <summary>
        /// True while the figures are stale (never loaded or changed since).
        /// </summary>
        public bool IsDirtied { get; set; }
    }
}
