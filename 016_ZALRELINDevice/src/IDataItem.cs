using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// DataItemState enumeration
	/// </summary>
	[Flags]
	public enum DataItemState
	{
		/// <summary>
		/// unchanged state
		/// </summary>
		Unchanged = 0x00,

		/// <summary>
		/// item was added
		/// </summary>
		Added = 0x01,

		/// <summary>
		/// item was modified
		/// </summary>
		Modified = 0x02,

		/// <summary>
		/// item was deleted
		/// </summary>
		Deleted = 0x04,

		/// <summary>
		/// new state
		/// </summary>
		New = 0x08,

		/// <summary>
		/// deleted and new
		/// </summary>
		DeletedAndNew = 0x0C,

		/// <summary>
		/// changed state
		/// </summary>
		Changed = 0x0E,

		// Spellings the parts use for the same states.
		Saved = Unchanged, Loaded = Unchanged, LoadSuccess = Unchanged, Done = Unchanged, Sync = Unchanged, Sleeped = Unchanged,
		Add = Added, Updated = Modified, Removed = Deleted,
	}

	/// <summary>
	/// DataItemAction enumeration
	/// </summary>
	public enum DataItemAction
	{
		/// <summary>
		/// assign value
		/// </summary>
		Assigned,

		/// <summary>
		/// add value in spec position
		/// </summary>
		Inserted,

		/// <summary>
		/// remove value
		/// </summary>
		Removed,

		/// <summary>
		/// replace value
		/// </summary>
		Replaced,

		/// <summary>
		/// whole list reset, item committed, deleted item brought back
		/// </summary>
		Reset, Commit, ReverseDelete,

		// Spellings the parts use for the same actions.
		Add = Inserted, Added = Inserted, Create = Inserted, Remove = Removed, Delete = Removed,
		Update = Assigned, Change = Assigned, Changed = Assigned, ElementModify = Assigned, Move = Replaced,
	}

	/// <summary>
	/// <see cref="ZALRELIN::Device::IDataItemList"/>'s ItemCommited event params
	/// </summary>
	public interface IDataItemCommitEvent
	{
		/// <summary>
		/// Item
		/// </summary>
		IDataItem Item { get; }

		/// <summary>
		/// Item state
		/// </summary>
		DataItemState ItemState { get; }
	}

	/// <summary>
	/// Item internal operation
	/// </summary>
	public interface IDataItem : IRecoveryDataItem
	{
		/// <summary>
		/// Attach item to a item list
		/// </summary>
		void Attach(IDataItemListInternal owner);

		/// <summary>
		/// Detach item from a item list
		/// </summary>
		void Detach();

		/// <summary>
		/// Begin to edit the item, future changes are recorded and can be rolled back with <see cref="CancelEdit"/>.
		/// </summary>
		void BeginEdit();

		/// <summary>
		/// End editing the item.
		/// </summary>
		void EndEdit();

		/// <summary>
		/// Rolls back all changes made since the last <see cref="EndEdit"/> method was called.
		/// </summary>
		void CancelEdit();

		/// <summary>
		/// Commit outstanding changes for a item
		/// </summary>
		void AcceptChanges();

		/// <summary>
		/// Discard all pending changes that were made to a item
		/// </summary>
		void RejectChanges();

		/// <summary>
		/// Delete a item
		/// </summary>
		void Delete();

		/// <summary>
		/// Set item modified status
		/// </summary>
		void SetModified();

		/// <summary>
		/// Item State
		/// </summary>
		DataItemState ItemState { get; }

		/// <summary>
		/// Original record
		/// </summary>
		object OriginalRecord { get; }

		/// <summary>
		/// Record
		/// </summary>
		object Record { get; }

		/// <summary>
		/// Modified status
		/// </summary>
		bool Modified { get; }
	}

	/// <summary>
	/// DataItemCommitEventHandler
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	public delegate void DataItemCommitEventHandler(object sender, IDataItemCommitEvent e);

	/// <summary>
	/// IDataItemList
	/// </summary>
	public interface IDataItemList : System.Collections.IEnumerable
	{
		/// <summary>
		/// List item changed status
		/// </summary>
		bool Modified { get; }

		/// <summary>
		/// Let all item changes become unchanged.
		/// </summary>
		void RejectChanges();

		/// <summary>
		/// Event that will be raised when an item is commited by item's AcceptChanged or RejectChanges methods.
		/// </summary>
		event DataItemCommitEventHandler ItemCommited;
	}

	/// <summary>
	/// Item List internal operation
	/// </summary>
	public interface IDataItemListInternal
	{
		/// <summary>
		/// (internal use)
		/// </summary>
		/// <param name="item"></param>
		void ListRemove(IDataItem item);

		/// <summary>
		/// (internal use)
		/// </summary>
		void RaiseItemChanging(IDataItem row, DataItemAction action);

		/// <summary>
		/// (internal use)
		/// </summary>
		void RaiseItemChanged(IDataItem row, DataItemAction action);

		/// <summary>
		/// (internal use)
		/// </summary>
		void RaiseItemCommiting(IDataItem row, DataItemState state);

		/// <summary>
		/// (internal use)
		/// </summary>
		void RaiseItemCommited(IDataItem row, DataItemState state);
	}
}
