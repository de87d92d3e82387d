/*
 * Wraps a SqliteHelper on a database path and offers two operations on the ZGENERICASSET table.
 * GetItems reads its distinct latitude/longitude pairs, and DeleteItem nulls both columns on every
 * row that matches a pair. Both tasks create it inside a using block, so Dispose releases the
 * helper when their work ends.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ZALRELIN.Common;
using ZALRELIN.Common.Data;
using ZALRELIN.Device.PrivateData.Locations;

namespace ZALRELIN.Device.DataEraser.PrivateData
{
    class EraserLocationDB : IDisposable
    {
        private SqliteHelper helper;
        private string dbPath;


        public EraserLocationDB(string dbPath)
        {
            this.dbPath = dbPath;
            this.helper = new SqliteHelper(dbPath);
        }

        public void Dispose()
        {
            if (helper != null)
            {
                helper.Dispose();
            }
        }

        public List<BaseLocationRecord> GetItems()
        {
            List<BaseLocationRecord> list = new List<BaseLocationRecord>();
            // Rows where either coordinate is null are left out, and DISTINCT returns each pair
            // only once.
            List<LocationInfo> locationList = helper.ExecuteDataList<LocationInfo>("select distinct ZLATITUDE as latitude, ZLONGITUDE as longitude from ZGENERICASSET where ZLONGITUDE is not null and ZLATITUDE is not null");
            if (locationList != null && locationList.Count > 0)
            {
                foreach (LocationInfo item in locationList)
                {
                    BaseLocationRecord record = new BaseLocationRecord();
                    // Fill runs once on a new record, so the count on every returned record is 1.
                    item.Fill(record);
                    list.Add(record);
                }
            }

            return list;
        }

        /// <summary>
        /// The query aliases its columns to latitude and longitude, the same names as these fields.
        /// </summary>
        private class LocationInfo
        {
            [Obfuscation(Exclude = true)]
            public double latitude;

            [Obfuscation(Exclude = true)]
            public double longitude;

            public void Fill(BaseLocationRecord record)
            {
                record.latitude = this.latitude;
                record.longitude = this.longitude;
                record.count++;
            }
        }

        /// <summary>
        /// Clears both coordinates on every asset whose values equal the given numbers;
        /// a null item changes nothing and still reports success.
        /// </summary>
        public bool DeleteItem(ILocation item)
        {
            try
            {
                if (item != null)
                {
                    // Both coordinates must compare equal in SQL for a row to change.
                    this.helper.ExecuteNonQuery("update ZGENERICASSET set ZLATITUDE = null,  ZLONGITUDE = null  where ZLATITUDE = @latitude and ZLONGITUDE = @longitude",
                        new System.Data.SQLite.SQLiteParameter("@latitude", item.Latitude),
                        new System.Data.SQLite.SQLiteParameter("@longitude", item.Longitude));
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as false instead of being thrown.
                Loger.WriteLine("Delete location failed: ", ex);
                return false;
            }

            return true;
        }
    }
}
