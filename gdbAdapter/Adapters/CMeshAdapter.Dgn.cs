namespace gdbAdapter
{
    /// <summary>Nodes and elements called by GTS2D_dgn.</summary>
    public partial class CMeshAdapter
    {
        public bool ExistNode(uint key) => Doc != null && Tbl<T_NODE_CS>().Exist(key);
        public bool ExistElem(uint key) => Doc != null && Tbl<T_ELEM_CS>().Exist(key);
    }
}
