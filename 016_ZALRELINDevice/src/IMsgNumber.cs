using System;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    /// <summary>
    /// A message number in its stored form, its uncanonical form and its country.
    /// </summary>
    public interface IMsgNumber
    {
        String Number { get; }
        String UnCanonNumber { get; }
        String Country { get; }
        /// <summary>
        /// Name of the contact the number belongs to; empty when none matches.
        /// </summary>
        String ContactName { get; }
        /// <summary>
        /// The contact's picture; null when there is none.
        /// </summary>
        IThumbnailMedia HeadImage { get; }
    }

    /// <summary>
    /// Numbers are addressable by index, and Add takes all three forms of the number.
    /// </summary>
    public interface IMsgNumberList : ICollection<IMsgNumber>
    {
        IMsgNumber Add(String number, String uncanonNumber, String country);
        void RemoveAt(int index);
        IMsgNumber this[int index] { get; set; }
    }
}
