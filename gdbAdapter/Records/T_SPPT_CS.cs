namespace gdbAdapter
{
    /// <summary>Support on a node (nObjectType 0) or curve (1): the fixed degrees of freedom.</summary>
    public class T_SPPT_CS
    {
        public uint BsetK;
        public bool bDX;
        public bool bDZ;
        public bool bRY;
        public uint nGeomID;
        public int nObjectType;
    }
}
