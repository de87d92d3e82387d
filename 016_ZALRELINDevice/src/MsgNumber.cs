using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// A participant number of a thread, with the contact it belongs to.
    /// </summary>
    public class MsgNumber : IMsgNumber
    {
        public MsgNumber(String number, String unCanonNumber, String country)
        {
            Number = number;
            UnCanonNumber = unCanonNumber;
            Country = country;
            ContactName = String.Empty;
        }

        public String Number { get; set; }
        public String UnCanonNumber { get; set; }
        public String Country { get; set; }
        public String ContactName { get; set; }
        public IThumbnailMedia HeadImage { get; set; }
    }
}
