namespace gdbAdapter
{
    /// <summary>Review boundary on a node (nObjectType 0) or curve (1).</summary>
    public class T_REBN_CS
    {
        public uint BsetK;
        public uint nGeomID;
        public int nObjectType;
    }
}
