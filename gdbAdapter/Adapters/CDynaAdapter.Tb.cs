/*
 * Reads, lists, adds, modifies and deletes dynamic nodal load records in the T_THNL_CS table,
 * singly or by array. Loads can be listed by the node or curve they sit on. The add and modify
 * array overloads call the single-record ones and return true only when every record succeeds.
 */
using System.Linq;

namespace gdbAdapter
{
    /// <summary>Dynamic nodal loads as the dynamic nodal load table of GarbeRex edits them, record by record.</summary>
    public partial class CDynaAdapter
    {
        public bool GetThnl(uint key, T_THNL_CS data) => Tbl<T_THNL_CS>().Get(key, data);
        public int GetThnlKeyList(out uint[] keys) => Tbl<T_THNL_CS>().KeyList(out keys);

        /// <summary>Loads on node <paramref name="geomK"/> (nObjectType 0).</summary>
        public int GetThnlKeyListOnNode(uint geomK, out uint[] keys) => ThnlKeysOn(0, geomK, out keys);

        /// <summary>Loads on curve <paramref name="geomK"/> (nObjectType 1).</summary>
        public int GetThnlKeyListOnCurv(uint geomK, out uint[] keys) => ThnlKeysOn(1, geomK, out keys);

        private int ThnlKeysOn(int objectType, uint geomK, out uint[] keys)
        {
            // Scans the whole table for the object type and geometry key.
            keys = Tbl<T_THNL_CS>().Items.Where(p => p.Value.nObjectType == objectType && p.Value.nGeomID == geomK).Select(p => p.Key).ToArray();
            return keys.Length;
        }

        public bool AddThnl(T_THNL_CS data, out uint key)
        {
            // Key 0 marks failure, for a null record as for a refused add.
            key = data == null ? 0 : Tbl<T_THNL_CS>().Add(data);
            return key != 0;
        }

        public bool AddThnl(T_THNL_CS[] data, ref uint[] keys)
        {
            if (data == null) return false;
            keys = new uint[data.Length];
            // Using &= instead of && keeps adding after a failure, and a failed slot holds key 0.
            bool all = true;
            for (int i = 0; i < data.Length; i++)
                all &= AddThnl(data[i], out keys[i]);
            return all;
        }

        public bool ModifyThnl(uint key, T_THNL_CS data) => Tbl<T_THNL_CS>().Modify(key, data);

        /// <summary>
        /// ToList runs every modify before All could stop at the first failure.
        /// </summary>
        public bool ModifyThnl(uint[] keys, T_THNL_CS[] data) =>
            keys != null && data != null && keys.Length == data.Length && Enumerable.Range(0, keys.Length).Select(i => ModifyThnl(keys[i], data[i])).ToList().All(ok => ok);

        public bool DelThnl(uint key) => Tbl<T_THNL_CS>().Del(key);
        public bool DelThnl(uint[] keys) => Tbl<T_THNL_CS>().Del(keys);
    }
}
