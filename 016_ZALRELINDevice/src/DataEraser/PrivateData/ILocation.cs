using System.Collections.Generic;

namespace ZALRELIN.Device.PrivateData.Locations
{
    /// <summary>
    /// A place recorded in the phone's photos (latitude and longitude in degrees).
    /// </summary>
    public interface ILocation
    {
        double Latitude { get; }
        double Longitude { get; }
    }

    public interface ILocationList : ICollection<ILocation>
    {
        ILocation Add(double latitude, double longitude);

        /// <summary>
        /// The location with exactly these coordinates, or null.
        /// </summary>
        ILocation Find(double latitude, double longitude);
    }
}
