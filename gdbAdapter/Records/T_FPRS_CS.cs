namespace gdbAdapter
{
    /// <summary>FLIP pressure load on an element side (nObjectType 0) or curve (1): normal and tangential pressures.</summary>
    public class T_FPRS_CS
    {
        public uint BaseFuncK;
        public uint LsetK;
        public double dNormalP1;
        public double dNormalP2;
        public double dTagentP1;
        public double dTagentP2;
        public uint nGeomID;
        public int nLoadType;
        public int nObjectType;
        public int nSide;
    }
}
