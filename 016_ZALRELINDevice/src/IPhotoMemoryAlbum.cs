/*
 * A photo album kept as a renamable folder with a thumbnail and a subtitle beside its title.
 */
using System;

namespace ZALRELIN.Device
{
    public interface IPhotoMemoryAlbum : IPhotoAlbum, IBaseFolder, IRenamableTitledObject, ITitledObject, IObjectIdKeyDataItem, IDataItem, IRecoveryDataItem, IMobileItemSync, IThumbnailMedia
    {
        String SubTitle { get; }
    }
}
