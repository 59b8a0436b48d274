namespace gdbAdapter
{
    /// <summary>Dynamic surface load: function ThfcK of load case ThlcK on side nSide of element nGeomID.</summary>
    public class T_THSF_CS
    {
        public uint ThlcK;
        public uint ThfcK;
        public uint nGeomID;
        public int nSide;
        public int nObjectType;
        public int nDirection;
        public double dScaleFactor = 1.0;
        public double dArrivalTime;
    }
}
