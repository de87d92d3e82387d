/*
 * Resource manager that exposes the device's reminder list.
 */
namespace ZALRELIN.Device
{
    public interface IReminderManager : IMobileResManager
    {
        IReminderList Reminders { get; }
    }
}
