using System.Collections;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Files found or chosen for cleaning.
    /// </summary>
    public interface ICleanFileList : ICollection, IDataItemList
    {
        ICleanFile Add(string filepath, long size, CleanKind kind);
        ICleanFile Find(string filepath);
        void Clear();
        bool Remove(ICleanFile value);
        void RemoveAt(int index);
        ICleanFile this[int index] { get; }
    }
}
