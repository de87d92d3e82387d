/*
 * An item that reports its recovery state and can be recovered.
 */
namespace ZALRELIN.Device
{
    public interface IRecoveryDataItem
    {
        RecoveryDataItemState RecoveryState { get; }
        void Recover();
    }
}
