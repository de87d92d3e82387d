using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// The plain data of an item; Clone copies it so an item can keep its original values.
    /// </summary>
    [Serializable]
    public class DataRecord : ICloneable
    {
        /// <summary>
        /// Whether the item was deleted on the phone and found again (Normal for a live item).
        /// </summary>
        [System.Reflection.Obfuscation]
        public RecoveryDataItemState RecoveryState;

        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
