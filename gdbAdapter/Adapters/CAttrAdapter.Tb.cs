using System.Collections.Generic;
using System.Linq;

namespace gdbAdapter
{
    /// <summary>Attributes of elements and surfaces and material replacements, called by GarbeRex.</summary>
    public partial class CAttrAdapter
    {
        /// <summary>Property (SPRO) of element <paramref name="elemK"/>; 0 when there is no such element.</summary>
        public uint GetSproKOnElem(uint elemK)
        {
            T_ELEM_CS elem = Tbl<T_ELEM_CS>().Get(elemK);
            return elem == null ? 0 : elem.SproK;
        }

        /// <summary>Material (GMAT) of surface <paramref name="surfK"/>; 0 when there is no such surface.</summary>
        public uint GetGmatKOnSurf(uint surfK)
        {
            T_SURF_CS surf = Tbl<T_SURF_CS>().Get(surfK);
            return surf == null ? 0 : surf.GmatK;
        }

        /// <summary>Drain property (DPRO) of surface <paramref name="surfK"/>; 0 when there is no such surface.</summary>
        public uint GetDproKOnSurf(uint surfK)
        {
            T_SURF_CS surf = Tbl<T_SURF_CS>().Get(surfK);
            return surf == null ? 0 : surf.DproK;
        }

        #region material replacement (RPLC)

        public bool GetRplc(uint key, T_RPLC_CS data) => Tbl<T_RPLC_CS>().Get(key, data);

        /// <summary>Fills <paramref name="keys"/> with the keys of all replacements.</summary>
        public int GetRplcKeyList(List<uint> keys)
        {
            keys.Clear();
            keys.AddRange(Tbl<T_RPLC_CS>().KeyList());
            return keys.Count;
        }

        /// <summary>Fills <paramref name="keys"/> with the replacements of the surfaces <paramref name="surfKeys"/>.</summary>
        public int GetRplcKeyBySurfKey(uint[] surfKeys, List<uint> keys)
        {
            keys.Clear();
            keys.AddRange(Tbl<T_RPLC_CS>().Items.Where(p => surfKeys.Contains(p.Value.SurfK)).Select(p => p.Key));
            return keys.Count;
        }

        public bool AddRplc(T_RPLC_CS data, out uint key)
        {
            key = data == null ? 0 : Tbl<T_RPLC_CS>().Add(data);
            return key != 0;
        }

        public bool AddRplc(T_RPLC_CS[] data, ref uint[] keys)
        {
            if (data == null) return false;
            keys = new uint[data.Length];
            bool all = true;
            for (int i = 0; i < data.Length; i++)
                all &= AddRplc(data[i], out keys[i]);
            return all;
        }

        public bool ModifyRplc(uint key, T_RPLC_CS data) => Tbl<T_RPLC_CS>().Modify(key, data);

        public bool ModifyRplc(uint[] keys, T_RPLC_CS[] data) =>
            keys != null && data != null && keys.Length == data.Length && Enumerable.Range(0, keys.Length).Select(i => ModifyRplc(keys[i], data[i])).ToList().All(ok => ok);

        public bool DelRplc(uint key) => Tbl<T_RPLC_CS>().Del(key);
        public bool DelRplc(uint[] keys) => Tbl<T_RPLC_CS>().Del(keys);

        #endregion
    }
}
