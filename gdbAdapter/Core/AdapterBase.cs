using System;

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

        public virtual void Dispose()
        {
        }
    }
}
