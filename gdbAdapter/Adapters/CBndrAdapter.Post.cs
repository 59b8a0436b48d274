namespace gdbAdapter
{
    /// <summary>Settlement check locations called by GTS2D_post.</summary>
    public partial class CBndrAdapter
    {
        public bool GetStlp(uint key, T_STLP_CS data) => Tbl<T_STLP_CS>().Get(key, data);
        public int GetStlpKeyList(out uint[] keys) => Tbl<T_STLP_CS>().KeyList(out keys);
    }
}
