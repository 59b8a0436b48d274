namespace gdbAdapter
{
    /// <summary>
    /// Graph of a consolidation result analysis (T_CAOP_SUB_CS): data nDataType_Y against nDataType_X,
    /// one line per nDataType_Legend value; on an axis of consolidation degree or residual settlement a
    /// target (nSubType_X/Y) may be marked at dConsolidationR (%) or dResidualSettle (length). bUse: drawn.
    /// </summary>
    public class T_CAOP_GRAPH_CS
    {
        public bool bUse = true;
        public int nDataType_X;
        public int nDataType_Y;
        public int nDataType_Legend;
        public int nSubType_X;
        public int nSubType_Y;
        public double dConsolidationR_X;
        public double dConsolidationR_Y;
        public double dResidualSettle_X;
        public double dResidualSettle_Y;
    }
}
