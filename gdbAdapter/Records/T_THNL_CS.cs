namespace gdbAdapter
{
    /// <summary>Dynamic nodal load: function ThfcK of load case ThlcK on node/geometry nGeomID (nObjectType 0 node, 1 element).</summary>
    public class T_THNL_CS
    {
        public uint ThlcK;
        public uint ThfcK;
        public uint nGeomID;
        public int nObjectType;
        public int nDirection;
        public double dScaleFactor = 1.0;
        public double dArrivalTime;
    }
}
