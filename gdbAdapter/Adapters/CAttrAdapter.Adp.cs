using System;
using System.Collections.Generic;
using System.Linq;

namespace gdbAdapter
{
    /// <summary>Materials and properties called by GTS2D_adp.</summary>
    public partial class CAttrAdapter
    {
        public bool GetGmatBase(uint key, T_GMAT_BASE_CS data) => Tbl<T_GMAT_BASE_CS>().Get(key, data);
        /// <summary>Keys of the ground materials, and of those that elements use.</summary>
        public int GetGmatKeyList(out uint[] keys, out uint[] usedKeys) => KeysAndUsed(Tbl<T_GMAT_BASE_CS>(), e => e.GmatK, out keys, out usedKeys);
        public bool GetSpro(uint key, T_SPRO_D_CS data) => Tbl<T_SPRO_D_CS>().Get(key, data);
        /// <summary>Keys of the structure properties, and of those that elements use.</summary>
        public int GetSproKeyList(out uint[] keys, out uint[] usedKeys) => KeysAndUsed(Tbl<T_SPRO_D_CS>(), e => e.SproK, out keys, out usedKeys);
        public bool GetDpro(uint key, T_DPRO_CS data) => Tbl<T_DPRO_CS>().Get(key, data);
        public int GetDproKeyList(out uint[] keys) => Tbl<T_DPRO_CS>().KeyList(out keys);

        private int KeysAndUsed<T>(RecordTable<T> table, Func<T_ELEM_CS, uint> attrKey, out uint[] keys, out uint[] usedKeys) where T : class, new()
        {
            var used = new HashSet<uint>(Tbl<T_ELEM_CS>().Items.Select(p => attrKey(p.Value)));
            keys = table.KeyList();
            usedKeys = keys.Where(used.Contains).ToArray();
            return keys.Length;
        }
    }
}
