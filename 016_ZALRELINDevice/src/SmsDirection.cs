/*
 * Direction of a message: Inbox is 0, the default, and Outbox is 1.
 */
namespace ZALRELIN.Device
{
    public enum SmsDirection
    {
        Inbox = 0,
        Outbox = 1,
    }
}
