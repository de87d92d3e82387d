/*
 * Presents a WeChat contact record as an item linked to its WeChatManager, mapping interface
 * properties onto record fields: CertificationFlag to Flag, EncodeUserName to EncodeName and
 * Account to Name. Contacts are not saved here; both save entry points return a task created with
 * false and write nothing.
 */
#region

using ZALRELIN.Device.Backup.Serialization;

#endregion

namespace ZALRELIN.Device.Backup
{    internal class WeChatContactItem : DataItem<WeChatContactRecord>, IWeChatContactItem
    {        internal WeChatContactItem(WeChatManager manager)
        {
            wechatManager = manager;
        }

        internal WeChatContactItem(WeChatManager manager, WeChatContactRecord record) :
            base(record)
        {
            wechatManager = manager;
        }

        /// <summary>
        /// Builds a contact from its identifiers; Id and the display fields keep their record
        /// defaults.
        /// </summary>
        internal WeChatContactItem(WeChatManager manager, string wechatid, string userName, WechatContactType type,
            int flag, string encodename) : this(manager)
        {
            // These setters write straight into the record created by the chained constructor.
            WeChatId = wechatid;
            UserName = userName;
            Type = type;
            CertificationFlag = flag;
            EncodeUserName = encodename;
        }
        private WeChatManager wechatManager;
        #region

        public void Assign(object source)
        {
            // Only the five identity fields are copied; Id, alias, description and head images
            // keep their values, and a source that is not a contact changes nothing.
            if (source is IWeChatContactItem wechatContactItem)
            {
                WeChatId = wechatContactItem.WeChatId;
                UserName = wechatContactItem.UserName;
                Type = wechatContactItem.Type;
                CertificationFlag = wechatContactItem.CertificationFlag;
                EncodeUserName = wechatContactItem.EncodeUserName;
            }
        }        public IAsyncTask Save(SyncItemCompletedHandler completed, object userState)
        {
            return new DummyAsyncTask(false, completed, userState);
        }

        internal AsyncTask GetSaveTask(SyncItemCompletedHandler completed, object userState)
        {
            return new DummyAsyncTask(false, completed, userState);
        }

        #endregion

        #region IRWCommonResItem 成员

        public int Id
        {
            get => Record.Id;
            set => Record.Id = value;
        }

        /// <summary>
        /// Account exposes the record's Name, not UserName or WeChatId.
        /// </summary>
        public string Account => Record.Name;

        public string Alias => Record.Alias;

        public string Description => Record.Description;

        public string[] HeadImages => Record.HeadImages;

        #endregion
        #region IWeChatContactItem 成员

        public string WeChatId
        {
            get => Record.WeChatId;
            set => Record.WeChatId = value;
        }

        public string UserName
        {
            get => Record.UserName;
            set => Record.UserName = value;
        }

        public WechatContactType Type
        {
            get => Record.Type;
            set => Record.Type = value;
        }

        public int CertificationFlag
        {
            get => Record.Flag;
            set => Record.Flag = value;
        }

        public string EncodeUserName
        {
            get => Record.EncodeName;
            set => Record.EncodeName = value;
        }

        #endregion
    }
}
