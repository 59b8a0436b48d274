namespace gdbAdapter
{
    /// <summary>Velocity of a node (absolute values, then relative) at a step (stored result).</summary>
    public class T_VELO_CS : PostEntityResult
    {
        public const int nDataCount = 13;

        public double[] aValue = new double[nDataCount];
    }
}
