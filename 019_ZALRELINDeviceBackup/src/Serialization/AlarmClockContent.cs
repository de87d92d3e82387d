/*
 * Root object of the alarm backup file, holding every alarm record in one array.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    /// <summary>
    /// 闹铃备份内容
    /// </summary>
    class AlarmClockContent
    {
        #region 字段

        [Obfuscation()]
        public AlarmClockRecord[] Alarms;

        #endregion
    }
}
