using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// The plain data of an item; Clone copies it so an item can keep its original values.
    /// </summary>
    [Serializable]
    public class DataRecord : ICloneable
    {
        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
