namespace gdbAdapter
{
    /// <summary>Seismic safety factor of a soil node at a step (stored result).</summary>
    public class T_SNSF_CS : PostEntityResult
    {
        public const int nDataCount = 1;

        public double[] aValue = new double[nDataCount];
    }
}
