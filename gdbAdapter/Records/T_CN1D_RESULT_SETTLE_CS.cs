namespace gdbAdapter
{
    /// <summary>Settlement of a layer (or the total) at a check point: primary and secondary consolidation.</summary>
    public class T_CN1D_RESULT_SETTLE_CS
    {
        public string strLayrName = "";
        public uint nLayrColor;
        public string strGmatName = "";
        public string strDproTypeName = "";
        public double d1stSettlement;
        public double d2ndSettlement;
    }
}
