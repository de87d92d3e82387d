/*
 * Holds the WeChat account's id, phone number, name and head image as plain settable strings, with
 * no checks on the values. WeChatManager keeps one instance, and the thread list copies its Id,
 * PhoneNumber and Name into the saved message file.
 */
namespace ZALRELIN.Device.Backup
{
    class WeChatAccount : IWeChatAccount
    {

        string wechatid;
        string wechatnumber;
        string wechatname;
        string headimage;


        /// <summary>
        /// All four fields start out null until they are set.
        /// </summary>
        public WeChatAccount()
        {
        }

        public string Id
        {
            get
            {
                return wechatid;
            }

            set
            {
                wechatid = value;
            }
        }

        public string PhoneNumber
        {
            get
            {
                return wechatnumber;
            }

            set
            {
                wechatnumber = value;
            }
        }

        public string Name
        {
            get
            {
                return wechatname;
            }

            set
            {
                wechatname = value;
            }
        }

        public string HeadImage
        {
            get
            {
                return headimage;
            }

            set
            {
                headimage = value;
            }
        }
    }
}
