namespace gdbAdapter
{
    /// <summary>FLIP stress of a linear plane element at a step (stored result).</summary>
    public class T_FLIP_STRS_PLAN_CS : PostEntityResult
    {
        public const int nDataCount = 9;

        public double[] aValue = new double[nDataCount];
    }
}
