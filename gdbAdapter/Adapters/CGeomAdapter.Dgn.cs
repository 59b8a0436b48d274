namespace gdbAdapter
{
    /// <summary>Curves called by 005 (GTS2Ddgn).</summary>
    public partial class CGeomAdapter
    {
        public bool ExistCurv(uint key) => Doc != null && Tbl<T_CURV_CS>().Exist(key);
    }
}
