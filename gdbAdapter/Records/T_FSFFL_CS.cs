namespace gdbAdapter
{
    /// <summary>FLIP surface flux on an element side (nObjectType 0) or curve (1).</summary>
    public class T_FSFFL_CS
    {
        public uint LsetK;
        public double dPW1;
        public double dPW2;
        public uint nGeomID;
        public int nObjectType;
        public int nSide;
        public int nType;
    }
}
