namespace gdbAdapter
{
    /// <summary>Slope curve load on a curve: type, direction, extent, intensities and out-of-plane length.</summary>
    public class T_CVLD_CS
    {
        public uint CurvK;
        public uint LsetK;
        public bool bConsiderOutOfPlane;
        public double dLW;
        public double dLX;
        public double dM;
        public double dOutOfPlaneLength;
        public double dP;
        public double dRW;
        public double dRX;
        public int nDir;
        public int nLoadType;
        public int nOutOfPlaneType;
        public int nType;
    }
}
