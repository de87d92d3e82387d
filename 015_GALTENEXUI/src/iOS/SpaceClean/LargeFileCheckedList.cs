/*
 * Wraps a list of files to be cleaned as an ICleanFileList so it can be handed to the large-file
 * cleaner. It keeps the caller's list itself rather than a copy, so Clear, Remove and RemoveAt
 * change that list. A null list is replaced by a new empty one. Count, the indexer and enumeration
 * read the list directly.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using ZALRELIN.Device;

namespace GALTENEX.UI.iOS.SpaceClean
{
    public class LargeFileCheckedList : ICleanFileList
    {
        List<ICleanFile>  checkedList;
        
        public LargeFileCheckedList(List<ICleanFile> checkedList)
        {
            this.checkedList = checkedList;
            if (checkedList == null)
            {
                this.checkedList = new List<ICleanFile>();
            }
        }
        
        // faked interface, not suppotted now
        #region ICleanFileList Member
        public event DataItemCommitEventHandler ItemCommited;
        /// <summary>
        /// Modified, RejectChanges, CopyTo and SyncRoot all throw when used.
        /// </summary>
        public bool Modified
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
        public void RejectChanges()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public event DataItemChangeEventHandler ItemChanged;
        public event DataItemChangeEventHandler ItemChanging;
        public event DataItemCommitEventHandler ItemCommiting;
        #endregion

        /// <summary>
        /// Returns null and leaves the list unchanged; Find likewise returns null without
        /// searching.
        /// </summary>
        public ICleanFile Add(string filepath, long size, CleanKind kind)
        {
            return null;
        }

        public void Clear()
        {
            this.checkedList.Clear();
        }
        public ICleanFile Find(string filepath)
        {
            return null;
        }
        public bool Remove(ICleanFile value)
        {
            return this.checkedList.Remove(value);
        }
        public void RemoveAt(int index)
        {
            this.checkedList.RemoveAt(index);
        }
        /// <summary>
        /// This indexer is read-only, and an index outside 0 to Count-1 throws as List does.
        /// </summary>
        public ICleanFile this[int index]
        {
            get { return this.checkedList[index]; }
        }

        #region ICollection Member
        public void CopyTo(Array array, int index)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public int Count
        {
            get { return this.checkedList.Count; }
        }
        /// <summary>
        /// Returns true regardless of the list's state.
        /// </summary>
        public bool IsSynchronized
        {
            get { return true; }
        }
        public object SyncRoot
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
        #endregion

        #region IEnumerable Member
        public IEnumerator GetEnumerator()
        {
            return this.checkedList.GetEnumerator();
        }
        #endregion
    }
}
