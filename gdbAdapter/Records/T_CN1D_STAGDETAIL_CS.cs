namespace gdbAdapter
{
    /// <summary>Layer of the stage detail table of a 1D consolidation set at stage StagK (0 original ground, 1 after placing when not staged).</summary>
    public class T_CN1D_STAGDETAIL_CS
    {
        public uint P1dcsK;
        public uint StagK;
        public string strLayrName = "";
        public uint nLayrColor;
        public string strGmatName = "";
        public string strDproType = "";
        public double dGammaT;
        public double dGammaSat;
        public double dCompaction;
        public double dInitC;
        public double dInitPhi;
        public double dIncC;
        public double dIncPhi;
        public double dIncP;
        public double dIncPRatio;
    }
}
