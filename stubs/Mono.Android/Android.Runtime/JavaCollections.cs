// Stand-in for Mono.Android's JavaList, JavaDictionary and JavaArray: managed views over a Java-side
// list, map or array (held in the stand-in's handle table); elements convert as they are read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    public class JavaList : Java.Lang.Object, IList
    {
        internal JavaList(IList javaItems) { JavaItems = javaItems; }

        public JavaList() : this(new List<object>()) { }

        internal IList JavaItems { get; }

        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var items = Take(handle, transfer) as IList;
            return items == null ? null : new JavaList(items);
        }

        public static IntPtr ToLocalJniHandle(IList items)
        {
            if (items == null) return IntPtr.Zero;
            if (items is JavaList list) return JavaHandles.NewRef(list.JavaItems);
            return JavaHandles.NewRef(items.Cast<object>().Select(JavaHandles.FromManaged).ToList());
        }

        internal static object Take(IntPtr handle, JniHandleOwnership transfer)
        {
            var target = JavaHandles.Target(handle);
            if (transfer != JniHandleOwnership.DoNotTransfer) JavaHandles.DeleteRef(handle);
            return target;
        }

        public object this[int index]
        {
            get => JavaHandles.ToManaged(JavaItems[index], typeof(object));
            set => JavaItems[index] = JavaHandles.FromManaged(value);
        }

        public int Count => JavaItems.Count;
        public bool IsFixedSize => false;
        public bool IsReadOnly => false;
        public bool IsSynchronized => false;
        public object SyncRoot => JavaItems;
        public int Add(object value) => JavaItems.Add(JavaHandles.FromManaged(value));
        public void Clear() => JavaItems.Clear();
        public bool Contains(object value) => JavaItems.Contains(JavaHandles.FromManaged(value));
        public int IndexOf(object value) => JavaItems.IndexOf(JavaHandles.FromManaged(value));
        public void Insert(int index, object value) => JavaItems.Insert(index, JavaHandles.FromManaged(value));
        public void Remove(object value) => JavaItems.Remove(JavaHandles.FromManaged(value));
        public void RemoveAt(int index) => JavaItems.RemoveAt(index);
        public void CopyTo(Array array, int index) { for (var i = 0; i < Count; i++) array.SetValue(this[i], index + i); }
        public IEnumerator GetEnumerator() { for (var i = 0; i < Count; i++) yield return this[i]; }
    }

    public class JavaList<T> : JavaList, IList<T>
    {
        internal JavaList(IList javaItems) : base(javaItems) { }

        public JavaList() { }

        public static new IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var items = Take(handle, transfer) as IList;
            return items == null ? null : new JavaList<T>(items);
        }

        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            if (items == null) return IntPtr.Zero;
            if (items is JavaList list) return JavaHandles.NewRef(list.JavaItems);
            return JavaHandles.NewRef(items.Select(v => JavaHandles.FromManaged(v)).ToList());
        }

        public new T this[int index]
        {
            get => (T) JavaHandles.ToManaged(JavaItems[index], typeof(T));
            set => JavaItems[index] = JavaHandles.FromManaged(value);
        }

        public void Add(T item) => base.Add(item);
        public bool Contains(T item) => base.Contains(item);
        public int IndexOf(T item) => base.IndexOf(item);
        public void Insert(int index, T item) => base.Insert(index, item);
        public bool Remove(T item) { var i = IndexOf(item); if (i < 0) return false; RemoveAt(i); return true; }
        public void CopyTo(T[] array, int arrayIndex) { for (var i = 0; i < Count; i++) array[arrayIndex + i] = this[i]; }
        public new IEnumerator<T> GetEnumerator() { for (var i = 0; i < Count; i++) yield return this[i]; }
    }

    public class JavaDictionary : Java.Lang.Object, IDictionary
    {
        internal JavaDictionary(IDictionary javaItems) { JavaItems = javaItems; }

        public JavaDictionary() : this(new Dictionary<object, object>()) { }

        internal IDictionary JavaItems { get; }

        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var items = JavaList.Take(handle, transfer) as IDictionary;
            return items == null ? null : new JavaDictionary(items);
        }

        public static IntPtr ToLocalJniHandle(IDictionary items)
        {
            if (items == null) return IntPtr.Zero;
            if (items is JavaDictionary map) return JavaHandles.NewRef(map.JavaItems);
            var copy = new Dictionary<object, object>();
            foreach (DictionaryEntry e in items) copy[JavaHandles.FromManaged(e.Key)] = JavaHandles.FromManaged(e.Value);
            return JavaHandles.NewRef(copy);
        }

        public object this[object key]
        {
            get => JavaHandles.ToManaged(JavaItems[JavaHandles.FromManaged(key)], typeof(object));
            set => JavaItems[JavaHandles.FromManaged(key)] = JavaHandles.FromManaged(value);
        }

        /// <summary>
        /// Keys and Values here give a list copied and converted when read, so later changes to the
        /// map do not show in it; Mono.Android instead wraps the Java map's keySet() and values(),
        /// views backed by the map.
        /// </summary>
        public ICollection Keys => JavaItems.Keys.Cast<object>().Select(k => JavaHandles.ToManaged(k, typeof(object))).ToList();
        public ICollection Values => JavaItems.Values.Cast<object>().Select(v => JavaHandles.ToManaged(v, typeof(object))).ToList();
        public int Count => JavaItems.Count;
        public bool IsFixedSize => false;
        public bool IsReadOnly => false;
        public bool IsSynchronized => false;
        public object SyncRoot => JavaItems;
        public void Add(object key, object value) => JavaItems.Add(JavaHandles.FromManaged(key), JavaHandles.FromManaged(value));
        public void Clear() => JavaItems.Clear();
        public bool Contains(object key) => JavaItems.Contains(JavaHandles.FromManaged(key));
        public void Remove(object key) => JavaItems.Remove(JavaHandles.FromManaged(key));
        public void CopyTo(Array array, int index) { foreach (DictionaryEntry e in this) array.SetValue(e, index++); }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public IDictionaryEnumerator GetEnumerator()
        {
            var entries = new Dictionary<object, object>();
            foreach (DictionaryEntry e in JavaItems) entries[JavaHandles.ToManaged(e.Key, typeof(object))] = JavaHandles.ToManaged(e.Value, typeof(object));
            return entries.GetEnumerator();
        }
    }

    public class JavaDictionary<K, V> : JavaDictionary, IDictionary<K, V>
    {
        internal JavaDictionary(IDictionary javaItems) : base(javaItems) { }

        public JavaDictionary() { }

        public static new IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var items = JavaList.Take(handle, transfer) as IDictionary;
            return items == null ? null : new JavaDictionary<K, V>(items);
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> items)
        {
            if (items == null) return IntPtr.Zero;
            if (items is JavaDictionary map) return JavaHandles.NewRef(map.JavaItems);
            return JavaHandles.NewRef(items.ToDictionary(e => JavaHandles.FromManaged(e.Key), e => JavaHandles.FromManaged(e.Value)));
        }

        public V this[K key]
        {
            get => (V) JavaHandles.ToManaged(JavaItems[JavaHandles.FromManaged(key)], typeof(V));
            set => JavaItems[JavaHandles.FromManaged(key)] = JavaHandles.FromManaged(value);
        }

        public new ICollection<K> Keys => JavaItems.Keys.Cast<object>().Select(k => (K) JavaHandles.ToManaged(k, typeof(K))).ToList();
        public new ICollection<V> Values => JavaItems.Values.Cast<object>().Select(v => (V) JavaHandles.ToManaged(v, typeof(V))).ToList();
        public void Add(K key, V value) => base.Add(key, value);
        public void Add(KeyValuePair<K, V> item) => base.Add(item.Key, item.Value);
        public bool Contains(KeyValuePair<K, V> item) => TryGetValue(item.Key, out var v) && Equals(v, item.Value);
        public bool ContainsKey(K key) => base.Contains(key);
        public bool Remove(K key) { if (!ContainsKey(key)) return false; base.Remove(key); return true; }
        public bool Remove(KeyValuePair<K, V> item) => Contains(item) && Remove(item.Key);

        public bool TryGetValue(K key, out V value)
        {
            var found = ContainsKey(key);
            value = found ? this[key] : default(V);
            return found;
        }

        public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex) { foreach (var e in (IEnumerable<KeyValuePair<K, V>>) this) array[arrayIndex++] = e; }

        IEnumerator<KeyValuePair<K, V>> IEnumerable<KeyValuePair<K, V>>.GetEnumerator()
        {
            foreach (DictionaryEntry e in JavaItems)
            {
                yield return new KeyValuePair<K, V>((K) JavaHandles.ToManaged(e.Key, typeof(K)), (V) JavaHandles.ToManaged(e.Value, typeof(V)));
            }
        }
    }

    public class JavaArray<T> : Java.Lang.Object, IList<T>
    {
        private readonly object[] _items;

        internal JavaArray(object[] items) { _items = items; }

        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var items = JavaList.Take(handle, transfer) as object[];
            return items == null ? null : new JavaArray<T>(items);
        }

        public static IntPtr ToLocalJniHandle(IList<T> value)
        {
            if (value == null) return IntPtr.Zero;
            if (value is JavaArray<T> array) return JavaHandles.NewRef(array._items);
            return JavaHandles.NewRef(value.Select(v => JavaHandles.FromManaged(v)).ToArray());
        }

        public T this[int index]
        {
            get => (T) JavaHandles.ToManaged(_items[index], typeof(T));
            set => _items[index] = JavaHandles.FromManaged(value);
        }

        public int Count => _items.Length;
        public bool IsReadOnly => false;
        public void Add(T item) => throw new NotSupportedException("A Java array has a fixed length.");
        public void Clear() => throw new NotSupportedException("A Java array has a fixed length.");
        public bool Contains(T item) => IndexOf(item) >= 0;
        public int IndexOf(T item) => Array.IndexOf(_items, JavaHandles.FromManaged(item));
        public void Insert(int index, T item) => throw new NotSupportedException("A Java array has a fixed length.");
        public bool Remove(T item) => throw new NotSupportedException("A Java array has a fixed length.");
        public void RemoveAt(int index) => throw new NotSupportedException("A Java array has a fixed length.");
        public void CopyTo(T[] array, int arrayIndex) { for (var i = 0; i < Count; i++) array[arrayIndex + i] = this[i]; }
        public IEnumerator<T> GetEnumerator() { for (var i = 0; i < Count; i++) yield return this[i]; }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
