namespace gdbAdapter
{
    /// <summary>Materials and properties called by 007 (GTS2D_adp).</summary>
    public partial class CAttrAdapter
    {
        public bool GetGmatBase(uint key, T_GMAT_BASE_CS data) => Tbl<T_GMAT_BASE_CS>().Get(key, data);
        public int GetGmatKeyList(out uint[] keys) => Tbl<T_GMAT_BASE_CS>().KeyList(out keys);
        public bool GetSpro(uint key, T_SPRO_D_CS data) => Tbl<T_SPRO_D_CS>().Get(key, data);
        public int GetSproKeyList(out uint[] keys) => Tbl<T_SPRO_D_CS>().KeyList(out keys);
        public bool GetDpro(uint key, T_DPRO_CS data) => Tbl<T_DPRO_CS>().Get(key, data);
        public int GetDproKeyList(out uint[] keys) => Tbl<T_DPRO_CS>().KeyList(out keys);
    }
}
