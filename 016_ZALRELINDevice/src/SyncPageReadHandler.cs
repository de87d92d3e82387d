/*
 * Handler for sync page reads, taking the sender and SyncPageReadEventArgs.
 */
namespace ZALRELIN.Device
{
    public delegate void SyncPageReadHandler(object sender, SyncPageReadEventArgs e);
}
