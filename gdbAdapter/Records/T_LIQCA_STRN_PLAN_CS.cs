namespace gdbAdapter
{
    /// <summary>LIQCA strain of a plane element at a step (stored result).</summary>
    public class T_LIQCA_STRN_PLAN_CS : PostEntityResult
    {
        public const int nDataCount = 6;

        public double[] aValue = new double[nDataCount];
    }
}
