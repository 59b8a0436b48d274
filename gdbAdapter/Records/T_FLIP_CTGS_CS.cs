namespace gdbAdapter
{
    /// <summary>FLIP cocktail-glass pore water pressure of an element at a step (stored result).</summary>
    public class T_FLIP_CTGS_CS : PostEntityResult
    {
        public const int nDataCount = 1;

        public double[] aValue = new double[nDataCount];
    }
}
