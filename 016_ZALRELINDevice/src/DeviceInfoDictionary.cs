using System.Collections;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Device values by key; enumerates as KeyValuePair&lt;string, object&gt;.
    /// </summary>
    public class DeviceInfoDictionary : IDeviceInfoDictionary
    {
        private readonly Dictionary<string, object> items;

        public DeviceInfoDictionary()
        {
            items = new Dictionary<string, object>();
        }

        public DeviceInfoDictionary(Dictionary<string, object> values)
        {
            items = values == null ? new Dictionary<string, object>() : new Dictionary<string, object>(values);
        }

        public ICollection Keys { get { return items.Keys; } }
        public ICollection Values { get { return items.Values; } }
        public int Count { get { return items.Count; } }
        public object SyncRoot { get { return items; } }
        public bool IsSynchronized { get { return false; } }

        public object this[string key]
        {
            get
            {
                object value;
                return items.TryGetValue(key, out value) ? value : null;
            }
            set { items[key] = value; }
        }

        public bool ContainsKey(string key) { return items.ContainsKey(key); }
        public bool ContainsValue(object value) { return items.ContainsValue(value); }
        public bool TryGetValue(string key, out object value) { return items.TryGetValue(key, out value); }
        public void Clear() { items.Clear(); }
        public void CopyTo(System.Array array, int index) { ((ICollection)items).CopyTo(array, index); }

        public IDictionaryEnumerator GetEnumerator() { return new Enumerator(items.GetEnumerator()); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        private class Enumerator : IDictionaryEnumerator
        {
            private Dictionary<string, object>.Enumerator inner;

            public Enumerator(Dictionary<string, object>.Enumerator inner) { this.inner = inner; }

            public object Current { get { return inner.Current; } }
            public object Key { get { return inner.Current.Key; } }
            public object Value { get { return inner.Current.Value; } }
            public DictionaryEntry Entry { get { return new DictionaryEntry(inner.Current.Key, inner.Current.Value); } }
            public bool MoveNext() { return inner.MoveNext(); }
            public void Reset() { ((IEnumerator)inner).Reset(); }
        }
    }
}
