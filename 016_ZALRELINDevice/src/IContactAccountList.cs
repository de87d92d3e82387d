using System;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IContactAccount
	/// </summary>
	public interface IContactAccount
	{
		/// <summary>
		/// Account name
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Account type
		/// </summary>
		string Type { get; }

		/// <summary>
		/// Account kind
		/// </summary>
		AccountKind Kind { get; }

		/// <summary>
		/// Whether can add contact in the account
		/// </summary>
		bool CanAdd { get; }
	}

	/// <summary>
	/// IContactAccountList
	/// 
	/// <para />Result of ContactManager's Accounts property.
	/// </summary>
	public interface IContactAccountList : ICollection<IContactAccount>,IMobileReadSync
	{
		/// <summary>
		/// Add an account
		/// </summary>
		/// <returns></returns>
		IContactAccount Add();

		/// <summary>
		/// Add an account with specified name
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		IContactAccount Add(string name);

		/// <summary>
		/// Remove an account at index position
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		void RemoveAt(int index);

		/// <summary>
		/// Find account by specified name
		/// </summary>
		/// <param name="accountName"></param>
		/// <returns></returns>
		IContactAccount Find(string accountName);

		/// <summary>
		/// The account at index position
		/// </summary>
		/// <value></value>
		IContactAccount this[int index] { get; }
	}
}
