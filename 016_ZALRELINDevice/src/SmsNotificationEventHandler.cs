/*
 * Handler for SMS notification events, taking the sender and SmsNotificationEventArgs.
 */
namespace ZALRELIN.Device
{
    public delegate void SmsNotificationEventHandler(object sender, SmsNotificationEventArgs e);
}
