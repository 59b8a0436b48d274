namespace gdbAdapter
{
    /// <summary>Draining boundary: total head on a node (nObjectType 0) or curve (1), in a boundary set.</summary>
    public class T_DRAN_CS
    {
        public uint BsetK;
        public double dTotalHead;
        public uint nGeomID;
        public int nObjectType;
    }
}
