namespace gdbAdapter
{
    /// <summary>Nodal head boundary on a node (nObjectType 0) or curve (1): head type and value.</summary>
    public class T_NDHD_CS
    {
        public uint BsetK;
        public uint SefcK;
        public bool bQ0;
        public double dValue;
        public uint nGeomID;
        public int nObjectType;
        public int nType;
    }
}
