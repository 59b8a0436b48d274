namespace gdbAdapter
{
    /// <summary>Reaction of a node at a step (stored result).</summary>
    public class T_REAC_CS : PostEntityResult
    {
        public const int nDataCount = 6;

        public double[] aValue = new double[nDataCount];
    }
}
