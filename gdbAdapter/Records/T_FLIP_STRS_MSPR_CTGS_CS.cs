namespace gdbAdapter
{
    /// <summary>FLIP stress of a multi-spring element at a step (stored result).</summary>
    public class T_FLIP_STRS_MSPR_CTGS_CS : PostEntityResult
    {
        public const int nDataCount = 13;

        public double[] aValue = new double[nDataCount];
    }
}
