namespace gdbAdapter
{
    /// <summary>
    /// Options of the consolidation result analysis (one per document): whether analysis case BaseAcasK
    /// is the base case in service, and what is checked and drawn for preloading and for drain spacing.
    /// </summary>
    public class T_CAOP_CS
    {
        public bool bBaseAcas;
        public uint BaseAcasK;
        public T_CAOP_SUB_CS Preloading = new T_CAOP_SUB_CS();
        public T_CAOP_SUB_CS DrainCTC = new T_CAOP_SUB_CS();
    }
}
