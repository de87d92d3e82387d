/*
 * A contact entry with an editable id, user name, encoded user name and certification flag, plus
 * read-only account, alias, description, type and head images.
 */
using System;

namespace ZALRELIN.Device
{    
    public interface IWeChatContactItem : IDataItem, IRecoveryDataItem
    {
        string WeChatId { get; set; }
        String Account { get; }
        String UserName { get; set; }
        String EncodeUserName { get; set; }
        int CertificationFlag { get; set; }
        String Alias { get; }
        String Description { get; }
        WechatContactType Type { get; }
        String[] HeadImages { get; }
    }
}
