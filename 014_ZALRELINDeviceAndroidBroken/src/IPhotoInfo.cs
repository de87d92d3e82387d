using System;

namespace ZALRELIN.Device.Android.Broken
{
    internal interface IPhotoInfo
    {
        int Id
        {
            get;
        }

        string Title
        {
            get;
        }

        string Path
        {
            get;
        }

        long Size
        {
            get;
        }

        DateTime CreateTime
        {
            get;
        }
    }
}
