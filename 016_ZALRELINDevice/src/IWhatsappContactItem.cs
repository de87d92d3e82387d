/*
 * A WhatsApp contact that is also an account; every property is settable, including the ids,
 * StateText, CreateStateTime, SortSign and SortSectionTitle.
 */
using System;

namespace ZALRELIN.Device
{
    public interface IWhatsappContactItem : IContact2, IContact, IDataItem, IRecoveryDataItem, IIntIdKeyDataItem, IAccount, IMobileItemSync
    {
        string UID { get; set; }
        string WhatsappID { get; set; }
        string StateText { get; set; }
        DateTime CreateStateTime { get; set; }
        int SortSign { get; set; }
        string SortSectionTitle { get; set; }
    }
}
