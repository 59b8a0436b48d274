namespace gdbAdapter
{
    /// <summary>Nodal load on a node (nObjectType 0) or curve (1).</summary>
    public class T_PNLD_CS
    {
        public uint BaseFuncK;
        public uint LsetK;
        public double dFX;
        public double dFZ;
        public double dMY;
        public uint nGeomID;
        public int nObjectType;
    }
}
