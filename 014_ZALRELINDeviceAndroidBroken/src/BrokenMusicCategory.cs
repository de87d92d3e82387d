/*
 * Keeps audio categories in memory. MusicCategoryList stores MusicCategory objects in a private
 * list and returns them through the IAudioCategory interface, while MusicCategory holds an integer
 * id and a title fixed at construction.
 */
using System;

namespace ZALRELIN.Device.Android.Broken
{
    class MusicCategoryList : IAudioCategoryList
    {
        System.Collections.Generic.List<MusicCategory> list;

        public MusicCategoryList()
        {
            list = new System.Collections.Generic.List<MusicCategory>();
        }

        /// <summary>
        /// Reads the count before appending, so the result is the new item's index. For example,
        /// with three items stored the call returns 3 and Count becomes 4. Duplicates are not
        /// checked.
        /// </summary>
        public int Add(MusicCategory value)
        {
            int r = list.Count;
            list.Add(value);
            return r;
        }

        public void Clear()
        {
            list.Clear();
        }

        /// <summary>
        /// The argument is cast to MusicCategory, so any other IAudioCategory implementation throws
        /// InvalidCastException. A null passes the cast, and List.Remove then finds no match unless
        /// a null was added.
        /// </summary>
        public void Remove(IAudioCategory value)
        {
            list.Remove((MusicCategory)value);
        }

        public void RemoveAt(int index)
        {
            list.RemoveAt(index);
        }

        public IAudioCategory this[int index]
        {
            get { return list[index]; }
        }

        public void CopyTo(Array array, int index)
        {
            ((System.Collections.ICollection)list).CopyTo(array, index);
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return ((System.Collections.IEnumerable)list).GetEnumerator();
        }

        /// <summary>
        /// Uses the same cast as Remove, so a foreign IAudioCategory throws rather than returning
        /// false.
        /// </summary>
        public bool Contains(IAudioCategory value)
        {
            return list.Contains((MusicCategory)value);
        }

        public int Count
        {
            get { return list.Count; }
        }

        public bool IsSynchronized
        {
            get { return ((System.Collections.ICollection)list).IsSynchronized; }
        }

        public object SyncRoot
        {
            get { return ((System.Collections.ICollection)list).SyncRoot; }
        }


        public IAudioCategory Find(string title)
        {
            throw new NotSupportedException();
        }
    }

    class MusicCategory : IAudioCategory
    {
        int id;
        string title;
        public MusicCategory(int id, string title)
        {
            this.id = id;
            this.title = title;
        }

        public string Title { get { return title; } }

        public int Id { get { return id; } }


        long ILongIdKeyDataItem.Id
        {
            get { throw new NotSupportedException(); }
        }
    }
}
