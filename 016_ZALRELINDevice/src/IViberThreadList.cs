/*
 * A thread list that also finds its threads by int id.
 */
namespace ZALRELIN.Device
{
    public interface IViberThreadList : IMsgThreadList
    {
        IViberThread Find(int id);
    }
}
