namespace gdbAdapter
{
    /// <summary>FLIP strain of a multi-spring element at a step (stored result).</summary>
    public class T_FLIP_STRN_MSPR_CTGS_CS : PostEntityResult
    {
        public const int nDataCount = 9;

        public double[] aValue = new double[nDataCount];
    }
}
