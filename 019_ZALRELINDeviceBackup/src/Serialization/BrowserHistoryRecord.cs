/*
 * Serializable data for one browser history entry: page title, URL, visit time, visit count and
 * whether the page loaded. These sit on top of the thumbnail data it inherits.
 */
using System;
using System.Xml.Serialization;

using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    /// <summary>
    /// 浏览器历史数据
    /// </summary>
    class BrowserHistoryRecord: ThumbnailMediaRecord
    {
        #region 字段
        [Obfuscation()]
        public int Id;
        [Obfuscation()]
        public string Title;
        [Obfuscation()]
        public string Url;
        [Obfuscation()]
        public DateTime VisitTime;
        [Obfuscation()]
        public int VisitCount;
        [Obfuscation()]
        public bool LoadSuccessful;
        #endregion
    }
}
