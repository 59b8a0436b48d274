namespace gdbAdapter
{
    /// <summary>Nodal temperature on a node (nObjectType 0), curve (1) or surface (2).</summary>
    public class T_NDTP_CS
    {
        public uint BaseFuncK;
        public uint LsetK;
        public double dTemp;
        public uint nGeomID;
        public int nObjectType;
    }
}
