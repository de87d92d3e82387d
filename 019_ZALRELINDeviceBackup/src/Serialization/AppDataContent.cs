/*
 * Holds the array of app data records as one serializable content object.
 */
using System.Xml.Serialization;
using ZALRELIN.Device;
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    internal class AppDataContent
    {
        [Obfuscation]
        public AppDataItemRecord[] Appdatas;
    }
}
