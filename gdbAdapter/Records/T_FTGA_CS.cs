namespace gdbAdapter
{
    /// <summary>FLIP/LIQCA ground acceleration: seismic functions in X and Z with their time windows. The name is passed beside the record.</summary>
    public class T_FTGA_CS
    {
        public string strName = "";
        public bool bXDir;
        public bool bZDir;
        public uint XFtfcK;
        public uint ZFtfcK;
        public double dX_TMST;
        public double dX_TMED;
        public double dZ_TMST;
        public double dZ_TMED;

        public void Initialize()
        {
            bXDir = bZDir = false;
            XFtfcK = ZFtfcK = 0;
            dX_TMST = dX_TMED = dZ_TMST = dZ_TMED = 0;
        }
    }
}
