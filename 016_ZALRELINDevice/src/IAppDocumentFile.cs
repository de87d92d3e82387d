namespace ZALRELIN.Device
{
    /// <summary>
    /// One document file of an app (see <see cref="IAppDocumentItem.Documents"/>).
    /// </summary>
    public interface IAppDocumentFile : IFileMedia, IDataItem
    {
        IAppDocumentItem Owner { get; }
    }

    public interface IAppDocumentFileList : IMobileList<IAppDocumentFile>
    {
    }
}
