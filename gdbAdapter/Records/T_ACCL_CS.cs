namespace gdbAdapter
{
    /// <summary>Acceleration of a node at a step (stored result).</summary>
    public class T_ACCL_CS : PostEntityResult
    {
        public const int nDataCount = 20;

        public double[] aValue = new double[nDataCount];
    }
}
