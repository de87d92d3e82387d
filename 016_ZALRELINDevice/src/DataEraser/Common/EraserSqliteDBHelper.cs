using System;
using ZALRELIN.Common;
using ZALRELIN.Common.Data;

namespace ZALRELIN.Device.DataEraser.Common
{
    /// <summary>
    /// SQLite work shared by the private-data erasers.
    /// </summary>
    public static class EraserSqliteDBHelper
    {
        /// <summary>
        /// Rebuilds the database file so deleted rows no longer sit in its free pages; false when
        /// the file cannot be opened or rebuilt.
        /// </summary>
        public static bool EraserDBDeletedData(string dbPath)
        {
            try
            {
                using (SqliteHelper helper = new SqliteHelper(dbPath))
                {
                    helper.ExecuteNonQuery("VACUUM");
                }
                return true;
            }
            catch (Exception ex)
            {
                Loger.WriteLine("Vacuum database failed: ", ex);
                return false;
            }
        }
    }
}
