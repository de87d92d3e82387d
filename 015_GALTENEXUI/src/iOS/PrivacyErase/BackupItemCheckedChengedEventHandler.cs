/*
 * Handler signature that receives the sender and a BackupItemCheckedChangedEventArgs instance.
 */
namespace GALTENEX.UI.iOS.PrivacyErase
{
    public delegate void BackupItemCheckedChengedEventHandler(
        object sender,
        BackupItemCheckedChangedEventArgs args);
}
