namespace gdbAdapter
{
    /// <summary>Pressure load on an element side (nObjectType 0) or curve (1).</summary>
    public class T_PRES_CS
    {
        public uint BaseFuncK;
        public uint LsetK;
        public double dP1;
        public double dP2;
        public int nDir;
        public uint nGeomID;
        public int nLoadType;
        public int nObjectType;
        public int nSide;
    }
}
