namespace gdbAdapter
{
    /// <summary>Surface flux boundary on an element side (nObjectType 0) or curve (1).</summary>
    public class T_SFFL_CS
    {
        public uint BsetK;
        public uint SefcK;
        public uint SrfcK;
        public bool bQ0;
        public double dSrValue;
        public double dValue;
        public uint nGeomID;
        public int nObjectType;
        public int nSide;
    }
}
