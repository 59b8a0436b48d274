namespace gdbAdapter
{
    /// <summary>Prestress on an element (nObjectType 0), curve (1) or surface (2).</summary>
    public class T_PRST_CS
    {
        public uint BaseFuncK;
        public uint LsetK;
        public bool bPretension;
        public double dAxialForce;
        public double dSigxx;
        public double dSigyy;
        public double dSigzz;
        public int nElementType;
        public uint nGeomID;
        public int nObjectType;
    }
}
