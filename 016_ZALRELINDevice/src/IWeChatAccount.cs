/*
 * Editable identity fields of an account: id, phone number, name and head image text.
 */
using System;

namespace ZALRELIN.Device
{
    public interface IWeChatAccount
    {
        String Id { get; set; }
        String PhoneNumber { get; set; }
        String Name { get; set; }
        String HeadImage { get; set; }
    }
}
