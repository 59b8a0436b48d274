namespace gdbAdapter
{
    /// <summary>Result of a 0D interface at a step (stored result).</summary>
    public class T_INTF0D_CS : PostEntityResult
    {
        public const int nDataCount = 9;

        public double[] aValue = new double[nDataCount];
    }
}
