namespace gdbAdapter
{
    /// <summary>Prescribed displacement on a node (nObjectType 0) or curve (1).</summary>
    public class T_PDIS_CS
    {
        public uint LsetK;
        public bool bDX;
        public bool bDZ;
        public bool bRY;
        public double dDX;
        public double dDZ;
        public double dRY;
        public uint nGeomID;
        public int nObjectType;
    }
}
