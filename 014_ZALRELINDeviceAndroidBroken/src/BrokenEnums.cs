using System.Reflection;

namespace ZALRELIN.Device.Android.Broken
{
    [Obfuscation(Exclude = true)]
    public enum AndroidBrushDeviceStep : int
    {
        Download = 0,
        Brush = 1
    }

    [Obfuscation(Exclude = true)]
    public enum BrokenType : int
    {
        CanntTouch = 0,
        BlackScreen = 1
    }

    internal enum PhotoType : int
    {
        Camera = 0,
        AllPhotos = 1
    }
}
