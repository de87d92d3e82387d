/*
 * Location maps ILocation's Latitude and Longitude straight onto the latitude and longitude fields
 * of its BaseLocationRecord. BaseLocationRecord also has a count, which LocationInfo.Fill in
 * EraserLocationDB raises by one.
 */
using ZALRELIN.Common;
using ZALRELIN.Common.Data;
using ZALRELIN.Device.DataEraser.Common;
using ZALRELIN.Device.PrivateData;
using ZALRELIN.Device.PrivateData.Locations;

namespace ZALRELIN.Device.DataEraser.PrivateData
{
    class Location : DataItem<BaseLocationRecord>, ILocation
    {
        private LocationsManager owner;

        public Location(LocationsManager owner)
            : base()
        {
            this.owner = owner;
        }

        #region ILocation Members

        public double Latitude
        {
            get
            {
                return this.Record.latitude;
            }
            set
            {
                this.Record.latitude = value;
            }
        }

        public double Longitude
        {
            get
            {
                return this.Record.longitude;
            }
            set
            {
                this.Record.longitude = value;
            }
        }

        #endregion
    }

    class BaseLocationRecord : DataRecord
    {
        public double latitude;
        public double longitude;
        /// <summary>
        /// This is 1 on records built by GetItems, and LocationList.Add does not pass it on to the
        /// new Location.
        /// </summary>
        public int count;
    }
}
