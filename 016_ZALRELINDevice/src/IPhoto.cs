/*
 * A visual media photo keyed by object id, with orientation and geographic coordinates.
 */
using System;

namespace ZALRELIN.Device
{   
    public interface IPhoto : IVisualMedia, IObjectIdKeyDataItem
    {
        PhotoOrientation Orientation { get; }
        Double Longitude { get; }
        Double Latitude { get; }
    }

}
