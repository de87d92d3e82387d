/*
 * A message list narrowed to SMS: add with an SMS type, find by int id, and index as SMS items.
 */
using System;

namespace ZALRELIN.Device
{
    public interface ISmsItemList : IMsgItemList, IMobileListSync
    {
        ISmsItem Add(SmsType SmsType, String number, String body);
        ISmsItem Find(int id);
        new ISmsItem this[int index] { get; }
    }
}
