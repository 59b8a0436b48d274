namespace gdbAdapter
{
    /// <summary>Element temperature on an element (nObjectType 0), curve (1) or surface (2).</summary>
    public class T_ELTP_CS
    {
        public uint BaseFuncK;
        public uint LsetK;
        public double dTemp;
        public uint nGeomID;
        public int nObjectType;
    }
}
