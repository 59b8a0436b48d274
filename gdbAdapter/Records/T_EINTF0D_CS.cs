namespace gdbAdapter
{
    /// <summary>Result of an embedded 0D interface at a step (stored result).</summary>
    public class T_EINTF0D_CS : PostEntityResult
    {
        public const int nDataCount = 6;

        public double[] aValue = new double[nDataCount];
    }
}
