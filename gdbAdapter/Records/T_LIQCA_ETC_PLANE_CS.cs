namespace gdbAdapter
{
    /// <summary>LIQCA other results of a plane element at a step (stored result).</summary>
    public class T_LIQCA_ETC_PLANE_CS : PostEntityResult
    {
        public const int nDataCount = 3;

        public double[] aValue = new double[nDataCount];
    }
}
