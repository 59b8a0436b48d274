namespace gdbAdapter
{
    /// <summary>Nodal flux boundary on a node (nObjectType 0) or curve (1).</summary>
    public class T_NDFL_CS
    {
        public uint BsetK;
        public uint SefcK;
        public double dValue;
        public uint nGeomID;
        public int nObjectType;
    }
}
