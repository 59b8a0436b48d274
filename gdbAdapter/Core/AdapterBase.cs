using System;
using System.Linq;

namespace gdbAdapter
{
    /// <summary>
    /// Base of the database adapters (cAdapter, CGeomAdapter, ...): they work on the open document,
    /// GdbDocument.Current. Each adapter is a partial class; each part adds its members in its own file.
    /// </summary>
    public abstract class AdapterBase : IDisposable
    {
        protected GdbDocument Doc => GdbDocument.Current;

        /// <summary>The table of <typeparamref name="T"/> in the open document (T_THFC_CS is table THFC).</summary>
        protected RecordTable<T> Tbl<T>() where T : class, new() => GdbDocument.Current.Table<T>();

        /// <summary>Whether a record may be stored: an adapter whose records belong to a set refuses one whose set does not exist.</summary>
        protected virtual bool InSet(object data) => data != null;

        protected int KeysWhere<T>(Func<T, bool> match, out uint[] keys) where T : class, new()
        {
            keys = Tbl<T>().Items.Where(p => match(p.Value)).Select(p => p.Key).ToArray();
            return keys.Length;
        }

        protected bool AddRecord<T>(T data, out uint key) where T : class, new()
        {
            key = !InSet(data) ? 0 : Tbl<T>().Add(data);
            return key != 0;
        }

        /// <summary>Adds each record under a new key; <paramref name="keys"/> gets the keys (0 for one not added).</summary>
        protected bool AddRecords<T>(T[] data, ref uint[] keys) where T : class, new()
        {
            if (data == null) return false;
            keys = new uint[data.Length];
            bool all = true;
            for (int i = 0; i < data.Length; i++)
                all &= AddRecord(data[i], out keys[i]);
            return all;
        }

        protected bool ModifyRecords<T>(uint[] keys, T[] data) where T : class, new()
        {
            if (keys == null || data == null || keys.Length != data.Length) return false;
            bool all = true;
            for (int i = 0; i < keys.Length; i++)
                all &= InSet(data[i]) && Tbl<T>().Modify(keys[i], data[i]);
            return all;
        }

        public virtual void Dispose()
        {
        }
    }
}
