namespace gdbAdapter
{
    /// <summary>Temperature gradient on an element (nObjectType 0) or curve (1).</summary>
    public class T_TPGR_CS
    {
        public uint LsetK;
        public bool bUseHy;
        public bool bUseHz;
        public double dHy;
        public double dHz;
        public double dTy;
        public double dTz;
        public uint nGeomID;
        public int nObjectType;
    }
}
