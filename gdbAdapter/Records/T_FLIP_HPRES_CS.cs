namespace gdbAdapter
{
    /// <summary>FLIP hydrodynamic pressure of a node at a step (stored result).</summary>
    public class T_FLIP_HPRES_CS : PostEntityResult
    {
        public const int nDataCount = 1;

        public double[] aValue = new double[nDataCount];
    }
}
