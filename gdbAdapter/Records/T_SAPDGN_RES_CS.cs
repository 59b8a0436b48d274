namespace gdbAdapter
{
    /// <summary>SAP pile design check of a pile of foundation nFdniK: each check's capacity and demand; [0] normal, [1] earthquake for the horizontal check.</summary>
    public class T_SAPDGN_RES_CS
    {
        public uint nFdniK;
        public string strPileName = "";
        public bool bSapGrout;
        public double dSapGroutForc;
        public double dSapGroutForcReq;
        public double dMatlStrength;
        public double dMatlStrengthReq;
        public bool bBearingCapa;
        public double dBearingCapa;
        public double dBearingCapaReq;
        public bool bPunching;
        public double dPunchingTvc;
        public double dPunchingTvs;
        public double dPunchingReq;
        public bool bBuckling;
        public double dBucklingEs;
        public double dBucklingEsReq;
        public bool bSettle_max;
        public double dSettle_max;
        public double dSettle_maxReq;
        public bool[] bHoriChang = new bool[2];
        public double[] dHoriChang = new double[2];
        public double[] dHoriChangReq = new double[2];
    }
}
