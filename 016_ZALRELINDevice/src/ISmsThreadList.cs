/*
 * A thread list narrowed to SMS threads, adding by int id and finding by id or by numbers.
 */
using System;

namespace ZALRELIN.Device
{
    public interface ISmsThreadList : IMsgThreadList, IMobileListSync
    {
        ISmsThread Add(Int32 id);   
        ISmsThread Add(Int32 id, String[] numbers, DateTime lastTime);
        ISmsThread Find(Int32 id);
        ISmsThread Find(String[] numbers);
    }
}
