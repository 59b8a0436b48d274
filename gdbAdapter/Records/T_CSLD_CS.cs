namespace gdbAdapter
{
    /// <summary>Consolidation curve load on a curve: type, extent (dLX..dRX) and intensities.</summary>
    public class T_CSLD_CS
    {
        public uint CurvK;
        public uint LsetK;
        public double dA;
        public double dB;
        public double dLX;
        public double dRX;
        public double dW1;
        public double dW2;
        public double dY;
        public int nType;
    }
}
