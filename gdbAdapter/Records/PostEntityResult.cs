namespace gdbAdapter
{
    /// <summary>
    /// Base of the stored result records read by the result tables (T_DISP_CS, T_PLSTRN_STRS_CS, ...):
    /// the step (T_PLSIF_CS key) and the node or element the values belong to.
    /// </summary>
    public abstract class PostEntityResult
    {
        public uint nLsifK;
        public uint EntityK;
    }
}
