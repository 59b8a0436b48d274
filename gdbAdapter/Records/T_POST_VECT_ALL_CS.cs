namespace gdbAdapter
{
    /// <summary>Value of a calculated result (a result component) at an entity at a step (stored result).</summary>
    public class T_POST_VECT_ALL_CS : PostEntityResult
    {
        public const int nDataCount = 1;

        public double[] aValue = new double[nDataCount];
    }
}
