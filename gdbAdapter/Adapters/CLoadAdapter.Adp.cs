namespace gdbAdapter
{
    /// <summary>Load sets called by GTS2D_adp.</summary>
    public partial class CLoadAdapter
    {
        public bool GetLset(uint key, T_LSET_CS data) => Tbl<T_LSET_CS>().Get(key, data);
        public int GetLsetKeyList(out uint[] keys) => Tbl<T_LSET_CS>().KeyList(out keys);
        /// <summary>A load set name no set has yet.</summary>
        public string GetNewLoadSet() => Tbl<T_LSET_CS>().NewName("Load Set-");
    }
}
