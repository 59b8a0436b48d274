/*
 * Read-only access to boundary sets and to the EARTHQ, FUNT, SEFC, SRFC and WLFC tables, each
 * member forwarding to the generic record table that Tbl<T> returns for its type.
 */
namespace gdbAdapter
{
    /// <summary>Boundary sets and functions called by GTS2D_adp.</summary>
    public partial class CBndrAdapter
    {
        /// <summary>
        /// Get fills the caller's record and returns the table's result; each KeyList form hands
        /// the keys back through the out array.
        /// </summary>
        public bool GetBset(uint key, T_BSET_CS data) => Tbl<T_BSET_CS>().Get(key, data);
        public int GetBsetKeyList(out uint[] keys) => Tbl<T_BSET_CS>().KeyList(out keys);
        /// <summary>A boundary set name no set has yet.</summary>
        public string GetNewBndrSet() => Tbl<T_BSET_CS>().NewName("Boundary Set-");
        public bool GetEarthQ(uint key, T_EARTHQ_CS data) => Tbl<T_EARTHQ_CS>().Get(key, data);
        public int GetEarthQKeyList(out uint[] keys) => Tbl<T_EARTHQ_CS>().KeyList(out keys);
        public bool GetFunt(uint key, T_FUNT_CS data) => Tbl<T_FUNT_CS>().Get(key, data);
        public int GetFuntKeyList(out uint[] keys) => Tbl<T_FUNT_CS>().KeyList(out keys);
        public bool GetSefc(uint key, T_SEFC_CS data) => Tbl<T_SEFC_CS>().Get(key, data);
        public int GetSefcKeyList(out uint[] keys) => Tbl<T_SEFC_CS>().KeyList(out keys);
        public bool GetSrfc(uint key, T_SRFC_CS data) => Tbl<T_SRFC_CS>().Get(key, data);
        public int GetSrfcKeyList(out uint[] keys) => Tbl<T_SRFC_CS>().KeyList(out keys);
        public bool GetWlfc(uint key, T_WLFC_CS data) => Tbl<T_WLFC_CS>().Get(key, data);
        public int GetWlfcKeyList(out uint[] keys) => Tbl<T_WLFC_CS>().KeyList(out keys);
    }
}
