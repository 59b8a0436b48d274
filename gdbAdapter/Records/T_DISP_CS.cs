namespace gdbAdapter
{
    /// <summary>Displacement of a node (absolute DX, DZ, DXZ, RY, then relative values) at a step (stored result).</summary>
    public class T_DISP_CS : PostEntityResult
    {
        public const int nDataCount = 13;

        public double[] aValue = new double[nDataCount];
    }
}
