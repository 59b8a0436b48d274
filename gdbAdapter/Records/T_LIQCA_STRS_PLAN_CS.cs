namespace gdbAdapter
{
    /// <summary>LIQCA stress of a plane element at a step (stored result).</summary>
    public class T_LIQCA_STRS_PLAN_CS : PostEntityResult
    {
        public const int nDataCount = 9;

        public double[] aValue = new double[nDataCount];
    }
}
