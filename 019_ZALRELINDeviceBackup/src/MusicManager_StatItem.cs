/*
 * Holds the music statistics object that LoadStat and OnStatLoaded fill with count, size and load
 * state, and exposes it read-only as IStatItem.
 */
using System.Ext;
using System.Xml.Serialization;
using Microsoft.Win32.SafeHandles;
using ZALRELIN.Tasks;
using ZALRELIN.IO;
using ZALRELIN.IO.VirtualFS;
using INT_TASK = ZALRELIN.Device.IAsyncTask;

using ZALRELIN.Device;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Sync;

namespace ZALRELIN.Device.Backup
{
    partial class MusicManager
    {
        #region IMobileStatistics 成员
        private StatItem statItem = new StatItem();

        public IStatItem StatItem
        {
            get { return statItem; }
        }
        #endregion
    }
}
