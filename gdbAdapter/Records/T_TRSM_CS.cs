namespace gdbAdapter
{
    /// <summary>Transmitting boundary on an element edge.</summary>
    public class T_TRSM_CS
    {
        public uint BsetK;
        public uint ElemK;
        public int nEdgeSide;
    }
}
