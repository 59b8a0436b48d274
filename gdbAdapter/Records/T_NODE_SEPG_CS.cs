namespace gdbAdapter
{
    /// <summary>Seepage result of a node at a step (stored result).</summary>
    public class T_NODE_SEPG_CS : PostEntityResult
    {
        public const int nDataCount = 4;

        public double[] aValue = new double[nDataCount];
    }
}
