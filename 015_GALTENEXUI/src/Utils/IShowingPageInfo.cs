/*
 * Gives a page the backup-finished flag, the checked privacy data and the wipe manager.
 */
using ZALRELIN.Device;
using GALTENEX.UI.iOS.PrivacyErase;

namespace GALTENEX.UI.Utils
{
    public interface IShowingPageInfo
    {
        bool IsBackupFinished { get; }
        PrivacyDataCheckedInfo CheckedDataInfo { get; }
        IWipeManager Manager { get; }
    }
}
