namespace gdbAdapter
{
    /// <summary>Nodal mass on a node (nObjectType 0), curve (1) or surface (2).</summary>
    public class T_NMAS_CS
    {
        public uint BaseFuncK;
        public uint LsetK;
        public double dMX;
        public double dMZ;
        public double dRMY;
        public uint nGeomID;
        public int nObjectType;
    }
}
