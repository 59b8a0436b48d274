namespace gdbAdapter
{
    /// <summary>Ground acceleration of a time-history load case (keyed by the THLC key): functions, scale and arrival time per direction.</summary>
    public class T_THGA_CS
    {
        public bool bXDir;
        public bool bZDir;
        public uint XThfcK;
        public uint ZThfcK;
        public double dScaleFactorX = 1.0;
        public double dScaleFactorZ = 1.0;
        public double dArrivalTimeX;
        public double dArrivalTimeZ;

        public void Initialize()
        {
            bXDir = bZDir = false;
            XThfcK = ZThfcK = 0;
            dScaleFactorX = dScaleFactorZ = 1.0;
            dArrivalTimeX = dArrivalTimeZ = 0;
        }
    }
}
