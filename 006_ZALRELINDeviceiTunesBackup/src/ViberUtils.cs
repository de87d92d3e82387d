/*
 * Builds Viber database objects: both overloads construct a ViberDB for the given path, and the
 * one-argument form passes true for needCheckCreateDB.
 */
using System.Security.AccessControl;

using ZALRELIN.Common;
using ZALRELIN.Device.IOS.Protocols;
using ZALRELIN.IO;
using ZALRELIN.SQLite;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.iTunesBackup
{
    internal static class ViberUtils
    {
        public static IViberDB GetViberDB(string dbpath, bool needCheckCreateDB)
        {
            return new ViberDB(dbpath, needCheckCreateDB);
        }

        public static IViberDB GetViberDB(string dbpath)
        {
            return new ViberDB(dbpath, true);
        }
    }
}
