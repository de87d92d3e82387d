/*
 * Builds LINE database objects: both overloads construct a LineDB for the given path, and the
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
    internal static class LineUtils
    {
        public static ILineDB GetLineDB(string dbpath, bool needCheckCreateDB)
        {
            return new LineDB(dbpath, needCheckCreateDB);
        }

        public static ILineDB GetLineDB(string dbpath)
        {
            return new LineDB(dbpath, true);
        }
    }

}
