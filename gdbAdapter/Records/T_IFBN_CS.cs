namespace gdbAdapter
{
    /// <summary>Infinite boundary on an element side (nObjectType 0) or curve (1), in a boundary set.</summary>
    public class T_IFBN_CS
    {
        public uint BsetK;
        public uint nGeomID;
        public int nObjectType;
        public int nSide;
    }
}
