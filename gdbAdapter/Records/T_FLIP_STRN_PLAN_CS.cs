namespace gdbAdapter
{
    /// <summary>FLIP strain of a linear plane element at a step (stored result).</summary>
    public class T_FLIP_STRN_PLAN_CS : PostEntityResult
    {
        public const int nDataCount = 7;

        public double[] aValue = new double[nDataCount];
    }
}
