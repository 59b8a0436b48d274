namespace gdbAdapter
{
    /// <summary>Force of a point spring at a step (stored result).</summary>
    public class T_PSPR_FORC_CS : PostEntityResult
    {
        public const int nDataCount = 6;

        public double[] aValue = new double[nDataCount];
    }
}
