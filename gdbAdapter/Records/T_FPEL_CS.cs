namespace gdbAdapter
{
    /// <summary>
    /// Pile element result of output set POsifK, pile nPileIdx: ends at depths dPos[0] (upper) and dPos[1]
    /// (lower); each end has FX (axial), FY, FZ, FYZ, torsion, MY, MZ, MYZ, read as aValue[end, i].
    /// </summary>
    public class T_FPEL_CS
    {
        public uint POsifK;
        public int nPileIdx;
        public uint ElemK;
        public double[] dPos = new double[2];
        public double[] aValueUp = new double[8];
        public double[] aValueLow = new double[8];

        public double[,] aValue
        {
            get
            {
                var v = new double[2, 8];
                for (int i = 0; i < 8; i++)
                {
                    v[0, i] = i < aValueUp.Length ? aValueUp[i] : 0;
                    v[1, i] = i < aValueLow.Length ? aValueLow[i] : 0;
                }
                return v;
            }
        }
    }
}
