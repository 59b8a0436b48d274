namespace gdbAdapter
{
    /// <summary>Seepage result of an elastic link at a step (stored result).</summary>
    public class T_ELNK_SEPG_CS : PostEntityResult
    {
        public const int nDataCount = 3;

        public double[] aValue = new double[nDataCount];
    }
}
