/*
 * Declares an interface that adds a title and a name to the members inherited from
 * IFileSystemInfoExists.
 */
using System.Drawing.Imaging;
using System.Xml.Serialization;

namespace ZALRELIN.Device
{
    #region Interfaces
    public interface IFileSystemObject : IFileSystemInfoExists
    {
        string Title { get; }
        string Name { get; }
    }

    #endregion

}   // namespace ZALRELIN.Device
