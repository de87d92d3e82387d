/*
 * Serializable data for one photo, adding a long id, orientation, longitude, latitude and pixel
 * size to the inherited media data.
 */
using System.Xml.Serialization;
using System.ComponentModel;

using System.Reflection;
using System.Drawing;

namespace ZALRELIN.Device.Backup.Serialization
{
    /// <summary>
    /// 照片备份数据
    /// </summary>
    class PhotoRecord : MediaRecord
    {
         #region 字段
        [Obfuscation()]
        public long Id;

        /// <summary>
        /// The DefaultValue attributes declare Unknown orientation, a 0,0 position and an empty
        /// Size as defaults for any serializer that honors DefaultValueAttribute.
        /// </summary>
        [Obfuscation()]
        [DefaultValueAttribute(PhotoOrientation.Unknown)]
        public PhotoOrientation Orientation;

        [Obfuscation()]
        [DefaultValueAttribute(0.0)]
        public double Longitude;

        [Obfuscation()]
        [DefaultValueAttribute(0.0)]
        public double Latitude;

        [Obfuscation()]
        [DefaultValueAttribute(typeof(System.Drawing.Size), "")]
        public Size Resolution;

        #endregion
    }
}
