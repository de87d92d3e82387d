using System;
using ZALRELIN.Device;

namespace ZALRELIN.Device.Android.Broken
{
    public interface IDetectBrushDeviceTask : IAsyncTask, IAsyncResult, IAsyncTaskEvents, ISyncTaskEvents, IDisposable
    {
        int DetectDeviceNumber
        {
            get;
        }
    }
}
