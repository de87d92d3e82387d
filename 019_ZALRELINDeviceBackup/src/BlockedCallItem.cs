/*
 * Wraps one blocked-call record as a device object whose id, number and second number form read
 * and write straight through to the record. It can also copy those two number fields from any
 * other blocked-call item.
 */
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// 排除列表条目
    /// </summary>
    class BlockedCallItem : DeviceObject<BlockedCallRecord>, IBlockedCallItem
    {
        #region 字段
        private BlockedListManager owner;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public BlockedCallItem(BlockedListManager owner, BlockedCallRecord record)
            : base(record)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Builds a fresh item for BlockedCallList.Add, which sets its Id afterwards. The record
        /// written here comes from the base's parameterless constructor.
        /// </summary>
        public BlockedCallItem(BlockedListManager owner, string number, string unCanonNumber)
        {
            this.owner = owner;
            this.Record.Number = number;
            this.Record.UnCanonNumber = unCanonNumber;
        }

        public override void Assign(object source)
        {
            base.Assign(source);

            // Only Number and UnCanonNumber are copied. Id keeps its current value, so copying
            // never changes an item's identity in its list.
            IBlockedCallItem blocked = source as IBlockedCallItem;
            if (blocked != null)
            {
                this.Number = blocked.Number;
                this.UnCanonNumber = blocked.UnCanonNumber;
            }
        }

        #region IBlockedCallItem 成员

        public int Id
        {
            get
            {
                return Record.Id;
            }
            set
            {
                Record.Id = value;
            }
        }

        public string Number
        {
            get
            {
                return Record.Number;
            }
            set
            {
                Record.Number = value;
            }
        }

        public string UnCanonNumber
        {
            get
            {
                return Record.UnCanonNumber;
            }
            set
            {
                Record.UnCanonNumber = value;
            }
        }

        #endregion
    }
}
