using System.Collections.Generic;
using ZALRELIN.Common;

namespace ZALRELIN.Device.Base
{
    /// <summary>
    /// Conversation threads of a chat or message store, loaded and saved as a whole.
    /// </summary>
    public class BaseMsgThreadList<T, TI> : ReadWriteSyncItemList<T, TI>
        where T : class, TI, IDataItem
        where TI : class, IMsgThread
    {
        /// <summary>
        /// The thread with the same numbers in any order (numbers compared as PhoneNumberUtils
        /// does), or null.
        /// </summary>
        public T Find(string[] numbers)
        {
            foreach (T item in this)
            {
                if (SameNumbers(item.Numbers, numbers))
                {
                    return item;
                }
            }
            return null;
        }

        public bool Remove(IMsgThread item)
        {
            return base.Remove(item as TI);
        }

        private static bool SameNumbers(string[] a, string[] b)
        {
            a = a ?? new string[0];
            b = b ?? new string[0];
            if (a.Length != b.Length)
            {
                return false;
            }
            var left = new List<string>(b);
            foreach (string number in a)
            {
                int index = left.FindIndex(n => PhoneNumberUtils.compare(n, number, false));
                if (index < 0)
                {
                    return false;
                }
                left.RemoveAt(index);
            }
            return true;
        }
    }

    public class BaseSmsThreadList<T, TI> : BaseMsgThreadList<T, TI>
        where T : class, TI, IDataItem
        where TI : class, ISmsThread
    {
        public T Find(int id)
        {
            foreach (T item in this)
            {
                if (item.Id == id)
                {
                    return item;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Messages of one thread.
    /// </summary>
    public class BaseMsgItemList<T, TI> : ReadWriteSyncItemList<T, TI>
        where T : class, TI, IDataItem
        where TI : class, IMsgItem
    {
        public bool Remove(IMsgItem item)
        {
            return base.Remove(item as TI);
        }
    }

    public class BaseSmsItemList<T, TI> : BaseMsgItemList<T, TI>
        where T : class, TI, IDataItem
        where TI : class, ISmsItem
    {
        public T Find(int id)
        {
            foreach (T item in this)
            {
                if (item.Id == id)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// A new text message (SmsType.SMS) through the list's own ISmsItemList.Add.
        /// </summary>
        public IMsgItem Add(string number, string body)
        {
            return ((ISmsItemList)this).Add(SmsType.SMS, number, body);
        }
    }

    /// <summary>
    /// Attachments of one message, found by their object id.
    /// </summary>
    public class BaseAttachmentList<T, TI> : DataItemList<T, TI>
        where T : class, TI, IDataItem
        where TI : class, IAttachment
    {
        public T Find(object id)
        {
            foreach (T item in this)
            {
                if (Equals(item.Id, id))
                {
                    return item;
                }
            }
            return null;
        }

        public bool Remove(IAttachment item)
        {
            return base.Remove(item as TI);
        }
    }
}
