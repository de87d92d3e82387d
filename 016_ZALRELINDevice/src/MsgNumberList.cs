using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZALRELIN.Device
{
    /// <summary>
    /// The participant numbers of a thread, in order.
    /// </summary>
    public class MsgNumberList : Collection<IMsgNumber>, IMsgNumberList
    {
        public IMsgNumber Add(String number, String uncanonNumber, String country)
        {
            MsgNumber item = new MsgNumber(number, uncanonNumber, country);
            Add(item);
            return item;
        }

        /// <summary>
        /// Replaces the numbers with copies of source's (none when source is null).
        /// </summary>
        public void Assign(IEnumerable<IMsgNumber> source)
        {
            if (ReferenceEquals(source, this))
                return;
            List<IMsgNumber> numbers = source == null ? new List<IMsgNumber>() : new List<IMsgNumber>(source);
            Clear();
            foreach (IMsgNumber number in numbers)
            {
                MsgNumber item = new MsgNumber(number.Number, number.UnCanonNumber, number.Country);
                item.ContactName = number.ContactName;
                item.HeadImage = number.HeadImage;
                Add(item);
            }
        }
    }
}
