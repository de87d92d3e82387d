/*
 * Holds Location items behind the ILocationList interface. Add builds a Location from a pair and
 * appends it, and Find returns the first item whose coordinates match within a fixed tolerance.
 */
using System;
using ZALRELIN.Device.PrivateData.Locations;

namespace ZALRELIN.Device.DataEraser.PrivateData
{
    class LocationList : DataItemList<Location, ILocation>, ILocationList
    {
        private LocationsManager owner;

        public LocationList(LocationsManager owner)
        {
            this.owner = owner;
        }

        #region ILocationList Members

        /// <summary>
        /// The interface methods forward to the public overloads, which return the concrete
        /// Location.
        /// </summary>
        ILocation ILocationList.Add(double latitude, double longidute)
        {
            return this.Add(latitude, longidute);
        }

        public Location Add(double latitude, double longidute)
        {
            Location location = new Location(this.owner);
            location.Latitude = latitude;
            location.Longitude = longidute;
            this.Add(location);

            return location;
        }

        ILocation ILocationList.Find(double latitude, double longitude)
        {
            return this.Find(latitude, longitude);
        }

        public Location Find(double latitude, double longitude)
        {
            // Near 45.0 adjacent doubles differ by about 7E-15, so for coordinates of that size
            // only exactly equal values match.
            double micro = 1E-16;

            foreach (Location location in this)
            {
                if (Math.Abs(location.Latitude - latitude) < micro && Math.Abs(location.Longitude - longitude) < micro)
                {
                    return location;
                }
            }

            // Null means no item matched.
            return null;
        }

        #endregion
    }
}
