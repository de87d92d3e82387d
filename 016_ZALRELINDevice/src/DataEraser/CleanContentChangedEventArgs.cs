using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// One item found, cleaned, compressed or exported by a space-clean task: a file, an app or a
    /// photo, with the kind it was handled as.
    /// </summary>
    public class CleanContentChangedEventArgs : EventArgs
    {
        public CleanContentChangedEventArgs(ICleanFile cleanItem, CleanKind kind)
        {
            CleanItem = cleanItem;
            Kind = kind;
        }

        public CleanContentChangedEventArgs(IDeviceAppItem appItem, CleanKind kind)
        {
            AppItem = appItem;
            Kind = kind;
        }

        public CleanContentChangedEventArgs(IPhoto photoItem, CleanKind kind)
        {
            this.photoItem = photoItem;
            Kind = kind;
        }

        public ICleanFile CleanItem { get; private set; }
        public IDeviceAppItem AppItem { get; private set; }
        public IPhoto photoItem { get; private set; }
        public CleanKind Kind { get; private set; }
    }

    public delegate void CleanItemChangedHandler(object sender, CleanContentChangedEventArgs cleanContent);
}
