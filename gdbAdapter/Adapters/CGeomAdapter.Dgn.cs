namespace gdbAdapter
{
    /// <summary>Curves called by GTS2D_dgn.</summary>
    public partial class CGeomAdapter
    {
        public bool ExistCurv(uint key) => Doc != null && Tbl<T_CURV_CS>().Exist(key);
    }
}
