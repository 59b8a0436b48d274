namespace gdbAdapter
{
    /// <summary>
    /// Design check of pile strPileName of foundation nFdniK under analysis case nAcasK: acting forces and
    /// displacements, the allowable values of each check ([0..2] by code, a false flag means not checked) and
    /// the verdicts (-1 no result, 0 NG, 1 OK) that the database works out from them.
    /// </summary>
    public class T_FPDGN_RES_CS
    {
        public uint nAcasK;
        public uint nFdniK;
        public string strPileName = "";

        // vertical
        public double[] dFx = new double[3];
        public double dDZ;
        public bool bBody_Allow;
        public double dBody_Allow;
        public bool[] bBearing = new bool[3];
        public double[] dBearing = new double[3];
        public bool[] bNBear_Allow = new bool[3];
        public double[] dNBear_Allow = new double[3];
        public bool bCodeSettle_max;
        public double dCodeSettle_max;
        public double dSettle_Allow;
        public int nCheck_Vert = -1;

        // horizontal
        public double dFX;
        public double dFY;
        public double dDX;
        public double dDY;
        public bool bKh;
        public double dKh;
        public bool[] bHoriCapa = new bool[2];
        public double[] dHoriCapa = new double[2];
        public double dDisp_Allow;
        public int nCheck_Hori = -1;

        // footing
        public double dShear;
        public bool bShear_Allow;
        public double dShear_Allow;
        public int nCheck_Foot = -1;
    }
}
