/*
 * Wraps a caller-supplied list of photos so it can be passed wherever the photo-list interface is
 * expected. Removing by value or by index, reading by index, counting and enumerating all work
 * directly on that list. A null list is replaced by an empty one.
 */
using ZALRELIN.Device;
using System.Collections.Generic;
using System;
using System.Collections;
namespace GALTENEX.UI.iOS.SpaceClean {
  class CheckedPhotoList : IPhotoList {
    /// <summary>
    /// Holds the caller's own list object, since the constructor stores the reference it receives
    /// rather than copying it, so removals made here are also seen by the caller.
    /// </summary>
    private List<IPhoto> checkedList;
    public CheckedPhotoList(List<IPhoto> checkedList) {
      this.checkedList = checkedList;
      // A null argument becomes an empty list, so Count reports 0 and enumeration yields nothing
      // instead of throwing on a null field.
      if (this.checkedList == null) {
        this.checkedList = new List<IPhoto>();
      }
    }
    #region IPhotoList Members
    public IPhoto Add(string destFileName, MediaType mediaType, DateTime createTime, DateTime modifiedTime) {
      throw new NotImplementedException();
    }
    public IPhoto Add(string destFileName) {
      throw new NotImplementedException();
    }
    public void Clear() {
      throw new NotImplementedException();
    }
    public IPhoto Find(object id) {
      throw new NotImplementedException();
    }
    public bool Remove(IPhoto value) {
      // Removes the first element equal to the argument and returns true; if none matches, the
      // list is left unchanged and false is returned.
      return checkedList.Remove(value);
    }
    public void RemoveAt(int index) {
      // An index below 0 or not less than Count throws ArgumentOutOfRangeException from List<T>.
      checkedList.RemoveAt(index);
    }
    public IPhoto this[int index] {
      get { return checkedList[index]; }
    }
    #endregion
    #region ICollection Members
    public void CopyTo(System.Array array, int index) {
      throw new NotImplementedException();
    }
    public int Count {
      get { return checkedList.Count; }
    }
    public bool IsSynchronized {
      get { throw new System.NotImplementedException(); }
    }
    public object SyncRoot {
      get { throw new System.NotImplementedException(); }
    }
    #endregion
    #region IEnumerable Members
    public IEnumerator GetEnumerator() {
      return checkedList.GetEnumerator();
    }
    #endregion
    #region IDataItemList Members
    public event DataItemCommitEventHandler ItemCommited;
    public bool Modified {
      get { throw new System.NotImplementedException(); }
    }
    public void RejectChanges() {
      throw new System.NotImplementedException();
    }
    public event DataItemChangeEventHandler ItemChanged;
    public event DataItemChangeEventHandler ItemChanging;
    public event DataItemCommitEventHandler ItemCommiting;
    #endregion
  }
}
