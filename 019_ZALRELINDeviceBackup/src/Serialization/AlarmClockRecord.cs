/*
 * Serializable data for one alarm: its label, ring tone, time of day and repeat pattern, plus its
 * enabled, vibrate and snooze flags and its id and UID.
 */
using System.Xml.Serialization;

using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    /// <summary>
    /// 闹铃备份数据
    /// </summary>
    class AlarmClockRecord: DataRecord
    {
        #region 字段

        [Obfuscation()]
        public int Id;

        [Obfuscation()]
        public string Label;

        [Obfuscation()]
        public string RingTone;

        [Obfuscation()]
        public bool Enabled;

        /// <summary>
        /// Hour and Minute together give the alarm time; no range check is made here.
        /// </summary>
        [Obfuscation()]
        public int Hour;

        [Obfuscation()]
        public int Minute;

        [Obfuscation()]
        public AlarmRepeats Repeat;

        [Obfuscation()]
        public bool Vibrate;

        [Obfuscation()]
        public bool Snooze;

        [Obfuscation()]
        public string UID;
        #endregion
    }
}
