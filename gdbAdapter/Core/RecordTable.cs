using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace gdbAdapter
{
    /// <summary>
    /// One table of the model database: records of one T_*_CS type keyed by uint.
    /// Records are copied in and out, so a caller's object never aliases the stored one.
    /// </summary>
    public interface IRecordTable
    {
        string Name { get; }
        Type RecordType { get; }
        IEnumerable<KeyValuePair<uint, object>> Rows { get; }
        void Clear();
        void Put(uint key, object data);
    }

    public class RecordTable<T> : IRecordTable where T : class, new()
    {
        private readonly SortedDictionary<uint, T> _rows = new SortedDictionary<uint, T>();
        private readonly GdbDocument _doc;

        public RecordTable(GdbDocument doc, string name)
        {
            _doc = doc;
            Name = name;
        }

        /// <summary>Table name, e.g. "THFC": the D_CMD codes are NAME_ADD, NAME_MFD, NAME_MFS, NAME_DEL.</summary>
        public string Name { get; }
        public Type RecordType => typeof(T);
        public int Count => _rows.Count;
        public IEnumerable<KeyValuePair<uint, object>> Rows => _rows.Select(p => new KeyValuePair<uint, object>(p.Key, p.Value));
        public IEnumerable<KeyValuePair<uint, T>> Items => _rows;

        public void Clear() => _rows.Clear();
        public void Put(uint key, object data) => _rows[key] = (T)data;

        public bool Exist(uint key) => _rows.ContainsKey(key);

        public uint NewKey() => _rows.Count == 0 ? 1 : _rows.Keys.Max() + 1;

        /// <summary>Copies the stored record into <paramref name="dst"/>; false when the key is not there.</summary>
        public bool Get(uint key, T dst)
        {
            T row;
            if (dst == null || !_rows.TryGetValue(key, out row)) return false;
            RecordCopy.Copy(row, dst);
            return true;
        }

        /// <summary>A copy of the stored record, or null.</summary>
        public T Get(uint key)
        {
            T row;
            return _rows.TryGetValue(key, out row) ? RecordCopy.Clone(row) : null;
        }

        public uint[] KeyList() => _rows.Keys.ToArray();

        public int KeyList(out uint[] keys)
        {
            keys = KeyList();
            return keys.Length;
        }

        /// <summary>Adds under a new key and returns it.</summary>
        public uint Add(T src)
        {
            uint key = NewKey();
            return Add(key, src) ? key : 0;
        }

        /// <summary>Adds under the given key; false when it is taken or 0.</summary>
        public bool Add(uint key, T src)
        {
            if (key == 0 || src == null || _rows.ContainsKey(key)) return false;
            _rows[key] = RecordCopy.Clone(src);
            _doc.Changed(Name + "_ADD", key);
            return true;
        }

        public bool Modify(uint key, T src) => Modify(key, key, src);

        /// <summary>Replaces the record of <paramref name="oldKey"/>, moving it to <paramref name="newKey"/>.</summary>
        public bool Modify(uint oldKey, uint newKey, T src)
        {
            if (src == null || !_rows.ContainsKey(oldKey) || newKey == 0) return false;
            if (newKey != oldKey && _rows.ContainsKey(newKey)) return false;
            _rows.Remove(oldKey);
            _rows[newKey] = RecordCopy.Clone(src);
            _doc.Changed(Name + "_MFD", oldKey, false);
            _doc.Changed(Name + "_MFS", newKey);
            return true;
        }

        public bool Del(uint key) => Del(new[] { key });

        /// <summary>Deletes every key given; false when one was not there (the others are still deleted).</summary>
        public bool Del(IEnumerable<uint> keys)
        {
            bool all = true;
            foreach (uint key in keys.ToArray())
            {
                if (_rows.Remove(key)) _doc.Changed(Name + "_DEL", key, false);
                else all = false;
            }
            _doc.Notify();
            return all;
        }

        /// <summary>The first of "<paramref name="prefix"/>1", "<paramref name="prefix"/>2", ... that no record has as its name.</summary>
        public string NewName(string prefix, string member = "strName")
        {
            for (int n = 1; ; n++)
                if (FindByName(prefix + n, member) == 0) return prefix + n;
        }

        /// <summary>Key of the first record whose string field or property <paramref name="member"/> equals <paramref name="name"/>, or 0.</summary>
        public uint FindByName(string name, string member = "strName")
        {
            foreach (var p in _rows)
                if (string.Equals(RecordCopy.GetMember(p.Value, member) as string, name, StringComparison.Ordinal))
                    return p.Key;
            return 0;
        }
    }

    /// <summary>Member-wise copy of records (public fields and read/write properties; arrays and lists are copied, nested records cloned).</summary>
    public static class RecordCopy
    {
        public static T Clone<T>(T src) where T : class, new()
        {
            var dst = new T();
            Copy(src, dst);
            return dst;
        }

        public static void Copy(object src, object dst)
        {
            foreach (FieldInfo f in src.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (!f.IsInitOnly) f.SetValue(dst, CopyValue(f.GetValue(src)));
            foreach (PropertyInfo p in src.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                    p.SetValue(dst, CopyValue(p.GetValue(src)));
        }

        public static object GetMember(object o, string member)
        {
            FieldInfo f = o.GetType().GetField(member);
            if (f != null) return f.GetValue(o);
            PropertyInfo p = o.GetType().GetProperty(member);
            return p != null ? p.GetValue(o) : null;
        }

        private static object CopyValue(object v)
        {
            if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum || v is decimal) return v;
            if (v is Array a)
            {
                Array c = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) c.SetValue(CopyValue(a.GetValue(i)), i);
                return c;
            }
            if (v is IList list && v.GetType().IsGenericType)
            {
                var c = (IList)Activator.CreateInstance(v.GetType());
                foreach (object item in list) c.Add(CopyValue(item));
                return c;
            }
            if (v.GetType().IsValueType) return v;
            if (v.GetType().GetConstructor(Type.EmptyTypes) == null) return v;
            object copy = Activator.CreateInstance(v.GetType());
            Copy(v, copy);
            return copy;
        }
    }
}
