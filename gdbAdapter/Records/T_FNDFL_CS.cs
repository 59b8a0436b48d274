namespace gdbAdapter
{
    /// <summary>FLIP nodal flux on a node (nObjectType 0) or curve (1).</summary>
    public class T_FNDFL_CS
    {
        public uint LsetK;
        public double dValue;
        public uint nGeomID;
        public int nObjectType;
    }
}
