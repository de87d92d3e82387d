/*
 * Looks up a contact in a device contact list by email address or phone number; an input
 * containing "@" is treated as an email.
 */
using System;
using ZALRELIN.Device;
using static GALTENEX.UI.Configs.ZalrelinConfig;

namespace GALTENEX.UI.Utils
{
	public class iOS12Helper
	{
		/// <summary>
		/// 通过邮箱或者号码查找联系人。因为iOS12开始通讯录的RDB文件存储方式没有改变（之前的），但是数据内容全部改变
		/// 如果查找的信息是邮箱信息就判断该联系人所有的邮箱，如果不是就通过号码查找。联系人结构只会返回指定号码的信息
		/// 不会全部信息返回。如果是邮箱信息则是返回所有的关于这个邮箱的联系人。如果两个联系人（A，B）都有相同的邮箱的时候就会重复
		/// </summary>
		/// <param name="contactList"></param>
		/// <param name="number"></param>
		/// <returns></returns>
		public static IContact FindContactByNumberOrEmail(IContactList contactList, string number)
		{
			if (contactList == null || contactList.Count == 0)
			{
				return null;
			}
			if (!string.IsNullOrEmpty(number) && number.Contains("@"))
			{
				// Searches from the last contact to the first with a case-insensitive comparison,
				// so when several contacts share an address, the one listed last is returned.
				for (int i = contactList.Count - 1; i >= 0; --i)
				{
					var contact = contactList[i];

					foreach (var email in contact.Emails)
					{
						try
						{
							// An exception while comparing one email is swallowed, and the search
							// goes on.
							if (string.Equals(email.Value, number, StringComparison.CurrentCultureIgnoreCase))
							{
								return contact;
							}
						}
						catch
						{

						}
					}
				}
			}
			else
			{
				// Every input without "@", including null or empty, goes to the list's own number
				// lookup.
				return contactList.FindByNumber(number);
			}
			return null;
		}
	}
}
