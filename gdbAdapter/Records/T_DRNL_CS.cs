namespace gdbAdapter
{
    /// <summary>Draining boundary on an element side (nSide from 0) with unit weight of water.</summary>
    public class T_DRNL_CS
    {
        public uint BsetK;
        public uint ElemK;
        public double dGMW;
        public uint nSide;
        public uint nType;
    }
}
