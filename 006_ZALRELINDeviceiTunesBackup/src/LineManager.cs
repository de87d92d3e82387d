using System.Security.AccessControl;

using ZALRELIN.Common;
using ZALRELIN.Device.Backup;
using ZALRELIN.Device.IOS.Protocols;
using ZALRELIN.IO;
using ZALRELIN.SQLite;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.iTunesBackup
{
}
