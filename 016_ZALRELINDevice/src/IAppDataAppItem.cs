namespace ZALRELIN.Device
{
    /// <summary>
    /// An app whose data files (documents of its sandbox) are kept with it.
    /// </summary>
    public interface IAppDataAppItem : IDeviceAppItem
    {
        IAppDataItemList Appdatas { get; }
    }

    /// <summary>
    /// One data file of an app; Directory is the folder it came from.
    /// </summary>
    public interface IAppDataItem : IFileMedia, IDataItem
    {
        string Directory { get; }
    }

    public interface IAppDataItemList : IMobileList<IAppDataItem>
    {
    }
}
